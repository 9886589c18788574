/*
 * Holds the currently selected security and the ordered list of securities for the selected
 * category, drawing on per-exchange static info for two exchanges. ChangedCategory rebuilds that
 * list by category type, moves the selection to the first entry if it is no longer listed, and
 * raises CategoryChanged. SetCurrent accepts only IDs known to the exchange's static info. It
 * reloads the All category when the security is not listed, resets the per-security data objects,
 * and raises SecurityChanged. Next steps through the list with wrap-around and prepares data for
 * the entries it passes. The remaining members are flags and shared objects read and written by
 * other parts of the program.
 */
using BRITEZA.XTrend.Common;

namespace BRITEZA.XTrend.Data
{
    public class JData
    {
        /// <summary>
        /// Both exchange stores and the calculator receive this instance at construction.
        /// </summary>
        public JData()
        {
            sh = new StockData(Const.ExchangeOfSHA, this);
            sz = new StockData(Const.ExchangeOfSZA, this);
            stockCalc = new StockCalc(this);
        }

        /// <summary>
        /// True when the last list rebuild was requested with Const.ExchangeOfUnknown; starts true,
        /// so the first CNAEquity or CNIndex request always rebuilds.
        /// </summary>
        private bool allExchange = true;
        /// <summary>
        /// This one object is mutated in place by SetCurrent and is the same reference passed in
        /// SecurityChanged, so holders of it see later changes.
        /// </summary>
        private SecurityData current = new SecurityData(Const.ExchangeOfUnknown, string.Empty);
        private StockData sh = null;
        private StockData sz = null;
        private IStockCalc stockCalc = null;
        private Category category = new Category();
        /// <summary>
        /// Ordered list for the current category; Next, both NextSecurityList overloads and
        /// FindSecurityDataPosition work on indexes into it.
        /// </summary>
        private System.Collections.Generic.List<SecurityData> securityList = new System.Collections.Generic.List<SecurityData>();
        private NewsMineList loadedNewsMineK = new NewsMineList();
        private NewsMineList loadedNewsMineM = new NewsMineList();
        private FloatShare publicFloatShare = null;
        private BonusType bonusType = BonusType.Pre; // 标识 当前的复权状态
        private bool isPointingBonus = true; // 标识是否需要复权
        private bool isautlogin = false;
        private bool downLoadKlineFlag = false; // 保存是否下载分钟线
        private string plateText = string.Empty; // 保存板块注释
        private bool sortFlag = false;//设置 是否设置了排序
        private bool downLoadKlineFinishFlag = false;//设置 是否使画图线程创建成功
        private HotGroup hotGroup = new HotGroup();
        private System.Collections.Generic.IList<SecurityData> defineSecurityData = null;

        /// <summary>
        /// 证券改变时发生
        /// </summary>
        public event System.EventHandler<JEventArgs<SecurityData>> SecurityChanged;
        /// <summary>
        /// 分类改变时发生
        /// </summary>
        public event System.EventHandler CategoryChanged;

        /// <summary>
        /// Builds a fresh list of every ID of every exchange in Const.Exchanges, in exchange order
        /// then static-info order, regardless of the selected category.
        /// </summary>
        public System.Collections.Generic.IList<SecurityData> GetSecurityDataList()
        {
            System.Collections.Generic.List<SecurityData> securityDataList = new System.Collections.Generic.List<SecurityData>();
            foreach (byte exchange in Const.Exchanges)
            {
                StockData stockData = this[exchange];
                securityDataList.AddRange(
                    stockData.StaticInfoList.SecurityIDs.ConvertAll<SecurityData>(
                    delegate(string securityID)
                    {
                        // ConvertAll runs at once inside the loop, so each new entry gets the
                        // exchange of the iteration that produced it.
                        return new SecurityData(exchange, securityID);
                    }
                    ));
            }
            return securityDataList;
        }

        public System.Collections.Generic.IList<SecurityData> SecurityList
        {
            get
            {
                // The read-only wrapper reflects later changes to the list; callers change it only
                // through ResetSecurityList or ReplaceSecurityList.
                return securityList.AsReadOnly();
            }
        }

        /// <summary>
        /// 重置部分板块
        /// </summary>
        /// <param name="securityList"></param>
        public void ResetSecurityList(System.Collections.Generic.IEnumerable<SecurityData> securityList)
        {
            // Replaces the contents only: current is not moved and no event is raised.
            this.securityList.Clear();
            this.securityList.AddRange(securityList);
        }

        /// <summary>
        /// 下n支股票
        /// </summary>
        /// <param name="n"></param>
        /// <returns></returns>
        public System.Collections.Generic.List<SecurityData> NextSecurityList(int cur, int n)
        {
            // Returns up to n entries starting at cur inclusive, as a new list; e.g. Count 10, cur
            // 8, n 5 gives m = 2 and entries 8 and 9. An out-of-range cur or n of zero or less
            // gives an empty list.
            if (cur >= 0 && cur < securityList.Count && n > 0)
            {
                int m = securityList.Count - cur;
                return securityList.GetRange(cur, m > n ? n : m);
            }
            return new System.Collections.Generic.List<SecurityData>();
        }

        /// <summary>
        /// 切换证券换了com证券
        /// </summary>
        /// <param name="securityList"></param>
        public void ReplaceSecurityList<T>(int offset, params T[] securityList)
            where T : IExchange, ISecurity
        {
        

            //移除已在其中的
            this.securityList.RemoveAll(
                delegate(SecurityData d)
                {
                    // Any existing entry matching any given item by both exchange and ID is
                    // removed first, so no security ends up listed twice.
                    return System.Array.Exists<T>(securityList, delegate(T item)
                    {
                        return item.SecurityExchange.Equals(d.SecurityExchange) && item.SecurityID.Equals(d.SecurityID);
                    });
                }
            );

            //替换
            this.securityList.InsertRange(
                offset,
                System.Array.ConvertAll<T, SecurityData>(
                securityList,
                delegate(T item)
                {
                    // Insertion happens after the removal above, so offset counts positions in the
                    // shortened list: [A,B,C,D] with offset 0 and item C becomes [C,A,B,D]; an
                    // offset beyond the shortened Count makes InsertRange throw.
                    return new SecurityData(item.SecurityExchange, item.SecurityID);
                }
                ));
        }

		public StockData this[byte securityExchange]
		{
			get
			{
				// SHA and SZA return the shared stores; any other code returns a new StockData on
				// each call, so nothing written to it is kept between calls.
				switch (securityExchange)
				{
					case Const.ExchangeOfSHA: return sh;
                    case Const.ExchangeOfSZA: return sz;
					default: return new StockData(Const.ExchangeOfUnknown, this);
				}
			}
		}

		public byte SecurityExchange
		{
			get
			{
				return current.SecurityExchange;
			}
        }

        public string SecurityID
        {
            get
            {
                return current.SecurityID;
            }
        }

        /// <summary>
        /// 标识是否登陆
        /// </summary>
        public bool IsAutLogin
        {
            get
            {
                return isautlogin;
            }
            set
            {
                isautlogin = value;
            }
        }

        /// <summary>
        /// 标识是够下载分钟线
        /// 目前是切换分类时直接下载分钟线，防止闪烁问题
        /// </summary>
        public bool DownLoadKlineFlag
        {
            get
            {
                return downLoadKlineFlag;
            }
            set
            {
                downLoadKlineFlag = value;
            }
        }

        /// <summary>
        /// 标识是否复权，use in ReloadUIDate
        /// </summary>
        public BonusType BonusType
        { 
            get
            {
                return bonusType;
            }
            set
            {
                bonusType = value;
            }
        }

        /// <summary>
        /// 标识是否复权,为true 则需要复权。use in ReloadUIDate
        /// </summary>
        public bool IsPointingBonus
        {
            get
            {
                return isPointingBonus;
            }
            set
            {
                isPointingBonus = value;
            }
        }

        /// <summary>
        /// 标识板块注释，use in F5FirstToolPlate
        /// </summary>
        public string PlateText
        {
            get
            {
                return plateText;
            }
            set
            {
                plateText = value;
            }
        }

	    /// <summary>
	    /// 设置 是否设置了排序
	    /// </summary>
        public bool SortFlag
        {
            set
            {
                sortFlag = value;
            }
            get
            {
                return sortFlag;
            }
        }

	    /// <summary>
	    /// 设置 是否使画图线程创建成功
	    /// </summary>
        public bool DownLoadKlineFinishFlag
        {
            set
            {
                downLoadKlineFinishFlag = value;
            }
            get
            {
                return downLoadKlineFinishFlag;
            }
        }


        public void ChangedCategory(
            byte securityExchange,
            CategoryType type,
            object value,
            ZLibOutputDelegate zlib)
        {
            // The category call is the left operand and so always runs; a change of exchange alone
            // also counts as a change.
            bool changedCategory = category.ChangedCategory(
                type, value) || !this.SecurityExchange.Equals(securityExchange);

            //切换分类如为新三板强制切换分类
            if (value is InstrumentType && ((InstrumentType)value == InstrumentType.CNAEquity || (InstrumentType)value == InstrumentType.CNIndex) && this.allExchange)
            {
                // While the previous rebuild covered all exchanges, CNAEquity and CNIndex requests
                // rebuild every time even if the category reports no change.
                changedCategory = true;
            }

            // An empty list is rebuilt even when nothing changed, but then CategoryChanged is not
            // raised below.
            if (changedCategory || securityList.Count == 0)
            {
                // Set before the switch so it describes this rebuild; a type matched by no case
                // leaves the list empty.
                allExchange = (securityExchange == Const.ExchangeOfUnknown);
                securityList.Clear();
                switch (type)
                {
                    case CategoryType.All:
                        foreach (byte exchange in Const.Exchanges)
                        {
                            securityList.AddRange(
                                this[exchange].StaticInfoList.FindSecurityList(
                                delegate(SecurityStaticInfo staticInfo)
                                {
                                    return true;
                                }
                            ));
                        }
                        break;
                    case CategoryType.Instrument:
                        // For Instrument, value must hold a boxed InstrumentType or the casts
                        // below throw; the unknown exchange means searching every exchange.
                        if (securityExchange == Const.ExchangeOfUnknown)
                        {
                            if ((InstrumentType)value == InstrumentType.CNAEquity)
                            {
                                //加入430
                                securityList.AddRange(
                                this[Const.ExchangeOfSZA].StaticInfoList.FindSecurityList(
                                delegate(SecurityStaticInfo staticInfo)
                                {
                                    // For CNAEquity, the SZA CNGrowingEquity entries and then the
                                    // GEM entries come ahead of the CNAEquity entries of each
                                    // exchange.
                                    return staticInfo.InstrumentType == InstrumentType.CNGrowingEquity;
                                }
                                ));
                                //加入创业板
                                securityList.AddRange(
                                this[Const.ExchangeOfSZA].StaticInfoList.FindSecurityList(
                                delegate(SecurityStaticInfo staticInfo)
                                {
                                    return staticInfo.InstrumentType == InstrumentType.GEM;
                                }
                                ));
                            }
                            foreach (byte exchange in Const.Exchanges)
                            {
                                securityList.AddRange(
                                    this[exchange].StaticInfoList.FindSecurityList(
                                    delegate(SecurityStaticInfo staticInfo)
                                    {
                                        return staticInfo.InstrumentType == (InstrumentType)value;
                                    }
                                ));
                            }
                        }
                        else
                        {
                            // The same two groups are prepended only when the requested exchange
                            // is SZA.
                            if ((InstrumentType)value == InstrumentType.CNAEquity && securityExchange == Const.ExchangeOfSZA)
                            {
                                //加入430
                                securityList.AddRange(
                                this[securityExchange].StaticInfoList.FindSecurityList(
                                delegate(SecurityStaticInfo staticInfo)
                                {
                                    return staticInfo.InstrumentType == InstrumentType.CNGrowingEquity;
                                }
                                ));
                                //加入创业板
                                securityList.AddRange(
                                this[securityExchange].StaticInfoList.FindSecurityList(
                                delegate(SecurityStaticInfo staticInfo)
                                {
                                    return staticInfo.InstrumentType == InstrumentType.GEM;
                                }
                                ));
                            }
                            securityList.AddRange(
                                   this[securityExchange].StaticInfoList.FindSecurityList(
                                   delegate(SecurityStaticInfo staticInfo)
                                   {
                                       return staticInfo.InstrumentType == (InstrumentType)value;
                                   }
                               ));

                            //加入指数要求 增加主要指数
                            if ((InstrumentType)value == InstrumentType.CNIndex && securityExchange == Const.ExchangeOfSHA)
                            {
                                // specialSCS is static, so the seven fixed SHA index codes are
                                // built once and shared by every instance.
                                if (null == specialSCS)
                                {
                                    specialSCS = new System.Collections.Generic.List<SecurityData>();
                                    specialSCS.Add(new SecurityData(Const.ExchangeOfSHA, "000001"));			//上证指数
                                    specialSCS.Add(new SecurityData(Const.ExchangeOfSHA, "000009"));			//上证380
                                    specialSCS.Add(new SecurityData(Const.ExchangeOfSHA, "000010"));			//上证180
                                    specialSCS.Add(new SecurityData(Const.ExchangeOfSHA, "000016"));		    //上证50
                                    specialSCS.Add(new SecurityData(Const.ExchangeOfSHA, "000011"));          //上证α
                                    specialSCS.Add(new SecurityData(Const.ExchangeOfSHA, "000012"));		    //上证国债
                                    specialSCS.Add(new SecurityData(Const.ExchangeOfSHA, "000013"));		    //上证企债
                                }
                                 
                                //删除相同
                                securityList.RemoveAll(delegate(SecurityData m)
                                {
                                    // Matching entries are removed before the insert so each of
                                    // the seven appears once, at the front, in the order listed
                                    // above.
                                    return specialSCS.Exists(delegate(SecurityData n)
                                    {
                                        return m.Equals(n.SecurityExchange, n.SecurityID);
                                    });
                                });
                                
                                //加入特殊
                                securityList.InsertRange(0, specialSCS);
                                                                                   
                            }

                            //中证指数
                            if ((InstrumentType)value == InstrumentType.ZZIndex && securityExchange == Const.ExchangeOfSHA)
                            {
                                securityList.AddRange(
                                this[securityExchange].StaticInfoList.FindSecurityList(
                                delegate(SecurityStaticInfo staticInfo)
                                {
                                    // The conversion runs before the type test, so every SHA ID
                                    // must parse as an integer; e.g. "000905" gives 905, inside
                                    // 901 to 990, so that CNIndex entry is added after any ZZIndex
                                    // entries found above.
                                    int id = System.Convert.ToInt32(staticInfo.SecurityID);
                                    return staticInfo.InstrumentType == InstrumentType.CNIndex &&
                                    (staticInfo.SecurityID == "000300" || (id > 900 && id <= 990));
                                }
                                ));
                            }
                        }
                        break;
                    case CategoryType.Define:
                        // value is unboxed as int here; group 0 adds nothing.
                        if ((int)value != 0)
                        {
                            //此处加入自选股类型的拷贝
                            securityList.AddRange(UserDefinedStockGroup.FindStocksByID((int)value));
                        }
                        break;
                    // value must be an IEnumerable<SecurityData>; any other non-null object makes
                    // the as cast give null, which AddRange rejects.
                    case CategoryType.Pick:
                        // A null value leaves the list empty.
                        if (value != null)
                            securityList.AddRange(value as System.Collections.Generic.IEnumerable<SecurityData>);
                        break;
                    case CategoryType.StockGroup:
                        // Every mapping item whose GroupIDs contain value is taken in mapping
                        // order; an item listing the same group twice is added twice.
                        StockGroupMapping mapping = KLineDataManager.ReadStockGroupMapping(zlib);
                        System.Collections.Generic.IList<StockGroupMappingItem> items = mapping.Items;
                        System.Collections.Generic.List<SecurityData> selected = new System.Collections.Generic.List<SecurityData>();
                        foreach (StockGroupMappingItem item in items)
                        {
                            foreach (int groupID in item.GroupIDs)
                            {
                                if (groupID == (int)value)
                                {
                                    selected.Add(new SecurityData(item.SecurityExchange, item.SecurityID));
                                }
                            }
                        }
                        this.securityList.AddRange(selected);
                        break;
                }

                // A non-empty list that lacks the current security moves the selection to its
                // first entry; since that entry is listed, SetCurrent does not re-enter this
                // method, and it does nothing if the ID is not in static info. An empty list
                // leaves current unchanged.
                if (securityList.Count > 0 && !securityList.Exists(
                    delegate(SecurityData sd)
                    {
                        return sd.SecurityExchange == this.SecurityExchange && sd.SecurityID == this.SecurityID;
                    }
                    ))
                {
                    this.SetCurrent(securityList[0].SecurityExchange, securityList[0].SecurityID);
                }

                // Raised after the list and the selection are final, so handlers see the new
                // state.
                if (changedCategory && CategoryChanged != null)
                {
                    CategoryChanged(this, System.EventArgs.Empty);
                }
            }
        }

        public bool AllExchange
        {
            get
            {
                return allExchange;
            }
        }

        public Category Category
        {
            get
            {
                return category;
            }
        }

        public FloatShare PublicFloatShare
        {
            get
            {
                return publicFloatShare;
            }
            set
            {
                publicFloatShare = value;
            }
        }

        public IStockCalc Calc
        {
            get
            {
                return stockCalc;
            }
        }

        public StockData SED
        {
            get
            {
                // With an unknown current exchange this gives a new object on every access.
                return this[SecurityExchange];
            }
        }

        public void SetCurrent(byte securityExchange, string securityID)
        {
            //当前分类的股
            //如果不为空
            //首先判断此证券是否在stockInfo
            //否则将此证券放到分类里面然后更新historyObject

            if (this[securityExchange].StaticInfoList.IndexOf(securityID) >= 0)//如果此证券在stockInfo里面存在则改变
            {
                //首先判断此证券是否在当前分类存在
                bool exists = securityList.Exists(delegate(SecurityData securityData)
                    {
                        return securityData.Equals(securityExchange, securityID);
                    });
                if (!exists)
                {
                    // The rebuild can itself move current to the list's first entry and raise
                    // SecurityChanged before the requested security is applied below.
                    this.ChangedCategory(Const.ExchangeOfUnknown, CategoryType.All, null, null);
                }
                //如果与当前证券不相同则改变
                if (!current.Equals(securityExchange, securityID))
                {
                    //保存之前证券
                    SecurityData pre = new SecurityData(current.SecurityExchange, current.SecurityID);
                    //设置当前证券
                    current.SecurityExchange = securityExchange;
                    current.SecurityID = securityID;
                    //拷贝tick,清空等一些个业务相关数据，因为切换了证券
                    ResetBusinessData(securityExchange, securityID, pre);

                    if (SecurityChanged != null && current != null)
                    {
                        SecurityChanged(this, new JEventArgs<SecurityData>(current));
                    }
                }
            }
        }

        public void Next(int offset)
        {
            //加入当前证券
            if (offset != 0)
            {
                //如果当前securityList没有两支以上的股票只有一支股票则重新加载分类
                if (!(securityList.Count > 1))
                {
                    // Saved before the rebuild, which can move current to the first entry;
                    // SetCurrent then restores it.
                    byte securityExchange = current.SecurityExchange;
                    string securityID = current.SecurityID;
                    this.ChangedCategory(Const.ExchangeOfUnknown, CategoryType.All, null, null);
                    this.SetCurrent(securityExchange, securityID);
                }
                //如果当前securityList大与1支股票
                if (securityList.Count > 1)
                {
                    //首先查找当前证券所在分类中的位置
                    int idx = securityList.FindIndex(delegate(SecurityData securityData)
                    {
                        return current.Equals(securityData.SecurityExchange, securityData.SecurityID);
                    });
                    //调整位移
                    idx += offset;
                    // Wraps within the list: Count 5, index 4, offset 1 gives 5, then 0; index 0,
                    // offset -1 gives -1, then 4; offset 12 from 1 gives 13, then 3.
                    if (idx < 0)
                    {
                        idx += securityList.Count;
                    }
                    while (idx >= securityList.Count)
                    {
                        idx %= securityList.Count;
                    }
                    //如果调整到首尾则调整其为首或者尾
                    if (idx < 0)
                    {
                        // Reached when offset is below -Count: index 0 with offset -7 and Count 5
                        // gives -2 after one wrap, clamped here to the first entry.
                        idx = 0;
                    }
                    else if (idx >= securityList.Count)
                    {
                        idx = securityList.Count - 1;
                    }
                    //如果没有越界
                    if (idx >= 0 && idx < securityList.Count)
                    {
                        //将界面变换也发生
                        //将下n支股票的历史数据都加载了，这样子当用户热键或快捷键切换的时候，分两种情况：1、切换市场(沪市切深市)这样子先从当前市场将要查看的证券列表保存下来，然后再返回 2、在当前选择的市场中切换证券的字段则在本地相同市场中切换。
                        System.Collections.Generic.List<SecurityData> sl = NextSecurityList(System.Math.Abs(offset));
                        foreach (SecurityData sd in sl)
                        {
                            // Each prefetched entry uses current as pre, so it inherits the
                            // current period; the data lands in SED, the store of current's
                            // exchange.
                            ResetBusinessData(sd.SecurityExchange, sd.SecurityID, current);
                        }

                        // SetCurrent resets the target's data again and raises SecurityChanged if
                        // the target differs from current.
                        this.SetCurrent(securityList[idx].SecurityExchange, securityList[idx].SecurityID);
                    }
                }
            }
        }

        /// <summary>
        /// 下n支股票
        /// </summary>
        /// <param name="n"></param>
        /// <returns></returns>
        public System.Collections.Generic.List<SecurityData> NextSecurityList(int n)
        {
            // Starts at current inclusive; an unlisted current gives -1 and so an empty list.
            int idx = securityList.FindIndex(delegate(SecurityData securityData)
            {
                return current.Equals(securityData.SecurityExchange, securityData.SecurityID);
            });
            return NextSecurityList(idx, n);
        }

        /// <summary>
        /// 跳转到第一支股票
        /// </summary>
        public void MoveFirst()
        {
            // An empty list leaves the selection unchanged.
            if (securityList.Count > 0)
            {
                SecurityData securityData = securityList[0];
                SetCurrent(securityData.SecurityExchange, securityData.SecurityID);
            }
        }

        /// <summary>
        /// 查找某一支股票所在的实际位置
        /// </summary>
        /// <param name="sd"></param>
        /// <returns></returns>
        public int FindSecurityDataPosition(SecurityData sd)
        {
            // Returns -1 when the security is not listed.
            return securityList.FindIndex(
                delegate(SecurityData securityData)
                {
                    return sd.Equals(securityData.SecurityExchange, securityData.SecurityID);
                }
                );
        }

        /// <summary>
        /// Writes into SED, the store of the current exchange at call time, which differs from
        /// securityExchange when called from Next for another exchange.
        /// </summary>
        private void ResetBusinessData(byte securityExchange, string securityID, SecurityData pre)
        {
            //分钟数据
            this.SED.MinuteDataList.Remove(new SecurityData(securityExchange, securityID));

            //清空历史数据
            this.SED.ClearHistoryData();

            //K线数据的获取
            KData kData = new KData(this);
            kData.SecurityExchange = securityExchange;
            kData.SecurityID = securityID;
            //K数据周期设置为上一证券的周期
            if (pre != null)
            {
                // The new KData takes the period of pre's KData, so a newly selected security
                // opens in the period of the one left.
                kData.Periods = this[pre.SecurityExchange].KDataList[pre].Periods;
            }
            this.SED.KDataList.Add(kData);

            //下载交易明细
            Transaction _trans = new Transaction();
            // New transaction, order-detail and cancel-detail objects replace the previous ones in
            // SED, each bound to this security.
            _trans.SecurityExchange = securityExchange;
            _trans.SecurityID = securityID;
            this.SED.Transaction = _trans;

            //下载逐笔委托
            PriceDetail _pd = new PriceDetail();
            _pd.SecurityExchange = securityExchange;
            _pd.SecurityID = securityID;
            this.SED.PriceDetail = _pd;

            //下载分时撤单
            MarketCancelDetail _mcd = new MarketCancelDetail();
            _mcd.SecurityExchange = securityExchange;
            _mcd.SecurityID = securityID;
            this.SED.MarketCancelDetail = _mcd;
        }

        public NewsMineList LoadedNewsMineK
        {
            get
            {
                return loadedNewsMineK;
            }
            set
            {
                loadedNewsMineK = value;
            }
        }

        public NewsMineList LoadedNewsMineM
        {
            get
            {
                return loadedNewsMineM;
            }
            set
            {
                loadedNewsMineM = value;
            }
        }

        public HotGroupData HotGroupData
        {
            get
            {
                // Keyed by the current exchange, so the value read or written follows the
                // selection at the time of access.
                return hotGroup[this.SecurityExchange];
            }
            set
            {
                hotGroup[this.SecurityExchange] = value;
            }
        }

        public System.Collections.Generic.IList<SecurityData> DefineSecurityData
        {
            get
            {
                return defineSecurityData;
            }
            set
            {
                defineSecurityData = value;
            }
        }

        /// <summary>
        /// Filled lazily by ChangedCategory on the first CNIndex request for SHA and reused
        /// afterwards.
        /// </summary>
        static System.Collections.Generic.List<SecurityData> specialSCS = null; //特殊指数
    }
}
