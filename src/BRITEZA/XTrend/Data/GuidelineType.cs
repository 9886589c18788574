namespace BRITEZA.XTrend.Data
{
/// <summary>
/// Values run 0 to 0x23 with no gaps; a new style must take a value not already used, or two
/// styles will compare equal. The names after the values are other spellings of the same styles.
/// </summary>
public enum GuideLineType
{
    KCandletick = 0,
    KAmerica = 0x01,
    KTrend = 0x02,
    Volumn = 0x03,
    FlexLine = 0x04,
    DotLine = 0x05,
    Dot = 0x06,
    BoldLine = 0x07,
    LittleBoldLine = 0x08,
    Bar = 0x09,
    BoldBar = 0x0A,
    MiddleBar = 0x0B,
    FillBar = 0x0C,
    HalfFillBar = 0x0D,
    FillYellowBar = 0x0E,
    BorderBar = 0x0F,
    CP1H = 0x10,
    CP2H = 0x11,
    ORG = 0x12,
    BDD = 0x13,
    NGCJ = 0x14,
    CDFT = 0x15,
    Red = 0x16,
    Green = 0x17,
    Hide = 0x18,
    DDZMutiColorLine = 0x19,
    PSODot = 0x1A,
    CPX = 0x1B,
    CPXDash = 0x1C,
    CWBars = 0x1D,
    SYLLine = 0x1E,

    // 图上另有画法、无上面对应值的线型
    Point = 0x1F,
    Dots = 0x20,
    NotDots = 0x21,
    StepDot = 0x22,
    MACD = 0x23,

    // 价格、指标区（KDiagram）用的叫法
    KLine = KCandletick,
    BarKLine = KAmerica,
    Closed = KTrend,
    KLineVol = Volumn,
    Plot = FlexLine,
    DashDot = DotLine,
    Bold = BoldLine,
    Thick = LittleBoldLine,
    VOLSTICK = Bar,
    VOLSTICK2 = BoldBar,
    MIDDLEVOL = MiddleBar,
    STICKLINE = FillBar,
    VOLSTICK3 = HalfFillBar,
    COLORSTICK = FillYellowBar,
    VOLCOLORSTICK = BorderBar,
    ADVCP1H = CP1H,
    ADVCP2H = CP2H,
    ADVORGANKLINE = ORG,
    DDZ = DDZMutiColorLine,
    PSO = PSODot,
    ADVCPX = CPX,
    CW = CWBars,

    // 分时区（MDiagram）用的叫法
    FlexLine201204 = BoldLine,
    FlexLine2 = LittleBoldLine,
    MultiBars = Bar,
    HollowBar = BorderBar,
    MultiBarsXQH = FillBar,
    VLine = MiddleBar,

    // 小图（SimpleKK）用的叫法
    GLTK_LINE = FlexLine,
    GLTK_STICK = Bar,

    // 指标线型选择（LineTypeControl）用的叫法
    Line = FlexLine,
    Column = Bar,
    Volume = Volumn,
    MidColumn = MiddleBar,
    Candle = KCandletick,
    American = KAmerica,
    BandTop = BDD,
    OversoldRebound = CDFT,
    BullAttack = NGCJ,
    TradeOne = CP1H,
    TradeTwo = CP2H,
    InstitutionK = ORG
}
}
