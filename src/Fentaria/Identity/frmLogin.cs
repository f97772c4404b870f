using System;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Fentaria.Identity.Business;
using log4net;
using Telerik.WinControls;

namespace Fentaria.Identity
{
    /// <summary>
    /// Ventana de accesos a Login al sistema.
    /// </summary>
    public partial class frmLogin : Telerik.WinControls.UI.RadForm
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        public bool CrediencialesCorrectas; // Flag para identificar que las credenciales son correctas
        public DatosSeguridad userInfo; // Objeto tipo Datos Seguridad del usuario que se esta logueando
        public string CnCadenaConexion; // Cadena de Conexión.
        private System.ComponentModel.IContainer components;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox1;
        private PictureBox pictureBox1;
        private Telerik.WinControls.UI.RadTextBox txtPassword;
        private Telerik.WinControls.UI.RadButton btnAceptar;
        private Telerik.WinControls.UI.RadTextBox txtUserName;
        private ErrorProvider errProvider;

        /// <summary>
        /// Crea la instancia de la pantalla de Login.
        /// </summary>
        public frmLogin()
        {
            InitializeComponent();
            // Asumimos que las credenciales en principio no son correctas
            CrediencialesCorrectas = false;
            CnCadenaConexion = ConfigurationManager.ConnectionStrings["BD_MARCAJE"].ToString();
        }

        /// <summary>
        /// Evento para el acceso del usuario en base a las credenciales de acceso.
        /// </summary>
        /// <param name="sender">Control que recibe el evento.</param>
        /// <param name="e">Eventos disparados.</param>
        private void btnAceptar_Click(object sender, EventArgs e)
        {
            errProvider.Clear();
            errProvider.BlinkStyle = ErrorBlinkStyle.AlwaysBlink;

            if (txtUserName.Text.Length == 0)
            {
                errProvider.SetError(txtUserName, "Campo no puede estar vacio");
                return;
            }
            if (txtPassword.Text.Length == 0)
            {
                errProvider.SetError(txtPassword, "Campo no puede estar vacio");
                return;
            }

            var clave = Crypto.EncryptString(txtPassword.Text.Trim());
            var seguridad = new Seguridad(CnCadenaConexion);
            var lista = seguridad.Listar();
            var result = false;

            foreach (var datosSeguridad in
                from datosSeguridad in lista
                where datosSeguridad.UserName == txtUserName.Text && datosSeguridad.Password == clave
                select datosSeguridad)
            {
                result = true;
                userInfo = datosSeguridad;
            }

            if (!result)
            {
                RadMessageBox.Show(
                    @"Usuario y/o Password no existen. Por favor verifique",
                    "FENTARIA",
                    MessageBoxButtons.OK,
                    RadMessageIcon.Info);

                CrediencialesCorrectas = false;
                return;
            }

            seguridad.ActualizarUltimoAcceso(txtUserName.Text.ToUpperInvariant());
            CrediencialesCorrectas = true;
            Hide();
        }

        /// <summary>
        /// Libera los recursos utilizados.
        /// </summary>
        /// <param name="disposing">true si se deben liberar los recursos administrados.</param>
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
