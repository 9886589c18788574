namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// ZLib的输出代理
    /// </summary>
    /// <param name="source">数据转换后要被压缩的数据</param>
    /// <returns>压缩后的数据</returns>
    public delegate byte[] ZLibOutputDelegate(byte[] source);
}
