namespace Localization {
    /// <summary>
    ///    Strongly-typed string resources.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class UiText {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UiText() {
        }
        
        /// <summary>
        ///    Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager(global::App.Localization.StringTable.DecodeText118(), typeof(UiText).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string LocalText01 {
            get {
                return ResourceManager.GetString(global::App.Localization.StringTable.DecodeText117(), resourceCulture);
            }
        }
        
        internal static string LocalText02 {
            get {
                return ResourceManager.GetString(global::App.Localization.StringTable.DecodeText116(), resourceCulture);
            }
        }
        
        internal static string LocalText03 {
            get {
                return ResourceManager.GetString(global::App.Localization.StringTable.DecodeText115(), resourceCulture);
            }
        }
        
        internal static string LocalText04 {
            get {
                return ResourceManager.GetString(global::App.Localization.StringTable.DecodeText114(), resourceCulture);
            }
        }
        
        internal static string LocalText05 {
            get {
                return ResourceManager.GetString(global::App.Localization.StringTable.DecodeText113(), resourceCulture);
            }
        }
        
        internal static string LocalText06 {
            get {
                return ResourceManager.GetString(global::App.Localization.StringTable.DecodeText112(), resourceCulture);
            }
        }
        
        internal static string LocalText07 {
            get {
                return ResourceManager.GetString(global::App.Localization.StringTable.DecodeText111(), resourceCulture);
            }
        }
        
        internal static string LocalText08 {
            get {
                return ResourceManager.GetString(global::App.Localization.StringTable.DecodeText110(), resourceCulture);
            }
        }
        
        internal static string LocalText09 {
            get {
                return ResourceManager.GetString(global::App.Localization.StringTable.DecodeText109(), resourceCulture);
            }
        }
        
        internal static string LocalText10 {
            get {
                return ResourceManager.GetString(global::App.Localization.StringTable.DecodeText108(), resourceCulture);
            }
        }
        
        internal static string LocalText11 {
            get {
                return ResourceManager.GetString(global::App.Localization.StringTable.DecodeText107(), resourceCulture);
            }
        }
        
        internal static string LocalText12 {
            get {
                return ResourceManager.GetString(global::App.Localization.StringTable.DecodeText106(), resourceCulture);
            }
        }
        
        internal static string LocalText13 {
            get {
                return ResourceManager.GetString(global::App.Localization.StringTable.DecodeText105(), resourceCulture);
            }
        }
        
        internal static string LocalText14 {
            get {
                return ResourceManager.GetString(global::App.Localization.StringTable.DecodeText104(), resourceCulture);
            }
        }
        
        internal static string LocalText15 {
            get {
                return ResourceManager.GetString(global::App.Localization.StringTable.DecodeText103(), resourceCulture);
            }
        }
        
        internal static string LocalText16 {
            get {
                return ResourceManager.GetString(global::App.Localization.StringTable.DecodeText102(), resourceCulture);
            }
        }
        
        internal static string LocalText17 {
            get {
                return ResourceManager.GetString(global::App.Localization.StringTable.DecodeText101(), resourceCulture);
            }
        }
        
        internal static string LocalText18 {
            get {
                return ResourceManager.GetString(global::App.Localization.StringTable.DecodeText100(), resourceCulture);
            }
        }
        
        internal static string LocalText19 {
            get {
                return ResourceManager.GetString(global::App.Localization.StringTable.DecodeText099(), resourceCulture);
            }
        }
        
        internal static string LocalText20 {
            get {
                return ResourceManager.GetString(global::App.Localization.StringTable.DecodeText098(), resourceCulture);
            }
        }
        
        internal static string LocalText21 {
            get {
                return ResourceManager.GetString(global::App.Localization.StringTable.DecodeText097(), resourceCulture);
            }
        }
        
        internal static string LocalText22 {
            get {
                return ResourceManager.GetString(global::App.Localization.StringTable.DecodeText096(), resourceCulture);
            }
        }
        
        internal static string LocalText23 {
            get {
                return ResourceManager.GetString(global::App.Localization.StringTable.DecodeText095(), resourceCulture);
            }
        }
        
        internal static string LocalText24 {
            get {
                return ResourceManager.GetString(global::App.Localization.StringTable.DecodeText094(), resourceCulture);
            }
        }
        
        internal static string LocalText25 {
            get {
                return ResourceManager.GetString(global::App.Localization.StringTable.DecodeText093(), resourceCulture);
            }
        }
        
        internal static string LocalText26 {
            get {
                return ResourceManager.GetString(global::App.Localization.StringTable.DecodeText092(), resourceCulture);
            }
        }
        
        internal static string LocalText27 {
            get {
                return ResourceManager.GetString(global::App.Localization.StringTable.DecodeText091(), resourceCulture);
            }
        }
        
        internal static string LocalText28 {
            get {
                return ResourceManager.GetString(global::App.Localization.StringTable.DecodeText090(), resourceCulture);
            }
        }
        
        internal static string LocalText29 {
            get {
                return ResourceManager.GetString(global::App.Localization.StringTable.DecodeText089(), resourceCulture);
            }
        }
        
        internal static string LocalText30 {
            get {
                return ResourceManager.GetString(global::App.Localization.StringTable.DecodeText088(), resourceCulture);
            }
        }
        
        internal static string LocalText31 {
            get {
                return ResourceManager.GetString(global::App.Localization.StringTable.DecodeText087(), resourceCulture);
            }
        }
        
        internal static string LocalText32 {
            get {
                return ResourceManager.GetString(global::App.Localization.StringTable.DecodeText086(), resourceCulture);
            }
        }
        
        internal static string LocalText33 {
            get {
                return ResourceManager.GetString(global::App.Localization.StringTable.DecodeText085(), resourceCulture);
            }
        }
        
        internal static string LocalText34 {
            get {
                return ResourceManager.GetString(global::App.Localization.StringTable.DecodeText084(), resourceCulture);
            }
        }
        
        internal static string LocalText35 {
            get {
                return ResourceManager.GetString(global::App.Localization.StringTable.DecodeText083(), resourceCulture);
            }
        }
        
        internal static string LocalText36 {
            get {
                return ResourceManager.GetString(global::App.Localization.StringTable.DecodeText082(), resourceCulture);
            }
        }
        
        internal static string LocalText37 {
            get {
                return ResourceManager.GetString(global::App.Localization.StringTable.DecodeText081(), resourceCulture);
            }
        }
        
        internal static string LocalText38 {
            get {
                return ResourceManager.GetString(global::App.Localization.StringTable.DecodeText080(), resourceCulture);
            }
        }
        
        internal static string LocalText39 {
            get {
                return ResourceManager.GetString(global::App.Localization.StringTable.DecodeText079(), resourceCulture);
            }
        }
        
        internal static string LocalText40 {
            get {
                return ResourceManager.GetString(global::App.Localization.StringTable.DecodeText078(), resourceCulture);
            }
        }
        
        internal static string LocalText41 {
            get {
                return ResourceManager.GetString(global::App.Localization.StringTable.DecodeText077(), resourceCulture);
            }
        }
        
        internal static string LocalText42 {
            get {
                return ResourceManager.GetString(global::App.Localization.StringTable.DecodeText076(), resourceCulture);
            }
        }
        
        internal static string LocalText43 {
            get {
                return ResourceManager.GetString(global::App.Localization.StringTable.DecodeText075(), resourceCulture);
            }
        }
        
        internal static string LocalText44 {
            get {
                return ResourceManager.GetString(global::App.Localization.StringTable.DecodeText074(), resourceCulture);
            }
        }
        
        internal static string LocalText45 {
            get {
                return ResourceManager.GetString(global::App.Localization.StringTable.DecodeText073(), resourceCulture);
            }
        }
        
        internal static string LocalText46 {
            get {
                return ResourceManager.GetString(global::App.Localization.StringTable.DecodeText072(), resourceCulture);
            }
        }
        
        internal static string LocalText47 {
            get {
                return ResourceManager.GetString(global::App.Localization.StringTable.DecodeText071(), resourceCulture);
            }
        }
        
        internal static string LocalText48 {
            get {
                return ResourceManager.GetString(global::App.Localization.StringTable.DecodeText070(), resourceCulture);
            }
        }
        
        internal static string LocalText49 {
            get {
                return ResourceManager.GetString(global::App.Localization.StringTable.DecodeText069(), resourceCulture);
            }
        }
        
        internal static string LocalText50 {
            get {
                return ResourceManager.GetString(global::App.Localization.StringTable.DecodeText068(), resourceCulture);
            }
        }
        
        internal static string LocalText51 {
            get {
                return ResourceManager.GetString(global::App.Localization.StringTable.DecodeText067(), resourceCulture);
            }
        }
        
        internal static string LocalText52 {
            get {
                return ResourceManager.GetString(global::App.Localization.StringTable.DecodeText066(), resourceCulture);
            }
        }
        
        internal static string LocalText53 {
            get {
                return ResourceManager.GetString(global::App.Localization.StringTable.DecodeText065(), resourceCulture);
            }
        }
        
        internal static string LocalText54 {
            get {
                return ResourceManager.GetString(global::App.Localization.StringTable.DecodeText064(), resourceCulture);
            }
        }
        
        internal static string LocalText55 {
            get {
                return ResourceManager.GetString(global::App.Localization.StringTable.DecodeText063(), resourceCulture);
            }
        }
        
        internal static string LocalText56 {
            get {
                return ResourceManager.GetString(global::App.Localization.StringTable.DecodeText062(), resourceCulture);
            }
        }
        
        internal static string LocalText57 {
            get {
                return ResourceManager.GetString(global::App.Localization.StringTable.DecodeText061(), resourceCulture);
            }
        }
    }
}
