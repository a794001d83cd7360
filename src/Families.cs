/*
 * Builds the fixed sample data shown in the panel: two families, each filled with its members in
 * order before being added to the collection.
 */
using System.Collections.ObjectModel;

namespace SilverlightApplication1
{
 public class Families : ObservableCollection<Family>
 {
  public Families()
  {
   // The Simpsons family starts expanded and Bart starts selected, so the UI opens with one item
   // already highlighted.
   var simpsons = new Family() { Name = "Simpsons", IsExpanded = true };
   var homer    = new Member() { Name = "Homer" };
   var marge    = new Member() { Name = "Marge" };
   var bart     = new Member() { Name = "Bart", IsSelected = true };
   var lisa     = new Member() { Name = "Lisa" };
   var maggie   = new Member() { Name = "Maggie" };
   simpsons.Members.Add(homer);
   simpsons.Members.Add(marge);
   simpsons.Members.Add(bart);
   simpsons.Members.Add(lisa);
   simpsons.Members.Add(maggie);
   Add(simpsons);

   // The Flanders family keeps the defaults: collapsed, with no member selected.
   var flanders = new Family() { Name = "Flanders" };
   var ned      = new Member() { Name = "Ned" };
   var maude    = new Member() { Name = "Maude" };
   var todd     = new Member() { Name = "Todd" };
   var rod      = new Member() { Name = "Rod" };
   flanders.Members.Add(ned);
   flanders.Members.Add(maude);
   flanders.Members.Add(todd);
   flanders.Members.Add(rod);
   Add(flanders);
  }
 }
}
