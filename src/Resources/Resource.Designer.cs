namespace DiffWizard.Resources {
    /// <summary>
    ///   用於查詢當地語系化字串等的強類型資源類別。
    /// </summary>
    // 這個類別是自動產生的，其產生方式為使用 StronglyTypedResourceBuilder
    // 類別透過類似 ResGen 或 Visual Studio 的工具。
    // 若要加入或移除成員，請編輯 .ResX 檔，然後重新執行 ResGen
    // (以 /str 選項) 或重建您的 VS 專案。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource() {
        }
        
        /// <summary>
        ///   傳回此類別使用的快取的 ResourceManager 執行個體。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DiffWizard.Resources.Resource", typeof(Resource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   使用這個強類型資源類別，針對所有資源查閱
        ///   覆寫目前執行緒的 CurrentUICulture 屬性。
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
        
        /// <summary>
        ///   查詢 System.Drawing.Icon 類型的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Icon Attach {
            get {
                object obj = ResourceManager.GetObject("Attach", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   查詢 System.Drawing.Icon 類型的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Icon AttachProps {
            get {
                object obj = ResourceManager.GetObject("AttachProps", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   查詢 System.Drawing.Icon 類型的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Icon Compare {
            get {
                object obj = ResourceManager.GetObject("Compare", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        /// <summary>
        ///   查詢 System.Drawing.Icon 類型的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Icon Compare16 {
            get {
                object obj = ResourceManager.GetObject("Compare16", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   查詢 System.Drawing.Bitmap 類型的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap L2RArrow {
            get {
                object obj = ResourceManager.GetObject("L2RArrow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢 System.Drawing.Icon 類型的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Icon Properties {
            get {
                object obj = ResourceManager.GetObject("Properties", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   查詢 System.Drawing.Bitmap 類型的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap R2LArrow {
            get {
                object obj = ResourceManager.GetObject("R2LArrow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢 System.Drawing.Icon 類型的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Icon Task {
            get {
                object obj = ResourceManager.GetObject("Task", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   查詢 System.Drawing.Icon 類型的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Icon Text {
            get {
                object obj = ResourceManager.GetObject("Text", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   查詢 System.Drawing.Bitmap 類型的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap UnEqNote {
            get {
                object obj = ResourceManager.GetObject("UnEqNote", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢 System.Drawing.Icon 類型的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Icon User {
            get {
                object obj = ResourceManager.GetObject("User", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   查詢 System.Drawing.Icon 類型的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Icon UserProps {
            get {
                object obj = ResourceManager.GetObject("UserProps", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
    }
}
