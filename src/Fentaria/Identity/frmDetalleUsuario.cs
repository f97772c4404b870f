/*
 * Lets a user create or edit an application login and save it through the Seguridad business
 * class. The caller sets OrigenFomulario and either _datosPersonal or _datosSeguridad before the
 * form is shown. The Load handler fills the fields from whichever record the origin selects. The
 * save handler checks the fields, refuses a new login whose user name already exists, and passes
 * the record to Guardar.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Fentaria.Identity.Business;
using log4net;
using Telerik.WinControls;
using Telerik.WinControls.UI;


namespace Fentaria.Identity
{
	public class frmDetalleUsuario : RadForm
	{
		[CLSCompliant(false)]
		public DatosPersonal _datosPersonal;
		[CLSCompliant(false)]
		public DatosSeguridad _datosSeguridad;
		public EnumOrigen OrigenFomulario;
		[CLSCompliant(false)]
		public string CnCadenaConexion;
		private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		private IContainer components;
		private RadGroupBox radGroupBox1;
		private RadTextBoxControl txtUserName;
		private RadLabel radLabel2;
		private RadLabel radLabel1;
		private RadLabel radLabel3;
		private RadButton btnGuardar;
		private ErrorProvider errProvider;
		public RadCheckBox rdCambiarClaveAcceso;
		public RadDropDownList rdRol;
		public RadTextBoxControl txtPassword;

		public frmDetalleUsuario()
		{
			InitializeComponent();
			// ConnectionStrings returns null for an absent entry, so the constructor throws if
			// "BD_MARCAJE" is not configured.
			CnCadenaConexion = ConfigurationManager.ConnectionStrings["BD_MARCAJE"].ToString();
		}

		private void btnGuardar_Click(object sender, EventArgs e)
		{
			errProvider.Clear();

			// Only the first empty field gets flagged, because each check returns before the next
			// one runs. A role typed rather than picked from the list counts as empty.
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

			if (rdRol.Text.Length == 0 || rdRol.SelectedIndex < 0)
			{
				errProvider.SetError(rdRol, "Campo no puede estar vacio");
				return;
			}


			var bsSeg = new Seguridad(CnCadenaConexion);
			// A null record means a new login, so only new logins get the uniqueness check;
			// existing ones keep their user name locked by Load.
			var objSeg = OrigenFomulario == EnumOrigen.Personal ? _datosPersonal.SeguridadInfo : _datosSeguridad;
			if (objSeg == null)
			{
				if (bsSeg.BuscarPorUserName(txtUserName.Text))
				{
					errProvider.SetError(txtUserName, "Nombre de usuario ya se encuentra en uso. Por favor verifique...");
					return;
				}

				objSeg = new DatosSeguridad();
				// Configuracion-origin logins get IdPersonal 0; other logins get the staff
				// member's id.
				objSeg.IdPersonal = OrigenFomulario == EnumOrigen.Configuracion ? 0 : _datosPersonal.IdPersonal;
			}

			objSeg.UserName = txtUserName.Text;
			objSeg.Password = txtPassword.Text;
			// The list index is used as the enum value, so ADMINISTRADOR (0), SISTEMAS (1) and SUPERVISOR (2)
			// must stay in enum order.
			objSeg.Rol = (EnumRol) rdRol.SelectedIndex;

			if (bsSeg.Guardar(objSeg, rdCambiarClaveAcceso.Checked))
			{
				Dispose();
			}
			else
			{
				RadMessageBox.SetThemeName(ThemeName);
				RadMessageBox.Show("No es posible almacenar la informacion del Usuario." + "Por favor verifique su datos.", "FENTARIA", MessageBoxButtons.OK);
			}
		}

		private void frmDetalleUsuario_Load(object sender, EventArgs e)
		{
			try
			{
				txtUserName.Text = String.Empty;
				txtPassword.Text = String.Empty;


				switch (OrigenFomulario)
				{
					case EnumOrigen.Personal:
						if (_datosPersonal.SeguridadInfo != null)
						{
							txtUserName.Text = _datosPersonal.SeguridadInfo.UserName;
							// If the checkbox is already checked, the field is left blank so a new
							// password must be typed.
							txtPassword.Text = rdCambiarClaveAcceso.Checked ? string.Empty : _datosPersonal.SeguridadInfo.Password;
							// GetHashCode on an enum returns its underlying integer, which selects
							// the matching list item.
							rdRol.SelectedIndex = _datosPersonal.SeguridadInfo.Rol.GetHashCode();
							txtUserName.Enabled = false;
							rdCambiarClaveAcceso.Visible = true;
						}
						else
						{
							rdCambiarClaveAcceso.Visible = false;
							// Checking the box here fires the toggle handler, which clears the
							// password and focuses it.
							rdCambiarClaveAcceso.Checked = true;
						}
						break;
					case EnumOrigen.Configuracion:
						if (_datosSeguridad != null)
						{
							txtUserName.Text = _datosSeguridad.UserName;
							txtPassword.Text = rdCambiarClaveAcceso.Checked ? string.Empty : _datosSeguridad.Password;
							rdRol.SelectedIndex = _datosSeguridad.Rol.GetHashCode();
							txtUserName.Enabled = false;
							rdCambiarClaveAcceso.Visible = true;
						}
						else
						{
							rdCambiarClaveAcceso.Visible = false;
							rdCambiarClaveAcceso.Checked = true;
						}
						break;
				}
			}
			catch (Exception ex)
			{
				RadMessageBox.Show("Se ha generado un error no manejado por la aplicación.", "FENTARIA", MessageBoxButtons.OK, RadMessageIcon.Error);
				Log.Fatal("Se ha generado un error mostrando el detalle del personal.", ex);
				Dispose();
			}
		}

		/// <summary>
		/// Any toggle, on or off, discards the password text.
		/// </summary>
		private void rdCambiarClaveAcceso_ToggleStateChanged(object sender, StateChangedEventArgs args)
		{
			txtPassword.Text = string.Empty;
			txtPassword.Focus();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// User names are forced to upper case here, so they are saved and looked up in upper case.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			RadListDataItem radListDataItem1 = new RadListDataItem();
			RadListDataItem radListDataItem2 = new RadListDataItem();
			RadListDataItem radListDataItem3 = new RadListDataItem();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmDetalleUsuario));
			radGroupBox1 = new RadGroupBox();
			rdCambiarClaveAcceso = new RadCheckBox();
			radLabel3 = new RadLabel();
			radLabel2 = new RadLabel();
			radLabel1 = new RadLabel();
			rdRol = new RadDropDownList();
			txtPassword = new RadTextBoxControl();
			txtUserName = new RadTextBoxControl();
			btnGuardar = new RadButton();
			errProvider = new ErrorProvider(components);
			((ISupportInitialize) radGroupBox1).BeginInit();
			radGroupBox1.SuspendLayout();
			((ISupportInitialize) rdCambiarClaveAcceso).BeginInit();
			((ISupportInitialize) radLabel3).BeginInit();
			((ISupportInitialize) radLabel2).BeginInit();
			((ISupportInitialize) radLabel1).BeginInit();
			((ISupportInitialize) rdRol).BeginInit();
			((ISupportInitialize) txtPassword).BeginInit();
			((ISupportInitialize) txtUserName).BeginInit();
			((ISupportInitialize) btnGuardar).BeginInit();
			((ISupportInitialize) errProvider).BeginInit();
			((ISupportInitialize) this).BeginInit();
			SuspendLayout();
			//
			// radGroupBox1
			//
			radGroupBox1.AccessibleRole = AccessibleRole.Grouping;
			radGroupBox1.Controls.Add(rdCambiarClaveAcceso);
			radGroupBox1.Controls.Add(radLabel3);
			radGroupBox1.Controls.Add(radLabel2);
			radGroupBox1.Controls.Add(radLabel1);
			radGroupBox1.Controls.Add(rdRol);
			radGroupBox1.Controls.Add(txtPassword);
			radGroupBox1.Controls.Add(txtUserName);
			radGroupBox1.HeaderText = "";
			radGroupBox1.Location = new Point(2, 12);
			radGroupBox1.Name = "radGroupBox1";
			radGroupBox1.Size = new Size(451, 159);
			radGroupBox1.TabIndex = 0;
			radGroupBox1.ThemeName = "TelerikMetroBlue";
			//
			// rdCambiarClaveAcceso
			//
			rdCambiarClaveAcceso.Location = new Point(137, 133);
			rdCambiarClaveAcceso.Name = "rdCambiarClaveAcceso";
			rdCambiarClaveAcceso.Size = new Size(157, 19);
			rdCambiarClaveAcceso.TabIndex = 10;
			rdCambiarClaveAcceso.Text = "Cambiar clave de acceso";
			rdCambiarClaveAcceso.ThemeName = "TelerikMetroBlue";
			rdCambiarClaveAcceso.ToggleStateChanged += new StateChangedEventHandler(rdCambiarClaveAcceso_ToggleStateChanged);
			//
			// radLabel3
			//
			radLabel3.Location = new Point(13, 105);
			radLabel3.Name = "radLabel3";
			radLabel3.Size = new Size(79, 18);
			radLabel3.TabIndex = 9;
			radLabel3.Text = "Rol de Usuario";
			//
			// radLabel2
			//
			radLabel2.Location = new Point(13, 63);
			radLabel2.Name = "radLabel2";
			radLabel2.Size = new Size(71, 18);
			radLabel2.TabIndex = 8;
			radLabel2.Text = "Clave Acceso";
			//
			// radLabel1
			//
			radLabel1.Location = new Point(13, 21);
			radLabel1.Name = "radLabel1";
			radLabel1.Size = new Size(89, 18);
			radLabel1.TabIndex = 7;
			radLabel1.Text = "Nombre Usuario";
			//
			// rdRol
			//
			radListDataItem1.Text = "ADMINISTRADOR";
			radListDataItem2.Text = "SISTEMAS";
			radListDataItem3.Text = "SUPERVISOR";
			rdRol.Items.Add(radListDataItem1);
			rdRol.Items.Add(radListDataItem2);
			rdRol.Items.Add(radListDataItem3);
			rdRol.Location = new Point(137, 105);
			rdRol.Name = "rdRol";
			rdRol.Size = new Size(285, 24);
			rdRol.TabIndex = 6;
			rdRol.ThemeName = "TelerikMetroBlue";
			//
			// txtPassword
			//
			txtPassword.Location = new Point(137, 63);
			txtPassword.MaxLength = 50;
			txtPassword.Name = "txtPassword";
			txtPassword.PasswordChar = '*';
			txtPassword.Size = new Size(285, 20);
			txtPassword.TabIndex = 2;
			txtPassword.ThemeName = "TelerikMetroBlue";
			//
			// txtUserName
			//
			txtUserName.CharacterCasing = CharacterCasing.Upper;
			txtUserName.Location = new Point(137, 21);
			txtUserName.MaxLength = 50;
			txtUserName.Name = "txtUserName";
			txtUserName.Size = new Size(285, 20);
			txtUserName.TabIndex = 1;
			txtUserName.ThemeName = "TelerikMetroBlue";
			//
			// btnGuardar
			//
			btnGuardar.Location = new Point(343, 177);
			btnGuardar.Name = "btnGuardar";
			btnGuardar.Size = new Size(110, 24);
			btnGuardar.TabIndex = 3;
			btnGuardar.Text = "Guardar";
			btnGuardar.ThemeName = "TelerikMetroBlue";
			btnGuardar.Click += new EventHandler(btnGuardar_Click);
			//
			// errProvider
			//
			errProvider.ContainerControl = this;
			//
			// frmDetalleUsuario
			//
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(462, 204);
			Controls.Add(btnGuardar);
			Controls.Add(radGroupBox1);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			Icon = (Icon) resources.GetObject("$this.Icon");
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "frmDetalleUsuario";
			RootElement.ApplyShapeToControl = true;
			ShowIcon = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "  Detalle Usuario Aplicación";
			ThemeName = "TelerikMetroBlue";
			Load += new EventHandler(frmDetalleUsuario_Load);
			((ISupportInitialize) radGroupBox1).EndInit();
			radGroupBox1.ResumeLayout(false);
			radGroupBox1.PerformLayout();
			((ISupportInitialize) rdCambiarClaveAcceso).EndInit();
			((ISupportInitialize) radLabel3).EndInit();
			((ISupportInitialize) radLabel2).EndInit();
			((ISupportInitialize) radLabel1).EndInit();
			((ISupportInitialize) rdRol).EndInit();
			((ISupportInitialize) txtPassword).EndInit();
			((ISupportInitialize) txtUserName).EndInit();
			((ISupportInitialize) btnGuardar).EndInit();
			((ISupportInitialize) errProvider).EndInit();
			((ISupportInitialize) this).EndInit();
			ResumeLayout(false);
		}
	}
}
