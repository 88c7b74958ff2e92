namespace ZALRINIX.Properties {
    /// <summary>
    ///   Die Bildressourcen des Programms (Properties\Resources.resx).
    /// </summary>
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("ZALRINIX.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static System.Drawing.Bitmap sdalogo {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("sdalogo")));
            }
        }
        
        internal static System.Drawing.Bitmap information_icon_stuart_klein {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("information_icon_stuart_klein")));
            }
        }
    }
}
