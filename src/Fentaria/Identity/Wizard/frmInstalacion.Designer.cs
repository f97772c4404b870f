namespace Fentaria.Identity.Wizard
{
    partial class frmInstalacion
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInstalacion));
            this.ofDialog = new System.Windows.Forms.OpenFileDialog();
            this._errProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.txtBaseDatosInstalacion = new Telerik.WinControls.UI.RadTextBox();
            this.chkSeguridadIntegrada = new Telerik.WinControls.UI.RadCheckBox();
            this.radLabel11 = new Telerik.WinControls.UI.RadLabel();
            this.txtBaseDatosTienda = new Telerik.WinControls.UI.RadTextBox();
            this.txtUsuario = new Telerik.WinControls.UI.RadTextBox();
            this.txtServidor = new Telerik.WinControls.UI.RadTextBox();
            this.btnVerificar = new Telerik.WinControls.UI.RadButton();
            this.radLabel9 = new Telerik.WinControls.UI.RadLabel();
            this.txtPassword = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel8 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel7 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel6 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.btnExplorar = new Telerik.WinControls.UI.RadButton();
            this.txtRuta = new Telerik.WinControls.UI.RadTextBox();
            this.btnInstalar = new Telerik.WinControls.UI.RadButton();
            this.rdWait = new Telerik.WinControls.UI.RadWaitingBar();
            this.telerikMetroTheme1 = new Telerik.WinControls.Themes.TelerikMetroTheme();
            ((System.ComponentModel.ISupportInitialize)(this._errProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBaseDatosInstalacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSeguridadIntegrada)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBaseDatosTienda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsuario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServidor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnVerificar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnExplorar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRuta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnInstalar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdWait)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // ofDialog
            // 
            this.ofDialog.FileName = "openFileDialog1";
            // 
            // _errProvider
            // 
            this._errProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.AlwaysBlink;
            this._errProvider.ContainerControl = this;
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox1.Controls.Add(this.radLabel1);
            this.radGroupBox1.Controls.Add(this.txtBaseDatosInstalacion);
            this.radGroupBox1.Controls.Add(this.chkSeguridadIntegrada);
            this.radGroupBox1.Controls.Add(this.radLabel11);
            this.radGroupBox1.Controls.Add(this.txtBaseDatosTienda);
            this.radGroupBox1.Controls.Add(this.txtUsuario);
            this.radGroupBox1.Controls.Add(this.txtServidor);
            this.radGroupBox1.Controls.Add(this.btnVerificar);
            this.radGroupBox1.Controls.Add(this.radLabel9);
            this.radGroupBox1.Controls.Add(this.txtPassword);
            this.radGroupBox1.Controls.Add(this.radLabel8);
            this.radGroupBox1.Controls.Add(this.radLabel7);
            this.radGroupBox1.Controls.Add(this.radLabel6);
            this.radGroupBox1.HeaderText = "Información Cadena de Conexión";
            this.radGroupBox1.Location = new System.Drawing.Point(12, 100);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Size = new System.Drawing.Size(491, 292);
            this.radGroupBox1.TabIndex = 3;
            this.radGroupBox1.Text = "Información Cadena de Conexión";
            this.radGroupBox1.ThemeName = "TelerikMetroBlue";
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(360, 178);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(114, 18);
            this.radLabel1.TabIndex = 21;
            this.radLabel1.Text = "Base de Datos Tienda";
            this.radLabel1.Visible = false;
            // 
            // txtBaseDatosInstalacion
            // 
            this.txtBaseDatosInstalacion.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBaseDatosInstalacion.Location = new System.Drawing.Point(155, 224);
            this.txtBaseDatosInstalacion.Name = "txtBaseDatosInstalacion";
            this.txtBaseDatosInstalacion.Size = new System.Drawing.Size(196, 20);
            this.txtBaseDatosInstalacion.TabIndex = 7;
            this.txtBaseDatosInstalacion.ThemeName = "TelerikMetroBlue";
            this.txtBaseDatosInstalacion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBaseDatosInstalacion_KeyPress);
            // 
            // chkSeguridadIntegrada
            // 
            this.chkSeguridadIntegrada.Location = new System.Drawing.Point(100, 107);
            this.chkSeguridadIntegrada.Name = "chkSeguridadIntegrada";
            this.chkSeguridadIntegrada.Size = new System.Drawing.Size(211, 18);
            this.chkSeguridadIntegrada.TabIndex = 4;
            this.chkSeguridadIntegrada.Text = "Usar seguridad integrada de Windows";
            this.chkSeguridadIntegrada.ThemeName = "TelerikMetroBlue";
            this.chkSeguridadIntegrada.Click += new System.EventHandler(this.chkSeguridadIntegrada_Click);
            // 
            // radLabel11
            // 
            this.radLabel11.Location = new System.Drawing.Point(16, 224);
            this.radLabel11.Name = "radLabel11";
            this.radLabel11.Size = new System.Drawing.Size(117, 18);
            this.radLabel11.TabIndex = 16;
            this.radLabel11.Text = "Base de Datos Normal";
            // 
            // txtBaseDatosTienda
            // 
            this.txtBaseDatosTienda.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBaseDatosTienda.Location = new System.Drawing.Point(419, 147);
            this.txtBaseDatosTienda.Name = "txtBaseDatosTienda";
            this.txtBaseDatosTienda.Size = new System.Drawing.Size(45, 20);
            this.txtBaseDatosTienda.TabIndex = 8;
            this.txtBaseDatosTienda.ThemeName = "TelerikMetroBlue";
            this.txtBaseDatosTienda.Visible = false;
            this.txtBaseDatosTienda.TextChanged += new System.EventHandler(this.txtBaseDatosTienda_TextChanged);
            // 
            // txtUsuario
            // 
            this.txtUsuario.Location = new System.Drawing.Point(100, 132);
            this.txtUsuario.Name = "txtUsuario";
            this.txtUsuario.Size = new System.Drawing.Size(251, 20);
            this.txtUsuario.TabIndex = 5;
            this.txtUsuario.ThemeName = "TelerikMetroBlue";
            // 
            // txtServidor
            // 
            this.txtServidor.Location = new System.Drawing.Point(100, 76);
            this.txtServidor.Name = "txtServidor";
            this.txtServidor.Size = new System.Drawing.Size(251, 20);
            this.txtServidor.TabIndex = 2;
            this.txtServidor.ThemeName = "TelerikMetroBlue";
            // 
            // btnVerificar
            // 
            this.btnVerificar.Location = new System.Drawing.Point(378, 76);
            this.btnVerificar.Name = "btnVerificar";
            this.btnVerificar.Size = new System.Drawing.Size(96, 24);
            this.btnVerificar.TabIndex = 9;
            this.btnVerificar.Text = "Verificar";
            this.btnVerificar.ThemeName = "TelerikMetroBlue";
            this.btnVerificar.Click += new System.EventHandler(this.btnVerificar_Click);
            // 
            // radLabel9
            // 
            this.radLabel9.Location = new System.Drawing.Point(16, 176);
            this.radLabel9.Name = "radLabel9";
            this.radLabel9.Size = new System.Drawing.Size(63, 18);
            this.radLabel9.TabIndex = 9;
            this.radLabel9.Text = "Contraseña";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(100, 176);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(251, 20);
            this.txtPassword.TabIndex = 6;
            this.txtPassword.ThemeName = "TelerikMetroBlue";
            // 
            // radLabel8
            // 
            this.radLabel8.Location = new System.Drawing.Point(16, 132);
            this.radLabel8.Name = "radLabel8";
            this.radLabel8.Size = new System.Drawing.Size(44, 18);
            this.radLabel8.TabIndex = 7;
            this.radLabel8.Text = "Usuario";
            // 
            // radLabel7
            // 
            this.radLabel7.Location = new System.Drawing.Point(16, 76);
            this.radLabel7.Name = "radLabel7";
            this.radLabel7.Size = new System.Drawing.Size(47, 18);
            this.radLabel7.TabIndex = 5;
            this.radLabel7.Text = "Servidor";
            // 
            // radLabel6
            // 
            this.radLabel6.AutoSize = false;
            this.radLabel6.Location = new System.Drawing.Point(16, 34);
            this.radLabel6.Name = "radLabel6";
            this.radLabel6.Size = new System.Drawing.Size(470, 36);
            this.radLabel6.TabIndex = 2;
            this.radLabel6.Text = "Haga click en verificar para realizar una comprobación de conectividad a la base de datos.";
            // 
            // radLabel4
            // 
            this.radLabel4.AutoSize = false;
            this.radLabel4.Location = new System.Drawing.Point(12, 12);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(491, 52);
            this.radLabel4.TabIndex = 6;
            this.radLabel4.Text = "<html>Especifique la localización actual de la base de datos con sus respectivas credenciales y BD para su configuración.</html>";
            // 
            // radLabel5
            // 
            this.radLabel5.Location = new System.Drawing.Point(28, 70);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.Size = new System.Drawing.Size(67, 18);
            this.radLabel5.TabIndex = 2;
            this.radLabel5.Text = "Localización";
            this.radLabel5.Visible = false;
            // 
            // btnExplorar
            // 
            this.btnExplorar.Location = new System.Drawing.Point(407, 70);
            this.btnExplorar.Name = "btnExplorar";
            this.btnExplorar.Size = new System.Drawing.Size(96, 24);
            this.btnExplorar.TabIndex = 1;
            this.btnExplorar.Text = "Explorar";
            this.btnExplorar.ThemeName = "TelerikMetroBlue";
            this.btnExplorar.Visible = false;
            this.btnExplorar.Click += new System.EventHandler(this.btnExplorar_Click);
            // 
            // txtRuta
            // 
            this.txtRuta.Location = new System.Drawing.Point(112, 70);
            this.txtRuta.Name = "txtRuta";
            this.txtRuta.Size = new System.Drawing.Size(251, 20);
            this.txtRuta.TabIndex = 0;
            this.txtRuta.ThemeName = "TelerikMetroBlue";
            this.txtRuta.Visible = false;
            // 
            // btnInstalar
            // 
            this.btnInstalar.Location = new System.Drawing.Point(407, 398);
            this.btnInstalar.Name = "btnInstalar";
            this.btnInstalar.Size = new System.Drawing.Size(96, 24);
            this.btnInstalar.TabIndex = 10;
            this.btnInstalar.Text = "Guardar";
            this.btnInstalar.ThemeName = "TelerikMetroBlue";
            this.btnInstalar.Click += new System.EventHandler(this.btnInstalar_Click);
            // 
            // rdWait
            // 
            this.rdWait.Location = new System.Drawing.Point(12, 398);
            this.rdWait.Name = "rdWait";
            this.rdWait.Size = new System.Drawing.Size(351, 24);
            this.rdWait.TabIndex = 11;
            this.rdWait.Text = "radWaitingBar1";
            this.rdWait.ThemeName = "TelerikMetroBlue";
            this.rdWait.Visible = false;
            // 
            // frmInstalacion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(513, 431);
            this.Controls.Add(this.txtRuta);
            this.Controls.Add(this.radLabel5);
            this.Controls.Add(this.rdWait);
            this.Controls.Add(this.btnExplorar);
            this.Controls.Add(this.btnInstalar);
            this.Controls.Add(this.radGroupBox1);
            this.Controls.Add(this.radLabel4);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInstalacion";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "  Asistente de Configuración de Conexión";
            this.ThemeName = "TelerikMetro";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmInstalacion_FormClosing);
            this.Load += new System.EventHandler(this.frmInstalacion_Load);
            ((System.ComponentModel.ISupportInitialize)(this._errProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            this.radGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBaseDatosInstalacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSeguridadIntegrada)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBaseDatosTienda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsuario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServidor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnVerificar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnExplorar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRuta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnInstalar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdWait)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.OpenFileDialog ofDialog;
        private System.Windows.Forms.ErrorProvider _errProvider;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox1;
        private Telerik.WinControls.UI.RadLabel radLabel11;
        private Telerik.WinControls.UI.RadTextBox txtBaseDatosTienda;
        private Telerik.WinControls.UI.RadTextBox txtUsuario;
        private Telerik.WinControls.UI.RadTextBox txtServidor;
        private Telerik.WinControls.UI.RadButton btnVerificar;
        private Telerik.WinControls.UI.RadLabel radLabel9;
        private Telerik.WinControls.UI.RadTextBox txtPassword;
        private Telerik.WinControls.UI.RadLabel radLabel8;
        private Telerik.WinControls.UI.RadLabel radLabel7;
        private Telerik.WinControls.UI.RadLabel radLabel6;
        private Telerik.WinControls.UI.RadLabel radLabel4;
        private Telerik.WinControls.UI.RadLabel radLabel5;
        private Telerik.WinControls.UI.RadButton btnExplorar;
        private Telerik.WinControls.UI.RadTextBox txtRuta;
        private Telerik.WinControls.UI.RadButton btnInstalar;
        private Telerik.WinControls.UI.RadWaitingBar rdWait;
        private Telerik.WinControls.UI.RadCheckBox chkSeguridadIntegrada;
        private Telerik.WinControls.UI.RadTextBox txtBaseDatosInstalacion;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.Themes.TelerikMetroTheme telerikMetroTheme1;
    }
}
