/*
 * Lets an administrator enter a SQL Server location and credentials, test that a connection opens,
 * and write the result into the executable's own configuration file. The constructor and
 * btnExplorar_Click fill the fields from the settings file named by the FileConnect app setting.
 * btnVerificar_Click and btnInstalar_Click both run VerificarCredenciales first, then build
 * connection strings with CreateConnectionString from the current field values. Saving replaces
 * every connection string with BD_MARCAJE and SPDV, encrypts that section and restarts the
 * application. Two handlers keep the two database name boxes mutually exclusive.
 */
namespace Fentaria.Identity.Wizard
{
    using Business;
    using System;
    using System.Configuration;
    using System.Data.SqlClient;
    using System.IO;
    using System.Windows.Forms;
    using Telerik.WinControls;
    using Telerik.WinControls.UI;
    using Variado;

    public partial class frmInstalacion : RadForm
    {
        /// <summary>
        /// Set only by btnVerificar_Click, which builds a new connection for every test.
        /// </summary>
        private SqlConnection _cnConexion;
        private string _cadenaConexion;
        public frmInstalacion()
        {
            InitializeComponent();
            txtRuta.Text = ConfigurationManager.AppSettings["FileConnect"];

            // Without an existing settings file, the error icon marks the path box and the
            // connection fields stay blank.
            if (!File.Exists(txtRuta.Text))
            {
                _errProvider.SetError(txtRuta, @"Archivo de configuración no válido!!");
                return;
            }

            var configuration = Util.ConfiguracionBaseDatos(txtRuta.Text);
            txtServidor.Text = configuration.Servidor;
            txtBaseDatosTienda.Text = configuration.BaseDatos;
            txtUsuario.Text = configuration.Usuario;
            txtPassword.Text = configuration.Password;
            chkSeguridadIntegrada.Checked = configuration.SeguridadIntegrada;

        }

        private void btnExplorar_Click(object sender, EventArgs e)
        {
            ofDialog.FileName = Path.GetFileName(txtRuta.Text);
            // Cancelling keeps the path and the fields loaded so far.
            if (ofDialog.ShowDialog() != DialogResult.OK)
                return;
            // An empty file name from the dialog falls back to the FileConnect path.
            txtRuta.Text = ofDialog.FileName == string.Empty ? ConfigurationManager.AppSettings["FileConnect"] : ofDialog.FileName;

            // Every field is cleared so that values from a previously loaded file are not left
            // behind.
            if (!File.Exists(txtRuta.Text))
            {
                txtServidor.Text = string.Empty;
                txtBaseDatosTienda.Text = string.Empty;
                txtUsuario.Text = string.Empty;
                txtPassword.Text = string.Empty;
                chkSeguridadIntegrada.Checked = false;
                _errProvider.SetError(txtRuta, @"Archivo de configuración no válido!!");
                return;
            }

            _errProvider.Clear();
            var configuration = Util.ConfiguracionBaseDatos(txtRuta.Text);
            txtServidor.Text = configuration.Servidor;
            txtBaseDatosTienda.Text = configuration.BaseDatos;
            txtUsuario.Text = configuration.Usuario;
            txtPassword.Text = configuration.Password;
            chkSeguridadIntegrada.Checked = configuration.SeguridadIntegrada;
        }

        private void btnVerificar_Click(object sender, EventArgs e)
        {
            // VerificarCredenciales returns true when a check fails, so a true result stops here.
            if (VerificarCredenciales())
                return;

            // VerificarCredenciales leaves exactly one of the two names filled, and that one is tested.
            _cadenaConexion = CreateConnectionString(txtBaseDatosInstalacion.Text.Length > 0 ? txtBaseDatosInstalacion.Text : txtBaseDatosTienda.Text);
            _cnConexion = new SqlConnection(_cadenaConexion);
            try
            {
                // Opening and then closing at once is the whole test; any exception, such as a bad
                // login or an unreachable server, goes to the catch.
                _cnConexion.Open();
                _cnConexion.Close();
                RadMessageBox.Show("Se ha establecido correctamente la conexion a Base de Datos del Sistema",
                    "Fentaria ",
                    MessageBoxButtons.OK, RadMessageIcon.Info);
            }
            catch (Exception)
            {
                RadMessageBox.Show("Se ha generado un error verificando las credenciales de la base de datos",
                    "Fentaria ",
                    MessageBoxButtons.OK,
                    RadMessageIcon.Error);
            }
        }

        /// <summary>
        /// Returns true at the first rule that fails, marking the field or showing a message.
        /// Server, user and password (unless integrated security is checked) must be non-empty, and exactly one of the two database names
        /// must be filled. Example: both names empty fails with the first message, and both filled
        /// fails with the second.
        /// </summary>
        private bool VerificarCredenciales()
        {
            _errProvider.Clear();
            _errProvider.BlinkStyle = ErrorBlinkStyle.AlwaysBlink;
            if (txtServidor.Text.Length == 0)
            {
                _errProvider.SetError(txtServidor, @"Campo no puede estar vacio");
                return true;
            }


            if (!chkSeguridadIntegrada.Checked && txtUsuario.Text.Length == 0)
            {
                _errProvider.SetError(txtUsuario, @"Campo no puede estar vacio");
                return true;
            }


            if (!chkSeguridadIntegrada.Checked && txtPassword.Text.Length == 0)
            {
                _errProvider.SetError(txtPassword, @"Campo no puede estar vacio");
                return true;
            }

            if (txtBaseDatosInstalacion.Text.Length == 0 && txtBaseDatosTienda.Text.Length == 0)
            {
                RadMessageBox.Show("Debe configurar una base de datos.", "Fentaria ", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                return true;
            }

            if (txtBaseDatosInstalacion.Text.Length > 0 && txtBaseDatosTienda.Text.Length > 0)
            {
                RadMessageBox.Show("Solo debe configurar una base de datos.", "Fentaria ", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                return true;
            }

            return false;
        }

        private void btnInstalar_Click(object sender, EventArgs e)
        {
            if (VerificarCredenciales())
                return;

            var configFile = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // Clearing first leaves BD_MARCAJE and SPDV as the only entries, whatever the file
            // held before.
            configFile.ConnectionStrings.ConnectionStrings.Clear();
            // Both entries are always written, but only one name is filled, so the other entry's
            // string has no Initial Catalog.
            var connStringFirst = new ConnectionStringSettings("BD_MARCAJE", CreateConnectionString(txtBaseDatosInstalacion.Text),
                "System.Data.SqlClient");
            configFile.ConnectionStrings.ConnectionStrings.Add(connStringFirst);
            var connStringSecond = new ConnectionStringSettings("SPDV", CreateConnectionString(txtBaseDatosTienda.Text),
               "System.Data.SqlClient");
            configFile.ConnectionStrings.ConnectionStrings.Add(connStringSecond);
            // Saving with forceSaveAll writes the new connection strings; the final save writes
            // Tipo, the protection and ResetConnectionString.
            configFile.Save(ConfigurationSaveMode.Modified, true);
            // Tipo and ResetConnectionString must already exist in appSettings, because the
            // indexer returns null for a missing key. Tipo is OTRO when the Normal name is empty
            // and NORMAL otherwise.
            configFile.AppSettings.Settings["Tipo"].Value = txtBaseDatosInstalacion.Text == "" ? "OTRO" : "NORMAL";

            // The check stops an already protected section from being protected again; this
            // provider encrypts the section with Windows DPAPI.
            if (!configFile.ConnectionStrings.SectionInformation.IsProtected)
                configFile.ConnectionStrings.SectionInformation.ProtectSection("DataProtectionConfigurationProvider");

            configFile.AppSettings.Settings["ResetConnectionString"].Value = "false";
            configFile.Save(ConfigurationSaveMode.Full);

            RadMessageBox.Show("Se ha guardado correctamente la conexion a Base de Datos de la Aplicacion. Por favor reinicie la Aplicacion",
                "Fentaria ",
                MessageBoxButtons.OK,
                RadMessageIcon.Info);

            Application.Restart();
        }
        
        /// <summary>
        /// The result is built from the form's fields; only DataBase comes from the caller. An
        /// empty server sets nothing, so the result is an empty string. Example: server SRV1,
        /// DataBase MARCAJE, box unchecked, user u and password p give Data Source=SRV1;Initial
        /// Catalog=MARCAJE;Integrated Security=False;User ID=u;Password=p.
        /// </summary>
        public string CreateConnectionString(string DataBase)
        {
            var connectionString = new SqlConnectionStringBuilder();
            if (!string.IsNullOrWhiteSpace(txtServidor.Text))
            {
                connectionString.DataSource = txtServidor.Text;
                if (!string.IsNullOrWhiteSpace(DataBase))
                {
                    connectionString.InitialCatalog = DataBase;

                }
                connectionString.IntegratedSecurity = chkSeguridadIntegrada.Checked;
                // With integrated security, the user and password are left out even when they were
                // typed.
                if (connectionString.IntegratedSecurity) return connectionString.ConnectionString;

                connectionString.UserID = txtUsuario.Text;
                connectionString.Password = txtPassword.Text;
            }
            return connectionString.ConnectionString;
        }

        private void chkSeguridadIntegrada_Click(object sender, EventArgs e)
        {
            txtUsuario.Enabled = chkSeguridadIntegrada.Checked;
            txtPassword.Enabled = chkSeguridadIntegrada.Checked;
        }

        /// <summary>
        /// KeyPress runs before the typed character is inserted, so any typing here empties
        /// txtBaseDatosTienda.
        /// </summary>
        private void txtBaseDatosInstalacion_KeyPress(object sender, KeyPressEventArgs e)
        {
            txtBaseDatosTienda.Text = "";
        }

        /// <summary>
        /// Any change to txtBaseDatosTienda empties txtBaseDatosInstalacion.
        /// </summary>
        private void txtBaseDatosTienda_TextChanged(object sender, EventArgs e)
        {
            txtBaseDatosInstalacion.Text = "";
        }

        /// <summary>
        /// Closing this window ends the whole application.
        /// </summary>
        private void frmInstalacion_FormClosing(object sender, FormClosingEventArgs e)
        {
            Application.Exit();
        }

        private void frmInstalacion_Load(object sender, EventArgs e)
        {

        }
    }
}
