/*
 * Maps one data-reader row to an IViewNode for a named table.
 */
using System.Data;

namespace BRITEZA.RENRILIN.Remoting
{
    public interface INodeMapper
    {
        string TableName
        {
            get;
        }

        IViewNode mapping(IDataReader dr);
    }
}
