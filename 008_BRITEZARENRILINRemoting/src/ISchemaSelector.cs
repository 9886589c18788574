using System;
using System.Collections.Generic;
using System.Data;

namespace BRITEZA.RENRILIN.Remoting
{
    public interface ISchemaSelector
    {
        IList<SchemaNode> GetAllNodes();

        IList<SchemaNode> GetFirstNodes();

        SchemaNode GetUserNode();

        SchemaNode GetSystemNode();

        SchemaNode GetSchemaNode(string nodeId);

        IList<SchemaNode> GetSubNodes(string parentId);

        DataTable GetStockPoolBySchema(string nodeId);

        DataTable GetStockPoolByUser();
        DataTable GetStockPoolByUser(string userId);

        bool InsertStockPoolByUser(string nodeId, string userId, string stockCode, string symbol, int marketCode);
        bool UpdateStockPoolByUser(Guid schemaId);
        bool DeleteStockPoolByUser(Guid schemaId);
        bool DeleteAllStockPoolByUser(List<Guid> ids);
    }
}
