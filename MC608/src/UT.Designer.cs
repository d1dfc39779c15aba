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
    internal class UT {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UT() {
        }
        
        /// <summary>
        ///   Restituisce la cache di ResourceManager per questa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MC608.UT", typeof(UT).Assembly);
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
        
        internal static string UT0 {
            get {
                return ResourceManager.GetString("UT0", resourceCulture);
            }
        }
        
        internal static string UT0S {
            get {
                return ResourceManager.GetString("UT0S", resourceCulture);
            }
        }
        
        internal static string UT1 {
            get {
                return ResourceManager.GetString("UT1", resourceCulture);
            }
        }
        
        internal static string UT10 {
            get {
                return ResourceManager.GetString("UT10", resourceCulture);
            }
        }
        
        internal static string UT10S {
            get {
                return ResourceManager.GetString("UT10S", resourceCulture);
            }
        }
        
        internal static string UT11 {
            get {
                return ResourceManager.GetString("UT11", resourceCulture);
            }
        }
        
        internal static string UT11S {
            get {
                return ResourceManager.GetString("UT11S", resourceCulture);
            }
        }
        
        internal static string UT12 {
            get {
                return ResourceManager.GetString("UT12", resourceCulture);
            }
        }
        
        internal static string UT12S {
            get {
                return ResourceManager.GetString("UT12S", resourceCulture);
            }
        }
        
        internal static string UT13 {
            get {
                return ResourceManager.GetString("UT13", resourceCulture);
            }
        }
        
        internal static string UT13S {
            get {
                return ResourceManager.GetString("UT13S", resourceCulture);
            }
        }
        
        internal static string UT1S {
            get {
                return ResourceManager.GetString("UT1S", resourceCulture);
            }
        }
        
        internal static string UT2 {
            get {
                return ResourceManager.GetString("UT2", resourceCulture);
            }
        }
        
        internal static string UT2S {
            get {
                return ResourceManager.GetString("UT2S", resourceCulture);
            }
        }
        
        internal static string UT3 {
            get {
                return ResourceManager.GetString("UT3", resourceCulture);
            }
        }
        
        internal static string UT3S {
            get {
                return ResourceManager.GetString("UT3S", resourceCulture);
            }
        }
        
        internal static string UT4 {
            get {
                return ResourceManager.GetString("UT4", resourceCulture);
            }
        }
        
        internal static string UT4S {
            get {
                return ResourceManager.GetString("UT4S", resourceCulture);
            }
        }
        
        internal static string UT5 {
            get {
                return ResourceManager.GetString("UT5", resourceCulture);
            }
        }
        
        internal static string UT5S {
            get {
                return ResourceManager.GetString("UT5S", resourceCulture);
            }
        }
        
        internal static string UT6 {
            get {
                return ResourceManager.GetString("UT6", resourceCulture);
            }
        }
        
        internal static string UT6S {
            get {
                return ResourceManager.GetString("UT6S", resourceCulture);
            }
        }
        
        internal static string UT7 {
            get {
                return ResourceManager.GetString("UT7", resourceCulture);
            }
        }
        
        internal static string UT7S {
            get {
                return ResourceManager.GetString("UT7S", resourceCulture);
            }
        }
        
        internal static string UT8 {
            get {
                return ResourceManager.GetString("UT8", resourceCulture);
            }
        }
        
        internal static string UT8S {
            get {
                return ResourceManager.GetString("UT8S", resourceCulture);
            }
        }
        
        internal static string UT9 {
            get {
                return ResourceManager.GetString("UT9", resourceCulture);
            }
        }
        
        internal static string UT9S {
            get {
                return ResourceManager.GetString("UT9S", resourceCulture);
            }
        }
    }
}
