/*
 * Strongly typed access to the program's images (blank placeholders). CHECK and Check are the
 * same image under the two names the forms use.
 */
namespace Fentaria.Identity.Properties {
    using System.Globalization;
    using System.Resources;

    internal class Resources {

        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal static ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    resourceMan = new ResourceManager("Fentaria.Identity.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap CHECK {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Check", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap CODE_BAR {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("CODE_BAR", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap Check {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Check", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap Fentaria720 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Fentaria720", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap LogoFentaria {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("LogoFentaria", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap REGISTER_FINGERPRINT {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("REGISTER_FINGERPRINT", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap Silueta {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Silueta", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap Splash {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Splash", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap USB_CONNECT {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("USB_CONNECT", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap USB_DISCONNECT {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("USB_DISCONNECT", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap banner_6 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("banner_6", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap checkmark_32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("checkmark_32", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap key_32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("key_32", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap logout_32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("logout_32", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap save_32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("save_32", resourceCulture)));
            }
        }
    }
}
