namespace Tortavel.Properties {
    /// <summary>
    ///   A strongly-typed resource class for the texts in Textos.resx.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Textos {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Tortavel.Properties.Textos", typeof(Textos).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alcance.
        /// </summary>
        internal static string Alcance {
            get {
                return ResourceManager.GetString("Alcance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alcance a 0,5 m/s.
        /// </summary>
        internal static string Alcance_0_5 {
            get {
                return ResourceManager.GetString("Alcance_0_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alcance a 0,2 m/s.
        /// </summary>
        internal static string Alcance_0_2 {
            get {
                return ResourceManager.GetString("Alcance_0_2", resourceCulture);
            }
        }
    }
}
