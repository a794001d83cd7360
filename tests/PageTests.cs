/*
 * Drives the application through Browser with standard output captured in a writer, and compares
 * each drawn page and message-box line with expected text. Output returns and clears what was
 * written since its last call, so tests call it after Start to drop the first drawing. Simpsons is
 * the open Simpsons family, ahead of the Flanders lines each test expects.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Xunit;

public class PageTests
{
 private const string Simpsons = "- Simpsons\n    Homer\n    Marge\n    Bart\n    Lisa\n    Maggie\n";
 private const string AtStart = "- Simpsons\n    Homer\n    Marge\n    Bart (selected)\n    Lisa\n    Maggie\n+ Flanders\n";
 private readonly StringWriter output = new StringWriter();

 /// <summary>
 /// Each test object swaps Console.Out, since Draw and the MessageBox stub write there.
 /// </summary>
 public PageTests() => Console.SetOut(output);

 private string Output()
 {
  var text = output.ToString();
  output.GetStringBuilder().Clear();
  return text;
 }

 [Fact]
 public void StartShowsSimpsonsOpenWithBartSelectedAndFlandersClosed()
 {
  Browser.Start();
  Assert.Equal(AtStart, Output());
 }

 [Fact]
 public void EnterSelectsMemberInAnyCaseAndOpensItsFamily()
 {
  var page = Browser.Start();
  Output();
  Browser.Enter(page, "nED");
  Assert.Equal(Simpsons + "- Flanders\n    Ned (selected)\n    Maude\n    Todd\n    Rod\n", Output());
 }

 [Fact]
 public void SelectButtonSelectsAndOpensFamily()
 {
  var page = Browser.Start();
  Output();
  page.nameTextBox.Text = "flanders";
  // The cast shows Children[1] is a Button; Draw is called by hand because only Browser.Enter
  // redraws.
  Deployment.Current.Dispatcher.Deliver(((Button)((StackPanel)page.Content).Children[1]).RaiseClick);
  Browser.Draw(page);
  Assert.Equal(Simpsons + "- Flanders (selected)\n    Ned\n    Maude\n    Todd\n    Rod\n", Output());
 }

 [Fact]
 public void EmptyBoxUnknownNameAndOtherKeySelectNothing()
 {
  var page = Browser.Start();
  Output();
  Browser.Enter(page, "");
  Assert.Equal("Please enter the name of the member of family you wish to select!\n" + AtStart, Output());
  Browser.Enter(page, "moe");
  Assert.Equal("Member or family not found!\n" + AtStart, Output());
  page.nameTextBox.Text = "homer";
  // Key A instead of Enter, so the box text is left unused and the page stays as at start.
  Deployment.Current.Dispatcher.Deliver(() => page.nameTextBox.RaiseKeyDown(Key.A));
  Browser.Draw(page);
  Assert.Equal(AtStart, Output());
 }

 [Fact]
 public void UnhandledErrorReachesThePageAndTheLoopGoesOn()
 {
  var page = Browser.Start();
  var error = new StringWriter();
  Console.SetError(error);
  var x = new Exception("say \"hi\"\r\nbye");
  Deployment.Current.Dispatcher.Deliver(() => throw x);
  Assert.Equal("throw new Error(\"Unhandled Error in Silverlight Application say 'hi'\\nbye" + x.StackTrace + "\");\n", error.ToString());
  Output();
  Browser.Enter(page, "lisa");
  Assert.Contains("    Lisa (selected)\n", Output());
 }
}
