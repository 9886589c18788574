namespace BRITEZA.XTrend.Common
{
    /// <summary>
    /// 事件主题名（供 EventSubscription 特性使用的常量）
    /// </summary>
    public static class EventTopicNames
    {
        /// <summary>
        /// 视图创建后初始化；参数 JEventArgs&lt;Target&gt;，各视图只响应 ID 为自己类型全名的目标
        /// </summary>
        public const string InitView = "topic://BRITEZA.RENRILIN.Client/InitView";
    }
}
