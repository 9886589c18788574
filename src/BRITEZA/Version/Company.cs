namespace BRITEZA.Version
{
    /// <summary>
    /// 产品所属公司（投诉等提交给服务器的公司号取其名称）
    /// </summary>
    public enum Company
    {
        XTrend
    }
}
