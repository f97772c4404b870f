/*
 * Lets a user build a SQL Server connection string from a server, a database and either Windows
 * security or a login, test it, and write it back to the executable's configuration file. On load,
 * TipoConexion picks which of two named entries, BD_MARCAJE or SPDV, is read and later
 * overwritten, and that entry's parts fill the fields. The server list is fetched once, on a
 * background worker, the first time the server dropdown is clicked. The database list is queried
 * live from the chosen server on every click of its dropdown. CreateConnectionString is the one
 * place the fields become a string, and the test, the database listing and the save all use it.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Windows.Forms;
using log4net;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace Fentaria.Identity
{
    public partial class ctrlCadenaConexion : UserControl
    {
        private static readonly ILog Log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Set only after the first enumeration has bound the list, so later clicks return without
        /// searching the network again.
        /// </summary>
        bool _servidoresCargados = false;
         System.ComponentModel.BackgroundWorker worker;
         /// <summary>
         /// Filled on the worker thread and read on the UI thread in the completion handler, which
         /// runs only after DoWork has returned.
         /// </summary>
         System.Data.DataTable dtServidores;
        public ctrlCadenaConexion()
        {
            this.InitializeComponent();
            this.worker = new System.ComponentModel.BackgroundWorker();
            this.worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.worker_DoWork);
            this.worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
            // Matches the DefaultValue attribute, so SPDV is used unless the host sets Principal
            // before the control loads.
            TipoConexion = EnumTipoConexion.Aplicacion;
        }

        private void rdServidores_Click(object sender, EventArgs e)
        {
            if (_servidoresCargados || worker.IsBusy)
                return;
            radWaitingBar1.Visible = true;
            radLabel2.Visible = true;
            radWaitingBar1.StartWaiting();
            // The network search can take several seconds, so it runs off the UI thread while the
            // waiting bar animates.
            this.worker.RunWorkerAsync();


            
        }

        [System.ComponentModel.DefaultValue(typeof(EnumTipoConexion), "Aplicacion")]
        public EnumTipoConexion TipoConexion { get; set; }


        void worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
 
                // One row per instance found, with ServerName and InstanceName columns read in the
                // completion handler.
                dtServidores = SqlDataSourceEnumerator.Instance.GetDataSources();

            
         
        }

       
        void worker_RunWorkerCompleted(object sender, 
            System.ComponentModel.RunWorkerCompletedEventArgs e)
        {


            radWaitingBar1.StopWaiting();
            radWaitingBar1.Visible = false;
            radLabel2.Visible = false;
            // A failed search leaves the list unloaded, so the next click searches again.
            if (e.Error != null)
            {
                Log.Fatal("Error buscando los servidores de base de datos.", e.Error);
                RadMessageBox.Show("Se ha generado un error buscando los servidores de base de datos", "Fentaria ", MessageBoxButtons.OK, RadMessageIcon.Error);
                return;
            }
            List<DatosServidores> datos = new List<DatosServidores>();
        
            foreach (System.Data.DataRow dr in dtServidores.Rows)
            {
                // A default instance has an empty InstanceName and yields just the host, for
                // example SRV01; a named instance SQLEXPRESS on the same host yields
                // SRV01\SQLEXPRESS, the form a Data Source expects.
                string servidor = dr["InstanceName"].ToString() == string.Empty ? dr["ServerName"].ToString() : string.Format("{0}\\{1}", dr["ServerName"], dr["InstanceName"]);

                datos.Add(new DatosServidores()
                {
                    Servidor = servidor
                });
            }
            // Display and value both bind to Servidor, so the dropdown's Text, which
            // CreateConnectionString reads, is exactly the built server name.
            rdServidores.DataSource = datos;
            rdServidores.DataMember ="Servidor";
            rdServidores.ValueMember = "Servidor";
            rdServidores.DisplayMember = "Servidor";

            _servidoresCargados = true;
        }

        /// <summary>
        /// Reads the controls as they are at call time. With no server text it returns an empty
        /// string. With integrated security it returns before the user and password are added, so
        /// no credentials are written. Unchecked, with server SRV01, database Asistencia and a
        /// user, it gives Data Source, Initial Catalog, Integrated Security=False, User ID and
        /// Password keys.
        /// </summary>
        public string CreateConnectionString()
        {
            var csb = new SqlConnectionStringBuilder();
            if (!string.IsNullOrWhiteSpace(rdServidores.Text))
            {
                csb.DataSource = rdServidores.Text;
                if (!string.IsNullOrWhiteSpace(rdBaseDatos.Text))
                {
                    csb.InitialCatalog = rdBaseDatos.Text;
                }

                csb.IntegratedSecurity = chkSeguridadIntegrada.Checked;

                if (csb.IntegratedSecurity)
                {
                    return csb.ConnectionString;
                }
                csb.UserID = txtUsuario.Text;
                csb.Password = txtPassword.Text;

            }
            return csb.ConnectionString;
        }

        private void chkSeguridadIntegrada_Click(object sender, EventArgs e)
        {
            txtUsuario.Enabled = chkSeguridadIntegrada.Checked;
            txtPassword.Enabled = chkSeguridadIntegrada.Checked;
        }

        private void btnVerificar_Click(object sender, EventArgs e)
        {
            // Clearing first removes error icons left by an earlier attempt, and the checks stop
            // at the first empty field, so only one icon shows. With integrated security the
            // user and password are not needed.
            _errProvider.Clear();
            _errProvider.BlinkStyle = ErrorBlinkStyle.AlwaysBlink;
            if (rdServidores.Text.Length == 0)
            {
                _errProvider.SetError(rdServidores, "Campo no puede estar vacio");

                return;
            }
            if (!chkSeguridadIntegrada.Checked && txtUsuario.Text.Length == 0)
            {
                _errProvider.SetError(txtUsuario, "Campo no puede estar vacio");

                return;
            }

            if (!chkSeguridadIntegrada.Checked && txtPassword.Text.Length == 0)
            {
                _errProvider.SetError(txtPassword, "Campo no puede estar vacio");

                return;
            }
            if (rdBaseDatos.Text.Length == 0)
            {
                _errProvider.SetError(rdBaseDatos, "Campo no puede estar vacio");

                return;
            }
            RadMessageBox.SetThemeName("TelerikMetroBlue");
            try
            {
                
                var conexion = new SqlConnection(CreateConnectionString());
                // Opening and closing is the whole test. Any failure falls to the catch, is logged
                // with its exception, and is shown only as a generic message.
                conexion.Open();
                conexion.Close();
                RadMessageBox.Show("Se ha establecido correctamente la conexion a Base de Datos", "Fentaria ", MessageBoxButtons.OK, RadMessageIcon.Info);


            }
            catch (Exception ex)
            {
                Log.Fatal("Error verificando información de la cadena de conexión..",ex);
                RadMessageBox.Show("Se ha generado un error verificando las credenciales de la base de datos", "Fentaria ", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
         
        }

      

        /// <summary>
        /// Connects with the current fields on every click, so the list follows the chosen server
        /// and credentials. InitialCatalog may still be blank here, because it is only set when
        /// text is present. A connection that fails is logged and shown as a message.
        /// </summary>
        private void rdBaseDatos_Click(object sender, EventArgs e)
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(CreateConnectionString()))
                {
                    connection.Open();
               

                   // The four system databases are dropped, so only user databases are offered.
                   var datosBd = connection.GetSchema("Databases").Rows.Cast<DataRow>()
                       .Where(dr => dr["database_name"].ToString() != "master" && dr["database_name"].ToString() != "tempdb" && dr["database_name"].ToString() != "model" && dr["database_name"].ToString() != "msdb")
                       .Select(dr => new DatosServidores() { Servidor = dr["database_name"].ToString() }).ToList();
              
               
                    rdBaseDatos.DataSource = datosBd;
                    rdBaseDatos.DataMember = "Servidor";
                    rdBaseDatos.ValueMember = "Servidor";
                    rdBaseDatos.DisplayMember = "Servidor";


                }
            }
            catch (Exception ex)
            {
                Log.Fatal("Error listando las bases de datos del servidor.", ex);
                RadMessageBox.Show("Se ha generado un error verificando las credenciales de la base de datos", "Fentaria ", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        /// <summary>
        /// Only the entry chosen by TipoConexion is replaced, and it must already exist in the
        /// executable's config file because it is looked up by name.
        /// </summary>
        private void btnGuardar_Click(object sender, EventArgs e)
        {
            var ConfigManager = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);


            if (TipoConexion == EnumTipoConexion.Principal)
                ConfigManager.ConnectionStrings.ConnectionStrings["BD_MARCAJE"].ConnectionString = CreateConnectionString();
            else
                ConfigManager.ConnectionStrings.ConnectionStrings["SPDV"].ConnectionString = CreateConnectionString();

            // The whole connectionStrings section is encrypted with the Windows DPAPI provider the
            // first time. Once protected, later saves keep it encrypted.
            if (!ConfigManager.ConnectionStrings.SectionInformation.IsProtected)
                ConfigManager.ConnectionStrings.SectionInformation.ProtectSection("DataProtectionConfigurationProvider");

            // Save & reload connection strings section

            ConfigManager.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("connectionStrings");



            RadMessageBox.SetThemeName("TelerikMetroBlue");
            RadMessageBox.Show("Se ha guardado correctamente la conexion a Base de Datos de la Aplicacion. Por favor reinicie la Aplicacion", "Fentaria ", MessageBoxButtons.OK, RadMessageIcon.Info);
        }

        private void ctrlCadenaConexion_Load(object sender, EventArgs e)
        {

            // Reads the same entry that the save writes. ConfigurationManager decrypts a protected
            // section when it is read, so the builder gets plain text.
            var conexion = TipoConexion == EnumTipoConexion.Principal ? ConfigurationManager.ConnectionStrings["BD_MARCAJE"].ToString() : ConfigurationManager.ConnectionStrings["SPDV"].ToString();
            SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder()
            {
                ConnectionString = conexion
            };

            // An empty entry leaves every field blank rather than filling them with builder
            // defaults.
            if (csb.ConnectionString == string.Empty)
                return;

            rdServidores.Text = csb.DataSource;
            txtUsuario.Text = csb.UserID;
            txtPassword.Text = csb.Password;
            chkSeguridadIntegrada.Checked = csb.IntegratedSecurity;
            rdBaseDatos.Text = csb.InitialCatalog;
        }

        private void chkSeguridadIntegrada_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {

        }




    }
}
