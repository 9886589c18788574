namespace BRITEZA.XTrend.Data
{
/// <summary>
/// Values run 0 to 7 in order; each value is fixed by its number, not by its name.
/// </summary>
public enum NewsType
{
    GG = 0,
    XW = 1,
    YB = 2,
    YC = 3,
    XGYB = 4,
    JRTS = 5,
    YZBW = 6,
    HGSJ = 7,
}
}
