namespace BRITEZA.XTrend.Common
{
    /// <summary>
    /// 强类型的复制
    /// </summary>
    public interface IClone<T>
    {
        T Clone();
    }
}
