// Stand-in for the web browser that hosts the plug-in: it starts App, draws the page as text, types each line of input into
// the name box and presses Enter; alerts go to standard output and scripts to standard error.
using System;
using System.Windows;
using System.Windows.Input;
using SilverlightApplication1;

public static class Browser
{
 private static void Main()
 {
  var page = Start();
  for (string line; (line = Console.ReadLine()) != null;)
   Enter(page, line);
  Deployment.Current.Dispatcher.Deliver(Application.Current.OnExit);
 }

 internal static MainPage Start()
 {
  var app = new App();
  Deployment.Current.Dispatcher.Deliver(app.OnStartup);
  var page = (MainPage)app.RootVisual;
  Draw(page);
  return page;
 }

 internal static void Enter(MainPage page, string line)
 {
  page.nameTextBox.Text = line;
  Deployment.Current.Dispatcher.Deliver(() => page.nameTextBox.RaiseKeyDown(Key.Enter));
  Draw(page);
 }

 internal static void Draw(MainPage page)
 {
  foreach (Family family in page.panelBar1.ItemsSource)
  {
   Line(family.IsExpanded ? "- " : "+ ", family);
   if (family.IsExpanded)
    foreach (var member in family.Members)
     Line("    ", member);
  }
 }

 private static void Line(string lead, BaseItem item) => Console.WriteLine(lead + item.Name + (item.IsSelected ? " (selected)" : ""));
}

namespace System.Windows
{
 public static class MessageBox
 {
  public static void Show(string messageBoxText) => Console.WriteLine(messageBoxText);
 }
}

namespace System.Windows.Browser
{
 public static class HtmlPage
 {
  public static HtmlWindow Window { get; } = new HtmlWindow();
 }

 public class HtmlWindow
 {
  public void Eval(string code) => Console.Error.WriteLine(code);
 }
}
