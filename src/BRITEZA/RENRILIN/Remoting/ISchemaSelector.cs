/*
 * Strategy-tree node lookups and a per-user stock pool. Nodes are returned as full or filtered
 * lists, first-level nodes, user and system roots, single nodes by id, or child lists. Pool rows
 * can be read, inserted, updated and deleted by Guid.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace BRITEZA.RENRILIN.Remoting
{
    public interface ISchemaSelector
    {
        IList<SchemaNode> GetAllNodes();
        /// <summary>
        /// 产品（1）与应用类别（10116）的全部节点
        /// </summary>
        IList<SchemaNode> GetAllNodes(int productId, int appTypeId);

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
        /// <summary>
        /// Batch form of DeleteStockPoolByUser that takes a list of Guid ids.
        /// </summary>
        bool DeleteAllStockPoolByUser(List<Guid> ids);
        /// <summary>
        /// 从用户的自选股中删除一只股票
        /// </summary>
        bool DeleteZXG(string userId, string securityId);
    }
}
