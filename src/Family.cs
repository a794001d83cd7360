/*
 * A named, selectable, expandable item that owns an observable list of members, created empty so
 * Add works immediately.
 */
using System.Collections.ObjectModel;

namespace SilverlightApplication1
{
 public class Family : BaseItem
 {
  private ObservableCollection<Member> _Members;

  public Family()
  {
   Members = new ObservableCollection<Member>();
  }

  public ObservableCollection<Member> Members
  {
   get
   {
    return _Members;
   }
   set
   {
    _Members = value;
   }
  }
 }
}
