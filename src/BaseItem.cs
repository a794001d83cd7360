/*
 * Shared base for tree items: holds a name plus selected and expanded flags. Each setter raises
 * PropertyChanged only when it receives a different value, so bound controls refresh without
 * redundant notifications.
 */
using System.ComponentModel;

namespace SilverlightApplication1
{
 public class BaseItem : INotifyPropertyChanged
 {
  private string name;
  private bool isSelected;
  private bool isExpanded;

  /// <summary>
  /// The defaults go through the setters, but no handler can be attached yet, so nothing is raised.
  /// </summary>
  public BaseItem()
  {
   Name = "New Name";
   IsSelected = false;
   IsExpanded = false;
  }

  public bool IsExpanded
  {
   get
   {
    return isExpanded;
   }
   set
   {
    if (isExpanded != value)
    {
     isExpanded = value;
     OnNotifyPropertyChanged("IsExpanded");
    }
   }
  }

  public bool IsSelected
  {
   get
   {
    return isSelected;
   }
   set
   {
    if (isSelected != value)
    {
     isSelected = value;
     OnNotifyPropertyChanged("IsSelected");
    }
   }
  }

  public string Name
  {
   get
   {
    return name;
   }
   set
   {
    if (name != value)
    {
     name = value;
     OnNotifyPropertyChanged("Name");
    }
   }
  }

  #region INotifyPropertyChanged Members

  public event PropertyChangedEventHandler PropertyChanged;

  /// <summary>
  /// Does nothing when no listener has subscribed.
  /// </summary>
  private void OnNotifyPropertyChanged(string propertyName)
  {
   if (null != PropertyChanged)
   {
    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
   }
  }

  #endregion
 }
}
