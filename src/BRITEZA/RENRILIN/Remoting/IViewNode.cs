/*
 * Common tree-node shape: node id, name, parent id, leaf flag and view id, all of them read-write.
 */
namespace BRITEZA.RENRILIN.Remoting
{
    public interface IViewNode
    {
        string NodeId
        {
            get;
            set;
        }

        string Name
        {
            get;
            set;
        }

        string ParentId
        {
            get;
            set;
        }

        bool IsLeafNode
        {
            get;
            set;
        }

        string ViewId
        {
            get;
            set;
        }
    }
}
