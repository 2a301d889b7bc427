namespace SolveVel.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("SolveVel.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static System.Drawing.Bitmap counter {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("counter"))); }
        }
        
        internal static System.Drawing.Bitmap degisken {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("degisken"))); }
        }
        
        internal static System.Drawing.Bitmap sayfa {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("sayfa"))); }
        }
        
        internal static System.Drawing.Bitmap varsayilan_resim {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("varsayilan_resim"))); }
        }
    }
}
