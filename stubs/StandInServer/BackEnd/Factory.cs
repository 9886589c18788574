// Stand-in for the back-end's root object IDBYFactory, published as RENRILINFactory on a TCP
// remoting channel on 127.0.0.1. It hands out the served interfaces; those nothing calls are not
// served.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;
using BRITEZA.RENRILIN.Remoting;

namespace StandInServer.BackEnd
{
    /// <summary>
    /// A remote object that lives as long as the server.
    /// </summary>
    public abstract class Served : MarshalByRefObject
    {
        protected readonly Db db;

        protected Served(Db db)
        {
            this.db = db;
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }

        /// <summary>
        /// For the members an interface declares that no client calls.
        /// </summary>
        protected static Exception NotServed()
        {
            return new NotSupportedException("not served");
        }
    }

    public class Factory : Served, IDBYFactory
    {
        /// <summary>
        /// Publishes the factory on 127.0.0.1:port (0 takes a free port); returns the port.
        /// </summary>
        public static int Start(string data, int port)
        {
            Hashtable properties = new Hashtable();
            properties["name"] = "StandInBackEnd";
            properties["port"] = port;
            properties["bindTo"] = "127.0.0.1";
            properties["machineName"] = "127.0.0.1";
            BinaryServerFormatterSinkProvider formatter = new BinaryServerFormatterSinkProvider();
            formatter.TypeFilterLevel = TypeFilterLevel.Full;
            TcpServerChannel channel = new TcpServerChannel(properties, formatter);
            ChannelServices.RegisterChannel(channel, false);
            RemotingServices.Marshal(new Factory(new Db(data)), "RENRILINFactory", typeof(IDBYFactory));
            return new Uri(channel.GetChannelUri()).Port;
        }

        private readonly StatisticsAnalysis statistics;
        private readonly SchemaSelector schemaSelector;
        private readonly StockSelector stockSelector;
        private readonly IntelligencePrompt intelligencePrompt;
        private readonly OrganizationResearcher organizationResearcher;
        private readonly NewsReading newsReading;
        private readonly Menus menus;
        private readonly TopViewSelector topView;
        private readonly SchemaNodeAnalyse schemaNodeAnalyse;
        private readonly UserComplaint userComplaint;
        private readonly Level2DeepToDig level2DeepToDig;
        private readonly Level2History level2History;
        private readonly StockPicking stockPicking;
        private readonly StaticData staticData;

        public Factory(Db db) : base(db)
        {
            statistics = new StatisticsAnalysis(db);
            schemaSelector = new SchemaSelector(db);
            stockSelector = new StockSelector(db);
            intelligencePrompt = new IntelligencePrompt(db);
            organizationResearcher = new OrganizationResearcher(db);
            newsReading = new NewsReading(db);
            menus = new Menus(db);
            topView = new TopViewSelector(db);
            schemaNodeAnalyse = new SchemaNodeAnalyse(db);
            userComplaint = new UserComplaint(db);
            level2DeepToDig = new Level2DeepToDig(db);
            level2History = new Level2History(db);
            stockPicking = new StockPicking(db);
            staticData = new StaticData(db);
        }

        /// <summary>
        /// The SSO and licence check. The stand-in refuses every user.
        /// </summary>
        public Identity Authenication(string userName, byte[] passwd)
        {
            return null;
        }

        public Identity Authenication(string userName, byte[] passwd, int productID, IDictionary<string, object> options, Company company)
        {
            return null;
        }

        public ISchemaSelector GetSchemaSelector() { return schemaSelector; }
        public IStockSelector GetStockSelector() { return stockSelector; }
        public IIntelligencePrompt GetIntelligencePrompt() { return intelligencePrompt; }
        public IStatisticsAnalysis GetStaticsAnalysis() { return statistics; }
        public IOrganizationResearcher GetOrganizationResearcher() { return organizationResearcher; }
        public INewsReading GetNewsReading() { return newsReading; }
        public IQuoteMarket GetQuoteMarket() { return menus; }
        public IMainMenu GetMainMenu() { return menus; }
        public IToolStrip GetToolStrip() { return menus; }
        public IStockTopViewDataSelector GetStockTopViewDataSelector() { return topView; }
        public IIndexTopViewDataSelector GetIndexTopViewDataSelector() { return topView; }
        public ISchemaNodeAnalyse GetSchemaNodeAnalyse() { return schemaNodeAnalyse; }
        public IUserCompaintPromt GetUserComplaint(params string[] pars) { return userComplaint; }
        public ILevel2DeepToDig GetLevel2DeepToDig() { return level2DeepToDig; }
        public ILevel2History GetLevel2History() { return level2History; }
        public IStockPicking GetStockPicking() { return stockPicking; }
        public IStaticData GetStaticData() { return staticData; }
        public IStockGroup GetStockGroup() { return staticData; }

        public IF9 GetF9() { throw NotServed(); }
        public IUserManager GetUserManager() { throw NotServed(); }
        public IStockNodeSelector GetStockNodeSelector() { throw NotServed(); }
        public IUserProxy GetUserProxy() { throw NotServed(); }
        public IUpdateTable GetUpdateTable() { throw NotServed(); }
        public IFirstPageData GetFirstPageData() { throw NotServed(); }
        public IStockDataConfig GetStockDataConfig() { throw NotServed(); }
        public IStockCaculator GetStockCaculator() { throw NotServed(); }
        public IBondCaculator GetBondCaculator() { throw NotServed(); }
        public IBondTermStructure GetBondTermStructure() { throw NotServed(); }
        public IBondPrice GetBondPrice() { throw NotServed(); }
        public IInitialStaticInfo GetInitialStaticInfo() { throw NotServed(); }
        public INewsMine GetNewsMine() { throw NotServed(); }
        public IStockPoolSelector GetStockPoolSelector() { throw NotServed(); }
        public string GetMyFavourate(string url, string securityID) { throw NotServed(); }
    }
}
