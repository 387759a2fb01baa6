namespace CYLATRO.Wawi.Marktplatzverwaltung.Versandgruppen.Presentation {
    /// <summary>
    ///   A strongly-typed resource class for the texts in ViewModelResources.resx, written like
    ///   Properties/Resources.Designer.cs.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class ViewModelResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("CYLATRO.Wawi.Marktplatzverwaltung.Versandgruppen.Presentation.ViewModelResources", typeof(ViewModelResources).Assembly);
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Amazon: Bitte überprüfen Sie, ob diese Versandgruppe von einem oder mehreren Amazon Kontos verwendet wird.
        /// </summary>
        internal static string Amazon_Bitte__berpr_fen_Sie__ob_diese_Versandgruppe_von_einem_oder_mehreren_Amazon_Kontos_verwendet_wird_ {
            get {
                return ResourceManager.GetString("Amazon_Bitte__berpr_fen_Sie__ob_diese_Versandgruppe_von_einem_oder_mehreren_Amazon_Kontos_verwendet_wird_");
            }
        }
    }
}
