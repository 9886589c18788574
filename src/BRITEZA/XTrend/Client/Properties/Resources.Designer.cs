namespace BRITEZA.XTrend.Client.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BRITEZA.XTrend.Client.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static global::System.Drawing.Bitmap _1 {
            get {
                object obj = ResourceManager.GetObject("_1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap A_li_01 {
            get {
                object obj = ResourceManager.GetObject("A_li_01", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap A_li_02 {
            get {
                object obj = ResourceManager.GetObject("A_li_02", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap A_li_03 {
            get {
                object obj = ResourceManager.GetObject("A_li_03", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap A_li_04 {
            get {
                object obj = ResourceManager.GetObject("A_li_04", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap A_li_05 {
            get {
                object obj = ResourceManager.GetObject("A_li_05", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap A_li_06 {
            get {
                object obj = ResourceManager.GetObject("A_li_06", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap account {
            get {
                object obj = ResourceManager.GetObject("account", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap advHome {
            get {
                object obj = ResourceManager.GetObject("advHome", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap APS {
            get {
                object obj = ResourceManager.GetObject("APS", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap APSAbout {
            get {
                object obj = ResourceManager.GetObject("APSAbout", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap APSlogin {
            get {
                object obj = ResourceManager.GetObject("APSlogin", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap APSPlash {
            get {
                object obj = ResourceManager.GetObject("APSPlash", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap bg_01 {
            get {
                object obj = ResourceManager.GetObject("bg_01", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap bg_02 {
            get {
                object obj = ResourceManager.GetObject("bg_02", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap bleft {
            get {
                object obj = ResourceManager.GetObject("bleft", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon renrilin {
            get {
                object obj = ResourceManager.GetObject("renrilin", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap dbybiao {
            get {
                object obj = ResourceManager.GetObject("dbybiao", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap dbyflash {
            get {
                object obj = ResourceManager.GetObject("dbyflash", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon DJ {
            get {
                object obj = ResourceManager.GetObject("DJ", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon djcico {
            get {
                object obj = ResourceManager.GetObject("djcico", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap djcspla {
            get {
                object obj = ResourceManager.GetObject("djcspla", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DJC关于 {
            get {
                object obj = ResourceManager.GetObject("DJC关于", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DJC登陆 {
            get {
                object obj = ResourceManager.GetObject("DJC登陆", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DJC自动升级 {
            get {
                object obj = ResourceManager.GetObject("DJC自动升级", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DJlogo {
            get {
                object obj = ResourceManager.GetObject("DJlogo", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DJ关于 {
            get {
                object obj = ResourceManager.GetObject("DJ关于", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DJ登陆 {
            get {
                object obj = ResourceManager.GetObject("DJ登陆", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DJ自动升级 {
            get {
                object obj = ResourceManager.GetObject("DJ自动升级", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap flash {
            get {
                object obj = ResourceManager.GetObject("flash", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon freeico {
            get {
                object obj = ResourceManager.GetObject("freeico", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap index_bg {
            get {
                object obj = ResourceManager.GetObject("index_bg", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap jlcj {
            get {
                object obj = ResourceManager.GetObject("jlcj", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap jtld {
            get {
                object obj = ResourceManager.GetObject("jtld", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap login {
            get {
                object obj = ResourceManager.GetObject("login", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap login01 {
            get {
                object obj = ResourceManager.GetObject("login01", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap login02 {
            get {
                object obj = ResourceManager.GetObject("login02", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap login03 {
            get {
                object obj = ResourceManager.GetObject("login03", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap login04 {
            get {
                object obj = ResourceManager.GetObject("login04", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap logo {
            get {
                object obj = ResourceManager.GetObject("logo", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon mainico {
            get {
                object obj = ResourceManager.GetObject("mainico", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap offline {
            get {
                object obj = ResourceManager.GetObject("offline", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap online {
            get {
                object obj = ResourceManager.GetObject("online", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap pso快赢大 {
            get {
                object obj = ResourceManager.GetObject("pso快赢大", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap pso快赢小 {
            get {
                object obj = ResourceManager.GetObject("pso快赢小", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap PSO快赢机构版logo {
            get {
                object obj = ResourceManager.GetObject("PSO快赢机构版logo", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap PSO快赢标准版logo {
            get {
                object obj = ResourceManager.GetObject("PSO快赢标准版logo", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap PSO行情 {
            get {
                object obj = ResourceManager.GetObject("PSO行情", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap SHHome {
            get {
                object obj = ResourceManager.GetObject("SHHome", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap SHHQ {
            get {
                object obj = ResourceManager.GetObject("SHHQ", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon SHico {
            get {
                object obj = ResourceManager.GetObject("SHico", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap SHLogo {
            get {
                object obj = ResourceManager.GetObject("SHLogo", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon shwplz {
            get {
                object obj = ResourceManager.GetObject("shwplz", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap shwplzflash {
            get {
                object obj = ResourceManager.GetObject("shwplzflash", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap shwplzlogin {
            get {
                object obj = ResourceManager.GetObject("shwplzlogin", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap SHZX {
            get {
                object obj = ResourceManager.GetObject("SHZX", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap sm {
            get {
                object obj = ResourceManager.GetObject("sm", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap splashf {
            get {
                object obj = ResourceManager.GetObject("splashf", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap stockpool {
            get {
                object obj = ResourceManager.GetObject("stockpool", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap SZDJCADflash {
            get {
                object obj = ResourceManager.GetObject("SZDJCADflash", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap SZDJCAD关于 {
            get {
                object obj = ResourceManager.GetObject("SZDJCAD关于", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap SZDJCAD登陆 {
            get {
                object obj = ResourceManager.GetObject("SZDJCAD登陆", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap SZDJCPEflash {
            get {
                object obj = ResourceManager.GetObject("SZDJCPEflash", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap SZDJCPE关于 {
            get {
                object obj = ResourceManager.GetObject("SZDJCPE关于", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap SZDJCPE登陆 {
            get {
                object obj = ResourceManager.GetObject("SZDJCPE登陆", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap SZDJC自动升级 {
            get {
                object obj = ResourceManager.GetObject("SZDJC自动升级", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap szqwlogin {
            get {
                object obj = ResourceManager.GetObject("szqwlogin", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon szqwmain {
            get {
                object obj = ResourceManager.GetObject("szqwmain", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap szsplash {
            get {
                object obj = ResourceManager.GetObject("szsplash", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap szupdate {
            get {
                object obj = ResourceManager.GetObject("szupdate", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap znjc {
            get {
                object obj = ResourceManager.GetObject("znjc", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap znjcbiao {
            get {
                object obj = ResourceManager.GetObject("znjcbiao", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap znjcbottom {
            get {
                object obj = ResourceManager.GetObject("znjcbottom", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap znjcbottom1 {
            get {
                object obj = ResourceManager.GetObject("znjcbottom1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap znjcflash {
            get {
                object obj = ResourceManager.GetObject("znjcflash", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap znjclogin {
            get {
                object obj = ResourceManager.GetObject("znjclogin", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon znjcmainico {
            get {
                object obj = ResourceManager.GetObject("znjcmainico", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap znjcstarabout {
            get {
                object obj = ResourceManager.GetObject("znjcstarabout", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap znjcstarleft {
            get {
                object obj = ResourceManager.GetObject("znjcstarleft", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap znjcstarlogin {
            get {
                object obj = ResourceManager.GetObject("znjcstarlogin", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap znjcstarsplash {
            get {
                object obj = ResourceManager.GetObject("znjcstarsplash", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap znjcupdate {
            get {
                object obj = ResourceManager.GetObject("znjcupdate", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap 上证 {
            get {
                object obj = ResourceManager.GetObject("上证", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap 关于_快赢经济版 {
            get {
                object obj = ResourceManager.GetObject("关于_快赢经济版", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap 关于_机构_ {
            get {
                object obj = ResourceManager.GetObject("关于_机构_", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap 关于_标准_ {
            get {
                object obj = ResourceManager.GetObject("关于_标准_", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap 北京快赢关于 {
            get {
                object obj = ResourceManager.GetObject("北京快赢关于", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap 升级 {
            get {
                object obj = ResourceManager.GetObject("升级", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap 多空看板 {
            get {
                object obj = ResourceManager.GetObject("多空看板", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap 头 {
            get {
                object obj = ResourceManager.GetObject("头", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon 尾盘猎庄 {
            get {
                object obj = ResourceManager.GetObject("尾盘猎庄", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap 按钮 {
            get {
                object obj = ResourceManager.GetObject("按钮", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap 星财富_关于 {
            get {
                object obj = ResourceManager.GetObject("星财富_关于", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon 机构版logo24_24_2 {
            get {
                object obj = ResourceManager.GetObject("机构版logo24_24_2", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap 标 {
            get {
                object obj = ResourceManager.GetObject("标", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon 标准版logo24_24 {
            get {
                object obj = ResourceManager.GetObject("标准版logo24_24", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap 登录SH {
            get {
                object obj = ResourceManager.GetObject("登录SH", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap 证券之星_标准_ {
            get {
                object obj = ResourceManager.GetObject("证券之星_标准_", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap 证星图标 {
            get {
                object obj = ResourceManager.GetObject("证星图标", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap 闪屏 {
            get {
                object obj = ResourceManager.GetObject("闪屏", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap 首页_03 {
            get {
                object obj = ResourceManager.GetObject("首页_03", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap 首页_05 {
            get {
                object obj = ResourceManager.GetObject("首页_05", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap 首页_08 {
            get {
                object obj = ResourceManager.GetObject("首页_08", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap 首页_09 {
            get {
                object obj = ResourceManager.GetObject("首页_09", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap 首页_091 {
            get {
                object obj = ResourceManager.GetObject("首页_091", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
