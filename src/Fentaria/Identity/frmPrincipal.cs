/*
 * Main menu form that lets the user open each part of the application, either as a modal dialog
 * or, for setup, as a separate window. On load it decrypts the connection strings section in
 * memory, shows the setup window if the "BD_MARCAJE" connection string is missing, and enables
 * tiles by Util.Tipo and the role in userInfo. It then fills the status strip with the server and
 * catalog, the computer name and the first IPv4 address. Several tile handlers hide this form
 * while their dialog is open and show it again afterwards. Closing the form ends the application
 * only when the "Inicio" app setting is "2".
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Fentaria.Identity.Business;
using Fentaria.Identity.Wizard;
using CapaPresentacion.Formularios;

namespace Fentaria.Identity
{
    public partial class frmPrincipal : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// Both host values are resolved once, when the form is constructed, and only read later in
        /// Load.
        /// </summary>
        private string EstacionPc = Dns.GetHostName();
        private IPHostEntry ipHostInfo = Dns.GetHostEntry(Dns.GetHostName());

        /// <summary>
        /// Set by the caller before the form loads; when it is null, Load hides the user button and
        /// leaves rltRegistro at its designer state.
        /// </summary>
        public DatosSeguridad userInfo;
        private string BaseLocal;

        private System.ComponentModel.IContainer components;
        private Telerik.WinControls.UI.RadPanorama rdPanorama;
        private Telerik.WinControls.UI.TileGroupElement tgePrincipal;
        private Telerik.WinControls.UI.TileGroupElement tgeReportes;
        private Telerik.WinControls.UI.TileGroupElement tgeGeneral;
        private Telerik.WinControls.UI.RadLiveTileElement rltCargos;
        private Telerik.WinControls.UI.RadLiveTileElement rltPersonal;
        private Telerik.WinControls.UI.RadLiveTileElement rltMarcajes;
        private Telerik.WinControls.UI.RadLiveTileElement rltRegistro;
        private Telerik.WinControls.UI.RadLiveTileElement rltAcerca;
        private Telerik.WinControls.UI.RadDropDownButton btnUserInfo;
        private Telerik.WinControls.UI.RadMenuItem rdCambioClave;
        private Telerik.WinControls.Themes.TelerikMetroTheme telerikMetroTheme1;
        private Telerik.WinControls.UI.RadLiveTileElement rltReporteador;
        private Telerik.WinControls.UI.RadLiveTileElement rltConsultaHuella;
        public Telerik.WinControls.UI.RadStatusStrip radStatusStrip1;
        private Telerik.WinControls.UI.RadLabelElement lblBd1;
        private Telerik.WinControls.UI.RadLabelElement lblBd2;
        private Telerik.WinControls.UI.CommandBarSeparator commandBarSeparator6;
        private Telerik.WinControls.UI.RadLabelElement lblPc1;
        private Telerik.WinControls.UI.RadLabelElement lblPc2;
        private Telerik.WinControls.UI.CommandBarSeparator commandBarSeparator3;
        private Telerik.WinControls.UI.RadLabelElement lblIp1;
        private Telerik.WinControls.UI.RadLabelElement lblIp2;

        public frmPrincipal()
        {
            InitializeComponent();
        }

        private void frmPrincipal_Load(object sender, EventArgs e)
        {
            try
            {
                var section = ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath).GetSection("connectionStrings");
                // Unprotecting only changes the configuration object in memory, so
                // ConfigurationManager.ConnectionStrings can read the decrypted values.
                if (section.SectionInformation.IsProtected) section.SectionInformation.UnprotectSection();

                // Verificar si la cadena de conexión "BD_MARCAJE" ya existe
                if (ConfigurationManager.ConnectionStrings["BD_MARCAJE"] == null)
                {
                    // The setup window is opened modelessly, so Load carries on straight away
                    // while it is open.
                    Control frmInstalacion = new frmInstalacion();
                    frmInstalacion.BringToFront();
                    frmInstalacion.Show();
                }

                // Habilitar o deshabilitar elementos según el tipo de usuario
                if (Util.Tipo != "NORMAL")
                {
                    rltCargos.Enabled = false;
                    rltMarcajes.Enabled = false;
                    rltReporteador.Enabled = false;
                }
                else
                {
                    rltCargos.Enabled = true;
                    rltMarcajes.Enabled = true;
                    rltReporteador.Enabled = true;
                }

                // Configurar la interfaz de usuario
                if (userInfo != null)
                {
                    // Only the Supervisor role can use the registration tile, which opens
                    // frmConfiguracion.
                    rltRegistro.Enabled = userInfo.Rol == EnumRol.Supervisor;
                    btnUserInfo.Text = userInfo.UserName;
                }
                else
                {
                    btnUserInfo.Visible = false;
                }

                // Configurar la información de la base de datos y la dirección IP
                SqlConnectionStringBuilder cadenaConexion = new SqlConnectionStringBuilder(ConfigurationManager.ConnectionStrings["BD_MARCAJE"]?.ConnectionString);
                // For example, DataSource "srv" and InitialCatalog "db" are shown as "srv\db".
                lblBd2.Text = $"{cadenaConexion.DataSource}\\{cadenaConexion.InitialCatalog}";
                // The first address in the IPv4 family is picked; a host with only IPv6 addresses
                // leaves the label empty.
                IPAddress ipv4 = ipHostInfo.AddressList.FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork);
                lblIp2.Text = ipv4 != null ? ipv4.ToString() : string.Empty;
                lblPc2.Text = EstacionPc;
            }
            catch (Exception)
            {
                // Ignorar errores generales
            }
        }

        /// <summary>
        /// Opens the setup window on request, in the same modeless way that Load uses when no
        /// connection exists.
        /// </summary>
        private void rltInstalacion_Click(object sender, EventArgs e)
        {
            Control frmInstalacion = new frmInstalacion();
            frmInstalacion.BringToFront();
            frmInstalacion.Show();
        }

        private void rltPersonal_Click(object sender, EventArgs e)
        {
            frmPersonal frmPersonal = new frmPersonal();
            frmPersonal.ShowDialog();
        }

        private void rltRegistro_Click(object sender, EventArgs e)
        {
            frmConfiguracion frmConfiguracion = new frmConfiguracion();
            frmConfiguracion.ShowDialog();
        }

        private void rltCargos_Click(object sender, EventArgs e)
        {
            frmCargos frmCargos = new frmCargos();
            frmCargos.ShowDialog();
        }

        private void rdCambioClave_Click(object sender, EventArgs e)
        {
            // Sets up the user detail form for a password change only: the change option is
            // checked and locked, the role cannot be edited and the password box starts empty.
            frmDetalleUsuario frm = new frmDetalleUsuario();
            frm._datosSeguridad = userInfo;
            frm.OrigenFomulario = EnumOrigen.Configuracion;
            frm._datosPersonal = null;
            frm.rdCambiarClaveAcceso.Checked = true;
            frm.rdCambiarClaveAcceso.Enabled = false;
            frm.rdRol.Enabled = false;
            frm.txtPassword.Text = string.Empty;
            frm.ShowDialog();
        }

        private void rltMarcajes_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the reports dialog closes, so the menu stays hidden for that
            // whole time and reappears after it.
            Hide();
            frmReportes frmReportes = new frmReportes();
            frmReportes.ShowDialog();
            Show();
        }

        private void rltAcerca_Click(object sender, EventArgs e)
        {
            Hide();
            frmAcerca frmAcerca = new frmAcerca();
            frmAcerca.ShowDialog();
            Show();
        }

        private void rltReporteador_Click(object sender, EventArgs e)
        {
            Hide();
            frmReporteador frm = new frmReporteador();
            frm.ShowDialog();
            Show();
        }

        private void rltConsultaHuella_Click(object sender, EventArgs e)
        {
            Hide();
            frmHuellaConsulta frm = new frmHuellaConsulta();
            frm.ShowDialog();
            Show();
        }

        private void frmPrincipal_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Only this exact setting value closes the whole application when the menu closes;
            // with any other value, closing the menu leaves the application running.
            if (ConfigurationManager.AppSettings["Inicio"] =="2")
            {
                Application.Exit();
            }
           
        }

        /// <summary>
        /// Disposes the designer's component container before the base form releases its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
