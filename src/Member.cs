/*
 * A family member; all of its state comes from BaseItem.
 */
namespace SilverlightApplication1
{
 public class Member : BaseItem
 {
 }
}
