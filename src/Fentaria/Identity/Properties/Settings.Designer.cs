/*
 * Application settings of the clock-in and enrolment screens, with their defaults; App.config may
 * override them in applicationSettings.
 */
namespace Fentaria.Identity.Properties {

    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {

        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4")]
        public int CantMarcajesDiario {
            get {
                return ((int)(this["CantMarcajesDiario"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool HabilitarFake {
            get {
                return ((bool)(this["HabilitarFake"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("166")]
        public int TasaFARN {
            get {
                return ((int)(this["TasaFARN"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool HabilitarMIOT {
            get {
                return ((bool)(this["HabilitarMIOT"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public int CalidadPatron {
            get {
                return ((int)(this["CalidadPatron"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int DuracionMensajes {
            get {
                return ((int)(this["DuracionMensajes"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int UmbralMarcaje {
            get {
                return ((int)(this["UmbralMarcaje"]));
            }
        }
    }
}
