namespace MELDADEX.RMSPOP.Common {
    // Lớp được tài nguyên phát sinh tự động thông qua một công cụ
    // như ResGen hoặc Visual Studio.
    // Để thêm hay xóa một thành viên, hãy hiệu chỉnh tệp .ResX rồi chạy lại ResGen
    // với tùy chọn /str hoặc xây dựng lại dự án VS của mình.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class TextRms {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal TextRms() {
        }
        
        /// <summary>
        ///   Trả về thể hiện ResourceManager được cache bởi lớp này.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MELDADEX.RMSPOP.Common.TextRms", typeof(TextRms).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Ghi đè thuộc tính CurrentUICulture của luồng hiện hành cho tất cả
        ///   các tra cứu tài nguyên mà sử dụng lớp được gõ mạnh này.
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
        
        internal static string ERR_CONCURRENCY {
            get {
                return ResourceManager.GetString("ERR_CONCURRENCY", resourceCulture);
            }
        }
        
        internal static string ERR_INTERNAL {
            get {
                return ResourceManager.GetString("ERR_INTERNAL", resourceCulture);
            }
        }
        
        internal static string ERR_NOT_REGISTED {
            get {
                return ResourceManager.GetString("ERR_NOT_REGISTED", resourceCulture);
            }
        }
        
        internal static string MSG_ASK_DEL {
            get {
                return ResourceManager.GetString("MSG_ASK_DEL", resourceCulture);
            }
        }
        
        internal static string MSG_ASK_SAVE {
            get {
                return ResourceManager.GetString("MSG_ASK_SAVE", resourceCulture);
            }
        }
        
        internal static string MSG_ASK_SURE {
            get {
                return ResourceManager.GetString("MSG_ASK_SURE", resourceCulture);
            }
        }
        
        internal static string MSG_ENTRY_REQ {
            get {
                return ResourceManager.GetString("MSG_ENTRY_REQ", resourceCulture);
            }
        }
        
        internal static string MSG_NOT_BLANK {
            get {
                return ResourceManager.GetString("MSG_NOT_BLANK", resourceCulture);
            }
        }
        
        internal static string MSG_NOT_CHANGE {
            get {
                return ResourceManager.GetString("MSG_NOT_CHANGE", resourceCulture);
            }
        }
        
        internal static string MSG_NOT_FOUND {
            get {
                return ResourceManager.GetString("MSG_NOT_FOUND", resourceCulture);
            }
        }
        
        internal static string MSG_NOT_NULL {
            get {
                return ResourceManager.GetString("MSG_NOT_NULL", resourceCulture);
            }
        }
        
        internal static string MSG_VAL_DUPLICATE {
            get {
                return ResourceManager.GetString("MSG_VAL_DUPLICATE", resourceCulture);
            }
        }
        
        internal static string MSG_VAL_INVALID {
            get {
                return ResourceManager.GetString("MSG_VAL_INVALID", resourceCulture);
            }
        }
        
        internal static string TBL_ITEM_ITEMTYPE_OPTION {
            get {
                return ResourceManager.GetString("TBL_ITEM_ITEMTYPE_OPTION", resourceCulture);
            }
        }
        
        internal static string TBL_ITEM_ITEMTYPE_OPTION2 {
            get {
                return ResourceManager.GetString("TBL_ITEM_ITEMTYPE_OPTION2", resourceCulture);
            }
        }
        
        internal static string TBL_MATRIX_CLASSTYPE_OPTION {
            get {
                return ResourceManager.GetString("TBL_MATRIX_CLASSTYPE_OPTION", resourceCulture);
            }
        }
        
        internal static string TBL_MATRIX_CLASSTYPE_OPTION2 {
            get {
                return ResourceManager.GetString("TBL_MATRIX_CLASSTYPE_OPTION2", resourceCulture);
            }
        }
        
        internal static string TXT_NEW {
            get {
                return ResourceManager.GetString("TXT_NEW", resourceCulture);
            }
        }
        
        internal static string TXT_VERSION {
            get {
                return ResourceManager.GetString("TXT_VERSION", resourceCulture);
            }
        }
    }
}
