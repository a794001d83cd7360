// Stand-in for the Silverlight 5 runtime: only what the application calls, with a XAML reader just enough for its two views.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Input;
using System.Xml.Linq;

namespace System.Windows
{
 public class UIElement
 {
 }

 public class RoutedEventArgs : EventArgs
 {
 }

 public class StartupEventArgs : EventArgs
 {
 }

 public class ApplicationUnhandledExceptionEventArgs : EventArgs
 {
  public Exception ExceptionObject { get; set; }
  public bool Handled { get; set; }
 }

 public class Application
 {
  public Application() => Current = this;

  public static Application Current { get; private set; }
  public UIElement RootVisual { get; set; }
  public event EventHandler<StartupEventArgs> Startup;
  public event EventHandler Exit;
  public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

  internal void OnStartup() => Startup(this, new StartupEventArgs());
  internal void OnExit() => Exit(this, EventArgs.Empty);
  internal void OnUnhandledException(ApplicationUnhandledExceptionEventArgs e) => UnhandledException(this, e);

  /// <summary>
  /// Handles only event-handler and Name attributes and plain child elements, skipping property
  /// elements and all other attributes, unlike Silverlight's full XAML parser.
  /// </summary>
  public static void LoadComponent(object component, Uri resourceLocator)
  {
   var path = resourceLocator.OriginalString;
   Load(component, component, XElement.Load(component.GetType().Assembly.GetManifestResourceStream(path.Substring(path.LastIndexOf('/') + 1))));
  }

  private static void Load(object component, object element, XElement xaml)
  {
   foreach (var attribute in xaml.Attributes())
   {
    var name = attribute.Name.LocalName;
    var handler = element.GetType().GetEvent(name);
    if (handler != null)
     handler.AddEventHandler(element, Delegate.CreateDelegate(handler.EventHandlerType, component, attribute.Value));
    if (name == "Name")
     component.GetType().GetField(attribute.Value, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(component, element);
   }
   foreach (var child in xaml.Elements().Where(c => !c.Name.LocalName.Contains('.')))
   {
    var o = (UIElement)Activator.CreateInstance(typeof(UIElement).Assembly.GetTypes().First(t => t.Name == child.Name.LocalName));
    Load(component, o, child);
    if (element is StackPanel panel)
     panel.Children.Add(o);
    else
     ((UserControl)element).Content = o;
   }
  }
 }

 public class Deployment
 {
  public static Deployment Current { get; } = new Deployment();
  public Dispatcher Dispatcher { get; } = new Dispatcher();
 }

 public class Dispatcher
 {
  private Queue<Action> queue = new Queue<Action>();

  /// <summary>
  /// Only queues the action until the next Deliver call and returns nothing, unlike Silverlight,
  /// which returns a DispatcherOperation and runs the action later on the UI thread.
  /// </summary>
  public void BeginInvoke(Action a) => queue.Enqueue(a);

  internal void Deliver(Action input)
  {
   Run(input);
   while (queue.Count > 0)
    Run(queue.Dequeue());
  }

  private void Run(Action a)
  {
   try
   {
    a();
   }
   catch (Exception x)
   {
    var e = new ApplicationUnhandledExceptionEventArgs { ExceptionObject = x };
    Application.Current.OnUnhandledException(e);
    if (!e.Handled)
     throw;
   }
  }
 }
}

namespace System.Windows.Controls
{
 public class UserControl : UIElement
 {
  public UIElement Content { get; set; }
 }

 public class StackPanel : UIElement
 {
  public List<UIElement> Children { get; } = new List<UIElement>();
 }

 public class TextBox : UIElement
 {
  public string Text { get; set; } = "";
  public event EventHandler<KeyEventArgs> KeyDown;

  internal void RaiseKeyDown(Key key) => KeyDown(this, new KeyEventArgs { Key = key });
 }

 public class Button : UIElement
 {
  public event EventHandler<RoutedEventArgs> Click;

  internal void RaiseClick() => Click(this, new RoutedEventArgs());
 }
}

namespace System.Windows.Input
{
 public enum Key
 {
  A,
  Enter
 }

 public class KeyEventArgs : RoutedEventArgs
 {
  public Key Key { get; set; }
 }
}
