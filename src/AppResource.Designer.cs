namespace MELDADEX.APP.Resources
{
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class AppResource
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal AppResource()
        {
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MELDADEX.RMSPOP.Common.AppResource", typeof(AppResource).Assembly);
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
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The e-mail address is not valid. Please enter a valid e-mail address..
        /// </summary>
        public static string MSG_VALIDEMAIL
        {
            get
            {
                return ResourceManager.GetString("MSG_VALIDEMAIL", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Store Operations Manager.
        /// </summary>
        public static string STORE_OPR_MANAGER
        {
            get
            {
                return ResourceManager.GetString("STORE_OPR_MANAGER", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Could not connect to the head office database. Please check the head office connection settings..
        /// </summary>
        public static string VAL_HQ_CONN
        {
            get
            {
                return ResourceManager.GetString("VAL_HQ_CONN", resourceCulture);
            }
        }
    }
}
