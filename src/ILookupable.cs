/*
 * Describes a lookup entry by numeric ID, code, name and tag, with its type given as a
 * DataRowView.
 */
using System.Data;

namespace MELDADEX.RMSPOP.Common
{
    public interface ILookupable
    {
        int ID { get; set; }
        string Code { get; set; }
        string Name { get; set; }
        string Tag { get; set; }
        DataRowView ObjectType { get; set; }
    }
}
