/*
 * Hosts the search UI: the panel bar is bound to one Families instance, and both the button and
 * the Enter key run Search. Search walks the families in order and selects the first
 * case-insensitive name match.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace SilverlightApplication1
{
 public partial class MainPage : UserControl
 {
  private Families families = new Families();

  public MainPage()
  {
   InitializeComponent();

   panelBar1.ItemsSource = families;
  }

  private void Button_Click(object sender, RoutedEventArgs e)
  {
   Search();
  }

  private void nameTextBox_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
  {
   if (e.Key == System.Windows.Input.Key.Enter)
   {
    Search();
   }
  }

  private void Search()
  {
   if (nameTextBox.Text == string.Empty)
   {
    System.Windows.MessageBox.Show("Please enter the name of the member of family you wish to select!");
   }
   else
   {
    var name = nameTextBox.Text;
    foreach (var family in families)
    {
     // A family name match selects and expands that family and returns before its members are
     // checked.
     if (family.Name.ToLower() == name.ToLower())
     {
      family.IsSelected = true;
      family.IsExpanded = true;
      return;
     }

     foreach (var member in family.Members)
     {
      if (member.Name.ToLower() == name.ToLower())
      {
       family.IsExpanded = true;
       member.IsSelected = true;
       return;
      }
     }
    }
    // Reached only when no family or member name matched.
    System.Windows.MessageBox.Show("Member or family not found!");
   }
  }
 }
}
