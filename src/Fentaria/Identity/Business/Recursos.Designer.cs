using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace Fentaria.Identity.Business {
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
	[DebuggerNonUserCode]
	internal class Recursos {
		
		private static ResourceManager resourceMan;
		
		private static CultureInfo resourceCulture;
		
		internal Recursos() {
		}
		
        /// <summary>
        /// Returns the cached ResourceManager instance used by this class.
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager {
			get {
				if ((resourceMan == null)) {
					ResourceManager temp = new ResourceManager("Fentaria.Identity.Business.Recursos", typeof(Recursos).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
		
        /// <summary>
        /// Overrides the current thread's CurrentUICulture property for all
        /// resource lookups using this strongly typed resource class.
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture {
			get {
				return resourceCulture;
			}
			set {
				resourceCulture = value;
			}
		}

        /// <summary>
        /// Looks up the localized string PasswordSeed.
        /// </summary>
		internal static string PasswordSeed {
			get {
				return ResourceManager.GetString("PasswordSeed", resourceCulture);
			}
		}
		
        /// <summary>
        /// Looks up the localized string SeedString.
        /// </summary>
		internal static string SeedString {
			get {
				return ResourceManager.GetString("SeedString", resourceCulture);
			}
		}
	}
}
