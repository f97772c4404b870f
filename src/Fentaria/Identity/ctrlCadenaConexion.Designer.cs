namespace Fentaria.Identity
{
    partial class ctrlCadenaConexion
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
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.btnGuardar = new Telerik.WinControls.UI.RadButton();
            this.rdServidores = new Telerik.WinControls.UI.RadDropDownList();
            this.radWaitingBar1 = new Telerik.WinControls.UI.RadWaitingBar();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.rdBaseDatos = new Telerik.WinControls.UI.RadDropDownList();
            this.chkSeguridadIntegrada = new Telerik.WinControls.UI.RadCheckBox();
            this.radLabel11 = new Telerik.WinControls.UI.RadLabel();
            this.txtUsuario = new Telerik.WinControls.UI.RadTextBox();
            this.btnVerificar = new Telerik.WinControls.UI.RadButton();
            this.radLabel9 = new Telerik.WinControls.UI.RadLabel();
            this.txtPassword = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel8 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel7 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel6 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this._errProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnGuardar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdServidores)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radWaitingBar1)).BeginInit();
            this.radWaitingBar1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdBaseDatos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSeguridadIntegrada)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsuario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnVerificar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox1.Controls.Add(this.btnGuardar);
            this.radGroupBox1.Controls.Add(this.rdServidores);
            this.radGroupBox1.Controls.Add(this.radWaitingBar1);
            this.radGroupBox1.Controls.Add(this.rdBaseDatos);
            this.radGroupBox1.Controls.Add(this.chkSeguridadIntegrada);
            this.radGroupBox1.Controls.Add(this.radLabel11);
            this.radGroupBox1.Controls.Add(this.txtUsuario);
            this.radGroupBox1.Controls.Add(this.btnVerificar);
            this.radGroupBox1.Controls.Add(this.radLabel9);
            this.radGroupBox1.Controls.Add(this.txtPassword);
            this.radGroupBox1.Controls.Add(this.radLabel8);
            this.radGroupBox1.Controls.Add(this.radLabel7);
            this.radGroupBox1.Controls.Add(this.radLabel6);
            this.radGroupBox1.HeaderText = "";
            this.radGroupBox1.Location = new System.Drawing.Point(3, 47);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Size = new System.Drawing.Size(430, 309);
            this.radGroupBox1.TabIndex = 8;
            this.radGroupBox1.ThemeName = "TelerikMetroBlue";
            // 
            // btnGuardar
            // 
            this.btnGuardar.Location = new System.Drawing.Point(319, 277);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(96, 24);
            this.btnGuardar.TabIndex = 22;
            this.btnGuardar.Text = "Guardar";
            this.btnGuardar.ThemeName = "TelerikMetroBlue";
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // rdServidores
            // 
            this.rdServidores.Location = new System.Drawing.Point(100, 52);
            this.rdServidores.Name = "rdServidores";
            this.rdServidores.Size = new System.Drawing.Size(315, 22);
            this.rdServidores.TabIndex = 21;
            this.rdServidores.ThemeName = "TelerikMetroBlue";
            this.rdServidores.Click += new System.EventHandler(this.rdServidores_Click);
            // 
            // radWaitingBar1
            // 
            this.radWaitingBar1.Controls.Add(this.radLabel2);
            this.radWaitingBar1.Location = new System.Drawing.Point(16, 235);
            this.radWaitingBar1.Name = "radWaitingBar1";
            this.radWaitingBar1.Size = new System.Drawing.Size(399, 24);
            this.radWaitingBar1.TabIndex = 20;
            this.radWaitingBar1.Text = "radWaitingBar1";
            this.radWaitingBar1.ThemeName = "TelerikMetroBlue";
            this.radWaitingBar1.Visible = false;
            // 
            // radLabel2
            // 
            this.radLabel2.AutoSize = false;
            this.radLabel2.BackColor = System.Drawing.Color.Transparent;
            this.radLabel2.Location = new System.Drawing.Point(0, 3);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(399, 18);
            this.radLabel2.TabIndex = 1;
            this.radLabel2.Text = "Cargando información de Servidores SQL Server...";
            this.radLabel2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radLabel2.Visible = false;
            // 
            // rdBaseDatos
            // 
            this.rdBaseDatos.Location = new System.Drawing.Point(100, 196);
            this.rdBaseDatos.Name = "rdBaseDatos";
            this.rdBaseDatos.Size = new System.Drawing.Size(315, 22);
            this.rdBaseDatos.TabIndex = 19;
            this.rdBaseDatos.ThemeName = "TelerikMetroBlue";
            this.rdBaseDatos.Click += new System.EventHandler(this.rdBaseDatos_Click);
            // 
            // chkSeguridadIntegrada
            // 
            this.chkSeguridadIntegrada.Location = new System.Drawing.Point(100, 87);
            this.chkSeguridadIntegrada.Name = "chkSeguridadIntegrada";
            this.chkSeguridadIntegrada.Size = new System.Drawing.Size(232, 19);
            this.chkSeguridadIntegrada.TabIndex = 18;
            this.chkSeguridadIntegrada.Text = "Usar seguridad integrada de Windows";
            this.chkSeguridadIntegrada.ThemeName = "TelerikMetroBlue";
            this.chkSeguridadIntegrada.Click += new System.EventHandler(this.chkSeguridadIntegrada_Click);
            // 
            // radLabel11
            // 
            this.radLabel11.Location = new System.Drawing.Point(17, 196);
            this.radLabel11.Name = "radLabel11";
            this.radLabel11.Size = new System.Drawing.Size(77, 18);
            this.radLabel11.TabIndex = 16;
            this.radLabel11.Text = "Base de Datos";
            // 
            // txtUsuario
            // 
            this.txtUsuario.Location = new System.Drawing.Point(100, 119);
            this.txtUsuario.Name = "txtUsuario";
            this.txtUsuario.Size = new System.Drawing.Size(315, 22);
            this.txtUsuario.TabIndex = 14;
            this.txtUsuario.ThemeName = "TelerikMetroBlue";
            // 
            // btnVerificar
            // 
            this.btnVerificar.Location = new System.Drawing.Point(208, 277);
            this.btnVerificar.Name = "btnVerificar";
            this.btnVerificar.Size = new System.Drawing.Size(96, 24);
            this.btnVerificar.TabIndex = 12;
            this.btnVerificar.Text = "Verificar";
            this.btnVerificar.ThemeName = "TelerikMetroBlue";
            this.btnVerificar.Click += new System.EventHandler(this.btnVerificar_Click);
            // 
            // radLabel9
            // 
            this.radLabel9.Location = new System.Drawing.Point(17, 155);
            this.radLabel9.Name = "radLabel9";
            this.radLabel9.Size = new System.Drawing.Size(53, 18);
            this.radLabel9.TabIndex = 9;
            this.radLabel9.Text = "Password";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(100, 155);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(315, 22);
            this.txtPassword.TabIndex = 8;
            this.txtPassword.ThemeName = "TelerikMetroBlue";
            // 
            // radLabel8
            // 
            this.radLabel8.Location = new System.Drawing.Point(16, 119);
            this.radLabel8.Name = "radLabel8";
            this.radLabel8.Size = new System.Drawing.Size(44, 18);
            this.radLabel8.TabIndex = 7;
            this.radLabel8.Text = "Usuario";
            // 
            // radLabel7
            // 
            this.radLabel7.Location = new System.Drawing.Point(16, 52);
            this.radLabel7.Name = "radLabel7";
            this.radLabel7.Size = new System.Drawing.Size(47, 18);
            this.radLabel7.TabIndex = 5;
            this.radLabel7.Text = "Servidor";
            // 
            // radLabel6
            // 
            this.radLabel6.AutoSize = false;
            this.radLabel6.Location = new System.Drawing.Point(16, 10);
            this.radLabel6.Name = "radLabel6";
            this.radLabel6.Size = new System.Drawing.Size(409, 36);
            this.radLabel6.TabIndex = 2;
            this.radLabel6.Text = "Haga click en verificar para realizar una comprobación de conectividad a la base de datos.";
            // 
            // radLabel1
            // 
            this.radLabel1.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel1.Location = new System.Drawing.Point(3, 5);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(207, 33);
            this.radLabel1.TabIndex = 9;
            this.radLabel1.Text = "Cadena de Conexión";
            // 
            // _errProvider
            // 
            this._errProvider.ContainerControl = this;
            // 
            // ctrlCadenaConexion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.radGroupBox1);
            this.Name = "ctrlCadenaConexion";
            this.Size = new System.Drawing.Size(442, 361);
            this.Load += new System.EventHandler(this.ctrlCadenaConexion_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            this.radGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnGuardar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdServidores)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radWaitingBar1)).EndInit();
            this.radWaitingBar1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdBaseDatos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSeguridadIntegrada)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsuario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnVerificar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Telerik.WinControls.UI.RadGroupBox radGroupBox1;
        private Telerik.WinControls.UI.RadLabel radLabel11;
        private Telerik.WinControls.UI.RadTextBox txtUsuario;
        private Telerik.WinControls.UI.RadButton btnVerificar;
        private Telerik.WinControls.UI.RadLabel radLabel9;
        private Telerik.WinControls.UI.RadTextBox txtPassword;
        private Telerik.WinControls.UI.RadLabel radLabel8;
        private Telerik.WinControls.UI.RadLabel radLabel7;
        private Telerik.WinControls.UI.RadLabel radLabel6;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadCheckBox chkSeguridadIntegrada;
        private Telerik.WinControls.UI.RadDropDownList rdBaseDatos;
        private Telerik.WinControls.UI.RadWaitingBar radWaitingBar1;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        public Telerik.WinControls.UI.RadDropDownList rdServidores;
        private Telerik.WinControls.UI.RadButton btnGuardar;
        private System.Windows.Forms.ErrorProvider _errProvider;
    }
}
