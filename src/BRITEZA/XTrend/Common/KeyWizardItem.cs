namespace BRITEZA.XTrend.Common
{
    /// <summary>
    /// 键盘精灵的一个条目。Exchange 为 1、2 时是该交易所的证券（ID 为代码），254 为指标
    /// （ID 为指标类型全名），255 为命令（ID 为命令代码）；Name 是列表中显示的名称。
    /// </summary>
    public class KeyWizardItem
    {
        public const byte ExchangeOfGuide = 254;
        public const byte ExchangeOfCommand = 255;

        private byte exchange;
        private string id;
        private string name;

        public KeyWizardItem(byte exchange, string id, string name)
        {
            this.exchange = exchange;
            this.id = id;
            this.name = name;
        }

        public byte Exchange
        {
            get { return exchange; }
        }

        public string ID
        {
            get { return id; }
        }

        public string Name
        {
            get { return name; }
        }
    }
}
