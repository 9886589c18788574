/*
 * Builds a tree of NavigationItem menu entries from flat node lists fetched over a
 * RemotingService. LoadSchema picks one service by the scheme name and copies its GetAllNodes
 * result into a typed list. It passes that list to the CreateSchema overload that matches the
 * element type, starting from the empty-string parent id. Each overload finds the nodes whose
 * ParentId equals the current id, turns each into an item with a target type and parameters,
 * appends it, then recurses with that node's NodeId into the item's own Items. The main-menu
 * overload also adds guide submenus, built by reflection over Guide types, under three named
 * nodes.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Linq;
using System.Reflection;

using BRITEZA.XTrend.Services;
using BRITEZA.XTrend.Common;
using BRITEZA.RENRILIN.Remoting;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Controls;
using BRITEZA.RENRILIN.MVC.WinForms;

namespace BRITEZA.XTrend.Client
{
    /// <summary>
    /// Static helpers only; no state is kept between calls, so each LoadSchema call builds a fresh
    /// tree from whatever the service returns at that moment.
    /// </summary>
    public class NavigationManage
    {
        /// <summary>
        /// 加载当前导航菜单。
        /// </summary>
        public static NavigationScheme LoadSchema(string name, RemotingService remotingService)
        {
            // This empty scheme is returned unchanged when the name matches none of the seven
            // branches, so an unknown or misspelled name gives an empty menu, not an error. The
            // comparisons are exact and case-sensitive.
            NavigationScheme scheme = new NavigationScheme();
            if (name == "大博弈")
            {
                // The first branch is matched by a literal name and is the only one that uses the
                // main-menu overload, which adds the guide submenus. Copying into a List lets
                // CreateSchema call FindAll on it.
                List<MainMenuNode> nodes = new List<MainMenuNode>(remotingService.GetMainMenu().GetAllNodes(1, 10116));
                // string.Empty is the root parent id. Only nodes whose ParentId equals the empty
                // string become top-level items. A root stored with a null ParentId would not
                // match and would be dropped with its whole subtree.
                CreateSchema(string.Empty, nodes, scheme.Items);
            }
            else if (name == "Statistics")
            {
                // Each remaining branch follows the same steps: one service getter, the same two
                // arguments passed unchanged to GetAllNodes, and the overload chosen at compile
                // time by the list's element type.
                List<StatisticsNode> nodes = new List<StatisticsNode>(remotingService.GetStaticsAnalysis().GetAllNodes(1, 10116));
                CreateSchema(string.Empty, nodes, scheme.Items);
            }
            else if (name == "Game")
            {
                List<SchemaNode> nodes = new List<SchemaNode>(remotingService.GetSchemaSelector().GetAllNodes(1, 10116));
                CreateSchema(string.Empty, nodes, scheme.Items);
            }
            else if (name == "NewsReading")
            {
                List<NewsNode> nodes = new List<NewsNode>(remotingService.GetNewsReading().GetAllNodes(1, 10116));
                CreateSchema(string.Empty, nodes, scheme.Items);
            }
            else if (name == "Report")
            {
                // The Report name reads its nodes from GetIntelligencePrompt; its element type
                // ReportNode is what routes it to the ReportNode overload.
                List<ReportNode> nodes = new List<ReportNode>(remotingService.GetIntelligencePrompt().GetAllNodes(1, 10116));
                CreateSchema(string.Empty, nodes, scheme.Items);
            }
            else if (name == "OrganizationResearch")
            {
                List<ResearchNode> nodes = new List<ResearchNode>(remotingService.GetOrganizationResearcher().GetAllNodes(1, 10116));
                CreateSchema(string.Empty, nodes, scheme.Items);
            }
            else if (name == "Market")
            {
                List<QuoteNode> nodes = new List<QuoteNode>(remotingService.GetQuoteMarket().GetAllNodes(1, 10116));
                CreateSchema(string.Empty, nodes, scheme.Items);
            }

            // The scheme's Items list is filled in place by the CreateSchema calls above, so the
            // same object is returned whether or not any nodes were found.
            return scheme;
        }

        /// <summary>
        /// 增加外部工具菜单。9月3日
        /// </summary>
        private static void AddOutToolMenu(IList<NavigationItem> naviItems)
        {
            // Builds a single Doing item with target id "Out" and appends it at the end of the
            // given list. It sets no NodeId, image or children.
            NavigationItem item = new NavigationItem();

           
            item.Target.Type = TargetType.Doing;
            item.Target.ID = "Out";
            item.Name = "外部工具";

            naviItems.Add(item);
        }

        /// <summary>
        /// 生成【主导航】的配置文件。
        /// </summary>
        private static void CreateSchema(string parentId, List<MainMenuNode> nodes, IList<NavigationItem> naviItems)
        {
            // Only direct children of parentId are picked here; deeper levels come from the
            // recursive call at the end of the loop. FindAll keeps list order, so siblings appear
            // in the order the service returned them. ParentId links must form a tree: a node that
            // is its own ancestor would make the recursion never end. Example: A(parent ""),
            // B(parent "A") and C(parent "A") give one top item A whose Items hold B, then C.
            List<MainMenuNode> finds = nodes.FindAll(delegate(MainMenuNode node) { return node.ParentId == parentId; });
            // The Serial guide types are fetched again on every call, so each recursion level asks
            // Guide anew. The list is only read for the three named nodes below.
            List<System.Type> lsGuideDT = Guide.GetTypes(GuideTargetType.Serial) as List<Type>;


            // 1. 生成子导航
            foreach (MainMenuNode node in finds)
            {
                NavigationItem item = new NavigationItem();

                item.Name = node.Name;
                item.NodeId = node.NodeId;
                // Unlike the other overloads, the main menu takes ImageName from ImageId, while
                // FocusImageName comes from the display name.
                item.ImageName = node.ImageId;
                item.FocusImageName = node.Name;

                // Only leaf nodes get a target; branch nodes keep the default Target and serve as
                // containers. A leaf whose TargetType has no case here also keeps the default.
                if (node.IsLeafNode)
                {
                    string[] strArg = null;
                    switch (node.TargetType)
                    {
                        case NavigationTargetType.Game://交易系统
                            // Game leaves point at their own NodeId, not a TargetId, and take no
                            // parameters in this overload.
                            item.Target.ID = node.NodeId;
                            item.Target.Type = TargetType.Game;
                            break;
                        case NavigationTargetType.Doing://执行某方法
                            // Doing leaves carry the command name as the target id instead of
                            // TargetId.
                            item.Target.ID = node.CommandName;
                            item.Target.Type = TargetType.Doing;
                            break;
                        case NavigationTargetType.F10://个股F10
                            // The id is copied even when empty, but the type becomes F10 only for
                            // a non-empty id; otherwise the default type stays.
                            item.Target.ID = node.TargetId;
                            if (!string.IsNullOrEmpty(item.Target.ID))
                            {
                                item.Target.Type = TargetType.F10;
                            }
                            break;
                        case NavigationTargetType.Statistics://个股统计指标
                            item.Target.ID = node.TargetId;
                            item.Target.Type = TargetType.Statistics;
                            // TargetParameter holds pairs as "key,value;key,value" and must be
                            // non-null here. Example: "k1,v1;k2,v2" adds k1=v1 and k2=v2. Some
                            // entries split into a count other than two and are skipped silently:
                            // one with no comma such as "x", one with an extra comma such as
                            // "a,b,c", or the empty entry left by a trailing ';'.
                            strArg = node.TargetParameter.Split(';');
                            if (strArg != null && strArg.Length > 0)
                            {
                                for (int i = 0; i < strArg.Length; i++)
                                {
                                    string[] strReal = (strArg[i]).Split(',');
                                    if (strReal != null && strReal.Length == 2)
                                    {
                                        item.Target.AddParameter(strReal[0], strReal[1]);
                                    }
                                }
                            }
                            break;
                    }
                }
                //添加股市导读导航菜单>>start=============================================
                if (node.Name == "技术分析" || node.Name == "快赢指标" || node.Name == "财富指标")
                {
                    foreach (Type t in lsGuideDT)
                    {
                        // Each guide type is instantiated by reflection from its own assembly,
                        // which needs a public parameterless constructor. The instance supplies
                        // the ShowTag, Description and Name used for the entries built below.
                        Guide guideConfig = (Guide)t.Assembly.CreateInstance(t.FullName);


                        // item1 is attached only in the branches that call item.Items.Add; the two
                        // continue branches discard it.
                        NavigationItem item1 = new NavigationItem();
                        // The type tests run in this order and the first match wins, so a class
                        // deriving from more than one of these would take the earliest branch.
                        if (guideConfig is GGZJ)
                        {
                            item1.Name = guideConfig.ShowTag;
                            item1.Target.ID = guideConfig.Description;
                            // The header is added before its children are built; since item1 is
                            // held by reference, the children added below still appear under it.
                            item.Items.Add(item1);

                            // One child per StockFundType value handled in the switch. Each is
                            // aimed at MainGuide with GuideType GGZJ and a GuideTypeName naming
                            // the fund size. Values without a case add nothing.
                            foreach (StockFundType dataType in Enum.GetValues(typeof(StockFundType)))
                            {
                                NavigationItem node2 = new NavigationItem();

                                switch (dataType)
                                {
                                    case StockFundType.Big:
                                        node2.Name = "大资金";
                                        node2.Target.ID = "MainGuide";
                                        node2.Target.AddParameter("GuideType", "GGZJ");
                                        node2.Target.AddParameter("GuideTypeName", "Big");
                                        item1.Items.Add(node2);
                                        break;
                                    case StockFundType.Middle:
                                        node2.Name = "中资金";
                                        node2.Target.ID = "MainGuide";
                                        node2.Target.AddParameter("GuideType", "GGZJ");
                                        node2.Target.AddParameter("GuideTypeName", "Middle");
                                        item1.Items.Add(node2);
                                        break;
                                    case StockFundType.Small:
                                        node2.Name = "小资金";
                                        node2.Target.ID = "MainGuide";
                                        node2.Target.AddParameter("GuideType", "GGZJ");
                                        node2.Target.AddParameter("GuideTypeName", "Small");
                                        item1.Items.Add(node2);
                                        break;
                                }
                            }
                        }
                        else if (guideConfig is ZSZJ)
                        {
                            item1.Name = guideConfig.ShowTag;
                            item1.Target.ID = guideConfig.Description;
                            // This group header is a Doing target, as is the HYZJ one; the GGZJ
                            // and JGZJ headers set no type and keep the default.
                            item1.Target.Type = TargetType.Doing;
                            item.Items.Add(item1);

                            // Distinct drops repeated values, because Enum.GetValues lists every
                            // named member, and aliases sharing a value would otherwise add the
                            // same child twice. Only the four index cases add children; other
                            // IndexFundType members fall through the switch.
                            foreach (IndexFundType dataType in Enum.GetValues(typeof(IndexFundType)).Cast<IndexFundType>().Distinct())
                            {
                                NavigationItem node2 = new NavigationItem();

                                switch (dataType)
                                {
                                    case IndexFundType.TypeCorporationIndex:
                                        node2.Name = "中小企业指数";
                                        node2.Target.ID = "MainGuide";
                                        node2.Target.AddParameter("GuideType", "ZSZJ");
                                        node2.Target.AddParameter("GuideTypeName", "MS_CorporationIndex");
                                        item1.Items.Add(node2);
                                        break;
                                    case IndexFundType.TypePlateAIndex:
                                        node2.Name = "大盘A指数";
                                        node2.Target.ID = "MainGuide";
                                        node2.Target.AddParameter("GuideType", "ZSZJ");
                                        node2.Target.AddParameter("GuideTypeName", "PlateAIndex");
                                        item1.Items.Add(node2);
                                        break;
                                    case IndexFundType.TypeShanghaiAIndex:
                                        node2.Name = "沪市A指数";
                                        node2.Target.ID = "MainGuide";
                                        node2.Target.AddParameter("GuideType", "ZSZJ");
                                        node2.Target.AddParameter("GuideTypeName", "SH_AIndex");
                                        item1.Items.Add(node2);
                                        break;
                                    case IndexFundType.TypeShenzhenAIndex:
                                        node2.Name = "深市A指数";
                                        node2.Target.ID = "MainGuide";
                                        node2.Target.AddParameter("GuideType", "ZSZJ");
                                        node2.Target.AddParameter("GuideTypeName", "SZ_AIndex");
                                        item1.Items.Add(node2);
                                        break;
                                }
                            }
                        }
                        else if (guideConfig is JGZJ)
                        {
                            item1.Name = guideConfig.ShowTag;
                            item1.Target.ID = guideConfig.Description;
                            item.Items.Add(item1);

                            // JGZJ reuses IndexFundType but handles six other members. The four
                            // index cases above are not handled here, so the two submenus share no
                            // entries.
                            foreach (IndexFundType dataType in Enum.GetValues(typeof(IndexFundType)).Cast<IndexFundType>().Distinct())
                            {
                                NavigationItem node2 = new NavigationItem();

                                switch (dataType)
                                {
                                    case IndexFundType.TypeTrust:
                                        node2.Name = "信托";
                                        node2.Target.ID = "MainGuide";
                                        node2.Target.AddParameter("GuideType", "JGZJ");
                                        node2.Target.AddParameter("GuideTypeName", "Affiance");
                                        item1.Items.Add(node2);
                                        break;

                                    case IndexFundType.TypeFund:
                                        node2.Name = "基金";
                                        node2.Target.ID = "MainGuide";
                                        node2.Target.AddParameter("GuideType", "JGZJ");
                                        node2.Target.AddParameter("GuideTypeName", "Fund");
                                        item1.Items.Add(node2);
                                        break;
                                    case IndexFundType.TypeInsurance:
                                        node2.Name = "保险";
                                        node2.Target.ID = "MainGuide";
                                        node2.Target.AddParameter("GuideType", "JGZJ");
                                        node2.Target.AddParameter("GuideTypeName", "Insurance");
                                        item1.Items.Add(node2);
                                        break;
                                    case IndexFundType.TypeQFII:
                                        node2.Name = "QFII";
                                        node2.Target.ID = "MainGuide";
                                        node2.Target.AddParameter("GuideType", "JGZJ");
                                        node2.Target.AddParameter("GuideTypeName", "QFII");
                                        item1.Items.Add(node2);
                                        break;
                                    case IndexFundType.TypeSocialInsurance:
                                        node2.Name = "社保";
                                        node2.Target.ID = "MainGuide";
                                        node2.Target.AddParameter("GuideType", "JGZJ");
                                        node2.Target.AddParameter("GuideTypeName", "SocialInsurance");
                                        item1.Items.Add(node2);
                                        break;
                                    case IndexFundType.TypeStockjobber:
                                        node2.Name = "券商";
                                        node2.Target.ID = "MainGuide";
                                        node2.Target.AddParameter("GuideType", "JGZJ");
                                        node2.Target.AddParameter("GuideTypeName", "Stockjobber");
                                        item1.Items.Add(node2);
                                        break;
                                }
                            }
                        }
                        else if (guideConfig is HYZJ)
                        {
                            item1.Name = guideConfig.ShowTag;
                            item1.Target.ID = guideConfig.Description;
                            item1.Target.Type = TargetType.Doing;
                            item.Items.Add(item1);

                            // One child per entry of Const.DustryCodeList_Simple, in its
                            // enumeration order. The key goes in as GuideTypeName and the value
                            // becomes the label.
                            foreach (KeyValuePair<string, string> replace in Const.DustryCodeList_Simple)
                            {
                                NavigationItem node2 = new NavigationItem();
                                string s = replace.Value;

                                // Labels are cut to at most eight characters. A ten-character
                                // value becomes its first eight, a value of exactly eight is
                                // unchanged, and a five-character one is kept whole.
                                if (s.Length >= 8)
                                    s = s.Substring(0, 8);

                                node2.Name = s;
                                node2.Target.ID = "MainGuide";
                                node2.Target.AddParameter("GuideType", "HYZJ");
                                // Every industry child shares the MainGuide id and GuideType HYZJ,
                                // so only the GuideTypeName key tells them apart.
                                node2.Target.AddParameter("GuideTypeName", replace.Key.ToString());
                                item1.Items.Add(node2);
                            }
                        }
                        else if (guideConfig is ZLDJCM)//主力对决
                        {
                            // These two guide types get no entry at all; continue skips both the
                            // header and any children.
                            continue;
                        }
                        else if (guideConfig is ZZJJLRM)
                        {
                            continue;
                        }
                        else
                        {
                            // Any other guide type becomes one Doing leaf with no children. Its id
                            // is its ShowTag, and its GuideType parameter is the guide's Name.
                            item1.Name = guideConfig.ShowTag;
                            item1.Target.ID = guideConfig.ShowTag;
                            item1.Target.AddParameter("GuideType", guideConfig.Name);
                            item1.Target.Type = TargetType.Doing;
                            item.Items.Add(item1);
                        }
                    }
                }
                //添加股市导读导航菜单>>end=============================================
                // 添加节点到导航菜单中
                naviItems.Add(item);

                // 创建子导航
                CreateSchema(node.NodeId, nodes, item.Items);
            }
        }

        /// <summary>
        /// 生成【研究统计】的配置文件。
        /// </summary>
        private static void CreateSchema(string parentId, List<StatisticsNode> nodes, IList<NavigationItem> naviItems)
        {
            // Same recursive walk as the main-menu overload, but with no guide submenus; both
            // image names come from the display name.
            List<StatisticsNode> finds = nodes.FindAll(delegate(StatisticsNode node) { return node.ParentId == parentId; });

            // 1. 生成子导航
            foreach (StatisticsNode node in finds)
            {
                NavigationItem item = new NavigationItem();

                item.Name = node.Name;
                item.NodeId = node.NodeId;
                item.ImageName = node.Name;
                item.FocusImageName = node.Name;

                // Non-leaf nodes get no target at all, not even an id, and still recurse so their
                // children appear beneath them.
                if (node.IsLeafNode)
                {
                    // Here the target id comes from TargetId for every leaf before the switch, so
                    // Doing leaves and leaves of unhandled types also keep that id.
                    item.Target.ID = node.TargetId;
                    string[] strArg = null;
                    switch (node.TargetType)
                    {
                        case NavigationTargetType.Statistics:
                            item.Target.Type = TargetType.Statistics;
                            // Parses "key,value;key,value" into target parameters as in the main
                            // menu, and TargetParameter must be non-null. Example: "k1,v1;k2" adds
                            // only k1=v1, because "k2" splits into one part.
                            strArg = node.TargetParameter.Split(';');
                            if (strArg != null && strArg.Length > 0)
                            {
                                for (int i = 0; i < strArg.Length; i++)
                                {
                                    string[] strReal = (strArg[i]).Split(',');
                                    if (strReal != null && strReal.Length == 2)
                                    {
                                        item.Target.AddParameter(strReal[0], strReal[1]);
                                    }
                                }
                            }
                            break;
                        case NavigationTargetType.Game:
                            item.Target.Type = TargetType.Game;
                            // Unlike the main menu, Game leaves here take their id from TargetId
                            // and also receive parsed parameters.
                            strArg = node.TargetParameter.Split(';');
                            if (strArg != null && strArg.Length > 0)
                            {
                                for (int i = 0; i < strArg.Length; i++)
                                {
                                    string[] strReal = (strArg[i]).Split(',');
                                    if (strReal != null && strReal.Length == 2)
                                    {
                                        item.Target.AddParameter(strReal[0], strReal[1]);
                                    }
                                }
                            }
                            break;
                        case NavigationTargetType.Doing:
                            // Doing keeps the TargetId set above as its id; no command name is
                            // used.
                            item.Target.Type = TargetType.Doing;
                            break;
                        case NavigationTargetType.F10:
                            // F10 relies on the id set before the switch and becomes F10 only when
                            // that id is non-empty.
                            if (!string.IsNullOrEmpty(item.Target.ID))
                            {
                                item.Target.Type = TargetType.F10;
                            }
                            break;
                    }

                }
                // 添加节点到导航菜单中
                naviItems.Add(item);

                // 创建子导航
                CreateSchema(node.NodeId, nodes, item.Items);
            }
        }



        /// <summary>
        /// Quote-market nodes follow the statistics rules: children are found by ParentId in list
        /// order, TargetId is the leaf id, Statistics and Game leaves get pair parsing, and
        /// recursion goes by NodeId.
        /// </summary>
        private static void CreateSchema(string parentId, List<QuoteNode> nodes, IList<NavigationItem> naviItems)
        {
            // Each call rescans the whole list: n nodes lead to n+1 FindAll passes over all n, one
            // for the root and one per node.
            List<QuoteNode> finds = nodes.FindAll(delegate(QuoteNode node) { return node.ParentId == parentId; });

            // 1. 生成子导航
            foreach (QuoteNode node in finds)
            {
                NavigationItem item = new NavigationItem();

                item.Name = node.Name;
                item.NodeId = node.NodeId;
                item.ImageName = node.Name;
                item.FocusImageName = node.Name;

                if (node.IsLeafNode)
                {
                    // Set before the switch, so a leaf whose TargetType has no case keeps this id
                    // with the default type.
                    item.Target.ID = node.TargetId;
                    string[] strArg = null;
                    switch (node.TargetType)
                    {
                        case NavigationTargetType.Statistics:
                            item.Target.Type = TargetType.Statistics;
                            strArg = node.TargetParameter.Split(';');
                            if (strArg != null && strArg.Length > 0)
                            {
                                for (int i = 0; i < strArg.Length; i++)
                                {
                                    string[] strReal = (strArg[i]).Split(',');
                                    if (strReal != null && strReal.Length == 2)
                                    {
                                        item.Target.AddParameter(strReal[0], strReal[1]);
                                    }
                                }
                            }
                            break;
                        case NavigationTargetType.Game:
                            item.Target.Type = TargetType.Game;
                            // Game parameters come from the same "key,value;..." format; for
                            // example "k1,v1;;k2,v2" adds two pairs and skips the empty middle
                            // entry.
                            strArg = node.TargetParameter.Split(';');
                            if (strArg != null && strArg.Length > 0)
                            {
                                for (int i = 0; i < strArg.Length; i++)
                                {
                                    string[] strReal = (strArg[i]).Split(',');
                                    if (strReal != null && strReal.Length == 2)
                                    {
                                        item.Target.AddParameter(strReal[0], strReal[1]);
                                    }
                                }
                            }
                            break;
                        case NavigationTargetType.Doing:
                            item.Target.Type = TargetType.Doing;
                            break;
                        case NavigationTargetType.F10:
                            // An empty TargetId leaves this leaf with the default type even though
                            // its TargetType says F10.
                            if (!string.IsNullOrEmpty(item.Target.ID))
                            {
                                item.Target.Type = TargetType.F10;
                            }
                            break;
                    }

                }
                // 添加节点到导航菜单中
                naviItems.Add(item);

                // 创建子导航
                CreateSchema(node.NodeId, nodes, item.Items);
            }
        }


        /// <summary>
        /// Research nodes go through the same steps as the quote overload. As there, duplicate
        /// NodeIds would give every node with that id the same set of children.
        /// </summary>
        private static void CreateSchema(string parentId, List<ResearchNode> nodes, IList<NavigationItem> naviItems)
        {
            List<ResearchNode> finds = nodes.FindAll(delegate(ResearchNode node) { return node.ParentId == parentId; });

            // 1. 生成子导航
            foreach (ResearchNode node in finds)
            {
                NavigationItem item = new NavigationItem();

                item.Name = node.Name;
                item.NodeId = node.NodeId;
                item.ImageName = node.Name;
                item.FocusImageName = node.Name;

                if (node.IsLeafNode)
                {
                    // Copied for every leaf type, including Doing and unhandled types.
                    item.Target.ID = node.TargetId;
                    string[] strArg = null;
                    switch (node.TargetType)
                    {
                        case NavigationTargetType.Statistics:
                            item.Target.Type = TargetType.Statistics;
                            strArg = node.TargetParameter.Split(';');
                            if (strArg != null && strArg.Length > 0)
                            {
                                for (int i = 0; i < strArg.Length; i++)
                                {
                                    string[] strReal = (strArg[i]).Split(',');
                                    if (strReal != null && strReal.Length == 2)
                                    {
                                        item.Target.AddParameter(strReal[0], strReal[1]);
                                    }
                                }
                            }
                            break;
                        case NavigationTargetType.Game:
                            item.Target.Type = TargetType.Game;
                            // TargetParameter is read only for Statistics and Game leaves, so
                            // other types may leave it null.
                            strArg = node.TargetParameter.Split(';');
                            if (strArg != null && strArg.Length > 0)
                            {
                                for (int i = 0; i < strArg.Length; i++)
                                {
                                    string[] strReal = (strArg[i]).Split(',');
                                    if (strReal != null && strReal.Length == 2)
                                    {
                                        item.Target.AddParameter(strReal[0], strReal[1]);
                                    }
                                }
                            }
                            break;
                        case NavigationTargetType.Doing:
                            item.Target.Type = TargetType.Doing;
                            break;
                        case NavigationTargetType.F10:
                            // Relies on the id copied before the switch; an empty id keeps the
                            // default type.
                            if (!string.IsNullOrEmpty(item.Target.ID))
                            {
                                item.Target.Type = TargetType.F10;
                            }
                            break;
                    }

                }
                // 添加节点到导航菜单中
                naviItems.Add(item);

                // 创建子导航
                CreateSchema(node.NodeId, nodes, item.Items);
            }
        }

        /// <summary>
        /// News nodes go through the same steps as the quote overload; only the element type and
        /// the service they come from differ.
        /// </summary>
        private static void CreateSchema(string parentId, List<NewsNode> nodes, IList<NavigationItem> naviItems)
        {
            List<NewsNode> finds = nodes.FindAll(delegate(NewsNode node) { return node.ParentId == parentId; });

            // 1. 生成子导航
            foreach (NewsNode node in finds)
            {
                NavigationItem item = new NavigationItem();

                item.Name = node.Name;
                item.NodeId = node.NodeId;
                item.ImageName = node.Name;
                item.FocusImageName = node.Name;

                // Leaf status comes from the node's own IsLeafNode flag, not from whether children
                // exist. A flagged leaf that has children still gets a target, and its children
                // are still added.
                if (node.IsLeafNode)
                {
                    item.Target.ID = node.TargetId;
                    string[] strArg = null;
                    switch (node.TargetType)
                    {
                        case NavigationTargetType.Statistics:
                            item.Target.Type = TargetType.Statistics;
                            // Pairs with exactly one comma become parameters; others are skipped
                            // without error.
                            strArg = node.TargetParameter.Split(';');
                            if (strArg != null && strArg.Length > 0)
                            {
                                for (int i = 0; i < strArg.Length; i++)
                                {
                                    string[] strReal = (strArg[i]).Split(',');
                                    if (strReal != null && strReal.Length == 2)
                                    {
                                        item.Target.AddParameter(strReal[0], strReal[1]);
                                    }
                                }
                            }
                            break;
                        case NavigationTargetType.Game:
                            item.Target.Type = TargetType.Game;
                            strArg = node.TargetParameter.Split(';');
                            if (strArg != null && strArg.Length > 0)
                            {
                                for (int i = 0; i < strArg.Length; i++)
                                {
                                    string[] strReal = (strArg[i]).Split(',');
                                    if (strReal != null && strReal.Length == 2)
                                    {
                                        item.Target.AddParameter(strReal[0], strReal[1]);
                                    }
                                }
                            }
                            break;
                        case NavigationTargetType.Doing:
                            item.Target.Type = TargetType.Doing;
                            break;
                        case NavigationTargetType.F10:
                            // Only a non-empty TargetId makes this an F10 target.
                            if (!string.IsNullOrEmpty(item.Target.ID))
                            {
                                item.Target.Type = TargetType.F10;
                            }
                            break;
                    }

                }
                // 添加节点到导航菜单中
                naviItems.Add(item);

                // 创建子导航
                CreateSchema(node.NodeId, nodes, item.Items);
            }
        }

        /// <summary>
        /// Report nodes, fetched through GetIntelligencePrompt, go through the same steps as the
        /// quote overload.
        /// </summary>
        private static void CreateSchema(string parentId, List<ReportNode> nodes, IList<NavigationItem> naviItems)
        {
            List<ReportNode> finds = nodes.FindAll(delegate(ReportNode node) { return node.ParentId == parentId; });

            // 1. 生成子导航
            foreach (ReportNode node in finds)
            {
                NavigationItem item = new NavigationItem();

                item.Name = node.Name;
                item.NodeId = node.NodeId;
                item.ImageName = node.Name;
                item.FocusImageName = node.Name;

                if (node.IsLeafNode)
                {
                    // Every leaf takes TargetId here, whatever its TargetType.
                    item.Target.ID = node.TargetId;
                    string[] strArg = null;
                    switch (node.TargetType)
                    {
                        case NavigationTargetType.Statistics:
                            item.Target.Type = TargetType.Statistics;
                            strArg = node.TargetParameter.Split(';');
                            if (strArg != null && strArg.Length > 0)
                            {
                                for (int i = 0; i < strArg.Length; i++)
                                {
                                    string[] strReal = (strArg[i]).Split(',');
                                    if (strReal != null && strReal.Length == 2)
                                    {
                                        item.Target.AddParameter(strReal[0], strReal[1]);
                                    }
                                }
                            }
                            break;
                        case NavigationTargetType.Game:
                            item.Target.Type = TargetType.Game;
                            // Same pair parsing as the Statistics case; for example "a,b,c" splits
                            // into three parts and is skipped.
                            strArg = node.TargetParameter.Split(';');
                            if (strArg != null && strArg.Length > 0)
                            {
                                for (int i = 0; i < strArg.Length; i++)
                                {
                                    string[] strReal = (strArg[i]).Split(',');
                                    if (strReal != null && strReal.Length == 2)
                                    {
                                        item.Target.AddParameter(strReal[0], strReal[1]);
                                    }
                                }
                            }
                            break;
                        case NavigationTargetType.Doing:
                            item.Target.Type = TargetType.Doing;
                            break;
                        case NavigationTargetType.F10:
                            // The F10 type is set only for a non-empty id.
                            if (!string.IsNullOrEmpty(item.Target.ID))
                            {
                                item.Target.Type = TargetType.F10;
                            }
                            break;
                    }

                }
                // 添加节点到导航菜单中
                naviItems.Add(item);

                // 创建子导航
                CreateSchema(node.NodeId, nodes, item.Items);
            }
        }

        /// <summary>
        /// Game-schema nodes go through the same steps as the quote overload and also carry a
        /// description onto each item.
        /// </summary>
        private static void CreateSchema(string parentId, List<SchemaNode> nodes, IList<NavigationItem> naviItems)
        {
            List<SchemaNode> finds = nodes.FindAll(delegate(SchemaNode node) { return node.ParentId == parentId; });

            // 1. 生成子导航
            foreach (SchemaNode node in finds)
            {
                NavigationItem item = new NavigationItem();

                item.Name = node.Name;
                item.NodeId = node.NodeId;
                item.ImageName = node.Name;
                item.FocusImageName = node.Name;
                // Only this overload copies Description onto the item, for branch and leaf nodes
                // alike.
                item.Description = node.Description;
                
                if (node.IsLeafNode)
                {
                    // Copied before the switch, so a leaf of any TargetType keeps its TargetId.
                    item.Target.ID = node.TargetId;
                    string[] strArg = null;
                    switch (node.TargetType)
                    {
                        case NavigationTargetType.Statistics:
                            item.Target.Type = TargetType.Statistics;
                            strArg = node.TargetParameter.Split(';');
                            if (strArg != null && strArg.Length > 0)
                            {
                                for (int i = 0; i < strArg.Length; i++)
                                {
                                    string[] strReal = (strArg[i]).Split(',');
                                    if (strReal != null && strReal.Length == 2)
                                    {
                                        item.Target.AddParameter(strReal[0], strReal[1]);
                                    }
                                }
                            }
                            break;
                        case NavigationTargetType.Game:
                            item.Target.Type = TargetType.Game;
                            // Game leaves here get both the TargetId and the parsed key/value
                            // pairs.
                            strArg = node.TargetParameter.Split(';');
                            if (strArg != null && strArg.Length > 0)
                            {
                                for (int i = 0; i < strArg.Length; i++)
                                {
                                    string[] strReal = (strArg[i]).Split(',');
                                    if (strReal != null && strReal.Length == 2)
                                    {
                                        item.Target.AddParameter(strReal[0], strReal[1]);
                                    }
                                }
                            }
                            break;
                        case NavigationTargetType.Doing:
                            item.Target.Type = TargetType.Doing;
                            break;
                        case NavigationTargetType.F10:
                            // Without a non-empty TargetId the leaf keeps the default type.
                            if (!string.IsNullOrEmpty(item.Target.ID))
                            {
                                item.Target.Type = TargetType.F10;
                            }
                            break;
                    }

                }
                // 添加节点到导航菜单中
                naviItems.Add(item);

                // 创建子导航
                CreateSchema(node.NodeId, nodes, item.Items);
            }
        }
    }

}
