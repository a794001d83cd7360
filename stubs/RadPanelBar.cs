// Stand-in for Telerik's RadPanelBar: bound to its items as MainPage.xaml's container style says, it keeps one selected.
using System.Collections;
using System.ComponentModel;
using System.Windows;

namespace Telerik.Windows.Controls
{
 public class RadPanelBar : UIElement
 {
  private IEnumerable itemsSource;
  private object selected;

  public IEnumerable ItemsSource
  {
   get => itemsSource;
   set => Bind(itemsSource = value);
  }

  private void Bind(IEnumerable items)
  {
   foreach (INotifyPropertyChanged item in items)
   {
    item.PropertyChanged += ItemChanged;
    ItemChanged(item, new PropertyChangedEventArgs("IsSelected"));
    var members = item.GetType().GetProperty("Members");
    if (members != null)
     Bind((IEnumerable)members.GetValue(item));
   }
  }

  private void ItemChanged(object item, PropertyChangedEventArgs e)
  {
   if (e.PropertyName == "IsSelected" && ((dynamic)item).IsSelected && item != selected)
   {
    var before = selected;
    selected = item;
    if (before != null)
     ((dynamic)before).IsSelected = false;
   }
  }
 }
}
