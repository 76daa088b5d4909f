namespace ExcelMailer.My.Resources {

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::Microsoft.VisualBasic.HideModuleNameAttribute()]
    [global::Microsoft.VisualBasic.CompilerServices.StandardModuleAttribute()]
    internal sealed class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ExcelMailer.Resources", typeof(Resources).Assembly);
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

        internal static System.Drawing.Bitmap BaBianXing {
            get {
                object obj = ResourceManager.GetObject("BaBianXing", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BackBlack {
            get {
                object obj = ResourceManager.GetObject("BackBlack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BackBlue {
            get {
                object obj = ResourceManager.GetObject("BackBlue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BackGreen {
            get {
                object obj = ResourceManager.GetObject("BackGreen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BackOrange {
            get {
                object obj = ResourceManager.GetObject("BackOrange", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BackPurple {
            get {
                object obj = ResourceManager.GetObject("BackPurple", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BackRed {
            get {
                object obj = ResourceManager.GetObject("BackRed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BackWhite {
            get {
                object obj = ResourceManager.GetObject("BackWhite", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BoXing {
            get {
                object obj = ResourceManager.GetObject("BoXing", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DaoTiXing {
            get {
                object obj = ResourceManager.GetObject("DaoTiXing", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Duowendang {
            get {
                object obj = ResourceManager.GetObject("Duowendang", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string EmailRibbon {
            get {
                return ResourceManager.GetString("EmailRibbon", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap ForeBlack {
            get {
                object obj = ResourceManager.GetObject("ForeBlack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ForeBlue {
            get {
                object obj = ResourceManager.GetObject("ForeBlue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ForeGreen {
            get {
                object obj = ResourceManager.GetObject("ForeGreen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ForeOrange {
            get {
                object obj = ResourceManager.GetObject("ForeOrange", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ForePurple {
            get {
                object obj = ResourceManager.GetObject("ForePurple", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ForeRed {
            get {
                object obj = ResourceManager.GetObject("ForeRed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ForeWhite {
            get {
                object obj = ResourceManager.GetObject("ForeWhite", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap HengJuanXing {
            get {
                object obj = ResourceManager.GetObject("HengJuanXing", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Huise {
            get {
                object obj = ResourceManager.GetObject("Huise", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LengTai {
            get {
                object obj = ResourceManager.GetObject("LengTai", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LiuBianXing {
            get {
                object obj = ResourceManager.GetObject("LiuBianXing", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap QueJiao {
            get {
                object obj = ResourceManager.GetObject("QueJiao", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ShiZi {
            get {
                object obj = ResourceManager.GetObject("ShiZi", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ShuangBoXing {
            get {
                object obj = ResourceManager.GetObject("ShuangBoXing", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ShuJuanXing {
            get {
                object obj = ResourceManager.GetObject("ShuJuanXing", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap WuBianXing {
            get {
                object obj = ResourceManager.GetObject("WuBianXing", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap YuamZhu {
            get {
                object obj = ResourceManager.GetObject("YuamZhu", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ZhongZhi {
            get {
                object obj = ResourceManager.GetObject("ZhongZhi", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ziliaoka {
            get {
                object obj = ResourceManager.GetObject("Ziliaoka", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ziliaoka1 {
            get {
                object obj = ResourceManager.GetObject("Ziliaoka1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
