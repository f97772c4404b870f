/*
 * Starts the application in this order: single-instance mutex, UI localisation and theme, log4net,
 * licence check, then EntrarMarcaje. EntrarMarcaje loads the BD_MARCAJE connection string and
 * settings into shared statics. It then runs the setup wizard, the clock-in form or the protection
 * form. ConexionDisponible is the connection probe used for that choice.
 */
using System;
using System.Configuration;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using log4net;
using Telerik.WinControls;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI.Localization;
using Fentaria.Identity.Business;
using Fentaria.Identity.Wizard;
using Fentaria.Identity.Properties;



namespace Fentaria.Identity
{
    static class Program
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private static String CnCadenaConexion;
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {


			Licencia ly = new Licencia();

			
			/*
			 * Variables para el Mutex, esto es para solo correr una instancia a la vez
			 */
			bool primeraInstancia = false;
			// primeraInstancia comes back true only for the process that creates the named mutex
			// "Identity". A second instance gets false, skips EntrarMarcaje, and Main just
			// returns.
			Mutex mutex = new Mutex(true, "Identity",out primeraInstancia);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            LocalizationProvider<RadGridLocalizationProvider>.CurrentProvider = new SpanishRadGridLocalizationProvider();
            LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider = new SpanishRadMessageLocalizationProvider();
            Telerik.WinControls.ThemeResolutionService.ApplicationThemeName = "TelerikMetro";

            // Configured before the try block, so the Fatal call in the catch has its appenders
            // ready.
            log4net.Config.XmlConfigurator.Configure();

            try
            {

				frmLicencia License = new frmLicencia();
				if (ly.VerificaLicencia())
				{
					if (primeraInstancia == true)
					{
						EntrarMarcaje();
					}
				}
				else
				{
					// On a failed licence check, the licence dialog is shown modally and the check
					// is repeated once. A second failure exits.
					License.ShowDialog();
					License.BringToFront();
					if (ly.VerificaLicencia())
					{
						
						if (primeraInstancia == true)
						{
							EntrarMarcaje();
						}
					}
					else
					{
						Application.Exit();
					}
					
				}
               
				
            }
            catch (Exception ex)
            {
                // Also reached from EntrarMarcaje, for example when a config entry is missing and
                // ToString throws on null.
                Log.Fatal("Se ha generado un error iniciando la aplicacion", ex);
                RadMessageBox.Show("Se ha generado un error no manejado por la Aplicacion.", "FENTARIA", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
            // Keeps the mutex alive until Main ends, so the single-instance guard holds.
            GC.KeepAlive(mutex);
           
        }

		private static void EntrarMarcaje()
		{
			CnCadenaConexion = ConfigurationManager.ConnectionStrings["BD_MARCAJE"].ToString();
			Modulo.CnCadenaConexion = ConfigurationManager.ConnectionStrings["BD_MARCAJE"].ToString();
			Util.Tipo = ConfigurationManager.AppSettings["Tipo"].ToString();
			Util.CantMaxMarcajeDiaria = Settings.Default.CantMarcajesDiario;

			// Convert.ToBoolean gives false for a missing setting. Because || short-circuits, the
			// connection is probed before the empty-string test, and any of the three conditions
			// opens the wizard.
			if (Convert.ToBoolean(ConfigurationManager.AppSettings["ResetConnectionString"]) ||
				!ConexionDisponible() || CnCadenaConexion == String.Empty)
			{
				frmInstalacion Instalacion = new frmInstalacion();
				Instalacion.BringToFront();
				Instalacion.ShowDialog();
				Instalacion.Dispose();
			}
			else
			{

				// A second probe is made here. If it fails, only a message is shown and Main then
				// returns.
				if (!ConexionDisponible())
				{
					RadMessageBox.Show("No se ha podido establecer conexión con la base de datos.", "FENTARIA",
									   MessageBoxButtons.OK, RadMessageIcon.Error);
				}
				else
				{
					if (ConfigurationManager.AppSettings["Inicio"] == "1")
					{
						frmMarcaje Ingreso = new frmMarcaje();
						Ingreso.BringToFront();

						// Application.Run blocks until this form closes, which makes it the main
						// window.
						Application.Run(Ingreso);
					}
					else
					{
						frmSeguridad Seguridad = new frmSeguridad(null, 2);
						Seguridad.BringToFront();
                        
						Application.Run(Seguridad);
					}
				}

			}
		}

        /// <summary>
        /// Returns true only when a connection built from BD_MARCAJE opens. Any exception,
        /// including a missing entry, gives false.
        /// </summary>
        public static Boolean ConexionDisponible()
        {
            System.Data.SqlClient.SqlConnection cnConexion = new System.Data.SqlClient.SqlConnection();

            try
            {
                cnConexion.ConnectionString = ConfigurationManager.ConnectionStrings["BD_MARCAJE"].ConnectionString;
                cnConexion.Open();
                cnConexion.Close();
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                // Closes the connection if an exception left it open.
                if (cnConexion.State == System.Data.ConnectionState.Open) { cnConexion.Close(); }
            }

        }

    }
}
