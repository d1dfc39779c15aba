namespace MC608 {
    /// <summary>
    ///   Classe di risorse fortemente tipizzata per la ricerca di stringhe localizzate e così via.
    /// </summary>
    // Classe generata automaticamente da StronglyTypedResourceBuilder
    // tramite una classe quale ResGen o Visual Studio.
    // Per aggiungere o rimuovere un membro, modificare il file con estensione ResX ed eseguire nuovamente ResGen
    // con l'opzione /str oppure ricompilare il progetto VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class TB {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal TB() {
        }
        
        /// <summary>
        ///   Restituisce la cache di ResourceManager per questa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MC608.TB", typeof(TB).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Esegue l'override della proprietà CurrentUICulture del thread corrente per tutte le
        ///   ricerche di risorse eseguite utilizzando questa classe di risorse fortemente tipizzata.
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
        
        internal static string TB0 {
            get {
                return ResourceManager.GetString("TB0", resourceCulture);
            }
        }
        
        internal static string TB1 {
            get {
                return ResourceManager.GetString("TB1", resourceCulture);
            }
        }
        
        internal static string TB1S {
            get {
                return ResourceManager.GetString("TB1S", resourceCulture);
            }
        }
        
        internal static string TB2 {
            get {
                return ResourceManager.GetString("TB2", resourceCulture);
            }
        }
        
        internal static string TB2S {
            get {
                return ResourceManager.GetString("TB2S", resourceCulture);
            }
        }
        
        internal static string TB3 {
            get {
                return ResourceManager.GetString("TB3", resourceCulture);
            }
        }
        
        internal static string TB3S {
            get {
                return ResourceManager.GetString("TB3S", resourceCulture);
            }
        }
        
        internal static string TB4 {
            get {
                return ResourceManager.GetString("TB4", resourceCulture);
            }
        }
        
        internal static string TB4S {
            get {
                return ResourceManager.GetString("TB4S", resourceCulture);
            }
        }
    }
}
