namespace Atendimento.Properties {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Atendimento.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap cartao_atendimento_SIGE3 {
            get {
                object obj = ResourceManager.GetObject("cartao_atendimento_SIGE3");
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap cruz_atendimento_SIGE3 {
            get {
                object obj = ResourceManager.GetObject("cruz_atendimento_SIGE3");
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap sair_atendimento_SIGE3 {
            get {
                object obj = ResourceManager.GetObject("sair_atendimento_SIGE3");
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
