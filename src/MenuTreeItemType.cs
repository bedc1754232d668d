/*
 * Marks a menu tree entry as a single Item (0) or a Group (1).
 */
namespace MELDADEX.RMSPOP.Common
{
    public enum MenuTreeItemType : int
    {
        Item = 0,
        Group = 1
    }
}
