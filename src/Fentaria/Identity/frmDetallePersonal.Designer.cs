namespace Fentaria.Identity
{
    partial class frmDetallePersonal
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDetallePersonal));
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.rdMarcajeInterdiario = new Telerik.WinControls.UI.RadCheckBox();
            this.rdPersonal = new Telerik.WinControls.UI.RadMenu();
            this.rdPersonalGuardar = new Telerik.WinControls.UI.RadMenuItem();
            this.rdPersonalSalir = new Telerik.WinControls.UI.RadMenuItem();
            this.rdCredenciales = new Telerik.WinControls.UI.RadGroupBox();
            this.txtPassword = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel11 = new Telerik.WinControls.UI.RadLabel();
            this.txtUserName = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel10 = new Telerik.WinControls.UI.RadLabel();
            this.rdTieneAccesoAplicacion = new Telerik.WinControls.UI.RadCheckBox();
            this.txtCelular = new Telerik.WinControls.UI.RadTextBox();
            this.txtTelefono = new Telerik.WinControls.UI.RadTextBox();
            this.txtCedula = new Telerik.WinControls.UI.RadTextBox();
            this.rdActivo = new Telerik.WinControls.UI.RadCheckBox();
            this.radGroupBox2 = new Telerik.WinControls.UI.RadGroupBox();
            this.rdBrowse = new Telerik.WinControls.UI.RadBrowseEditor();
            this.picFoto = new System.Windows.Forms.PictureBox();
            this.rdUtilizaCarnet = new Telerik.WinControls.UI.RadCheckBox();
            this.radLabel9 = new Telerik.WinControls.UI.RadLabel();
            this.rdFechaIngreso = new Telerik.WinControls.UI.RadDateTimePicker();
            this.rdFechaNacimiento = new Telerik.WinControls.UI.RadDateTimePicker();
            this.radLabel8 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.rdCargo = new Telerik.WinControls.UI.RadDropDownList();
            this.txtNombres = new Telerik.WinControls.UI.RadTextBox();
            this.txtApellidos = new Telerik.WinControls.UI.RadTextBox();
            this.txtDireccion = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel6 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel7 = new Telerik.WinControls.UI.RadLabel();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.telerikMetroTheme1 = new Telerik.WinControls.Themes.TelerikMetroTheme();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rdMarcajeInterdiario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdPersonal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdCredenciales)).BeginInit();
            this.rdCredenciales.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdTieneAccesoAplicacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCelular)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTelefono)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCedula)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdActivo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).BeginInit();
            this.radGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rdBrowse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFoto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdUtilizaCarnet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdFechaIngreso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdFechaNacimiento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdCargo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombres)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtApellidos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDireccion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox1.Controls.Add(this.rdMarcajeInterdiario);
            this.radGroupBox1.Controls.Add(this.rdPersonal);
            this.radGroupBox1.Controls.Add(this.rdCredenciales);
            this.radGroupBox1.Controls.Add(this.rdTieneAccesoAplicacion);
            this.radGroupBox1.Controls.Add(this.txtCelular);
            this.radGroupBox1.Controls.Add(this.txtTelefono);
            this.radGroupBox1.Controls.Add(this.txtCedula);
            this.radGroupBox1.Controls.Add(this.rdActivo);
            this.radGroupBox1.Controls.Add(this.radGroupBox2);
            this.radGroupBox1.Controls.Add(this.rdUtilizaCarnet);
            this.radGroupBox1.Controls.Add(this.radLabel9);
            this.radGroupBox1.Controls.Add(this.rdFechaIngreso);
            this.radGroupBox1.Controls.Add(this.rdFechaNacimiento);
            this.radGroupBox1.Controls.Add(this.radLabel8);
            this.radGroupBox1.Controls.Add(this.radLabel4);
            this.radGroupBox1.Controls.Add(this.rdCargo);
            this.radGroupBox1.Controls.Add(this.txtNombres);
            this.radGroupBox1.Controls.Add(this.txtApellidos);
            this.radGroupBox1.Controls.Add(this.txtDireccion);
            this.radGroupBox1.Controls.Add(this.radLabel1);
            this.radGroupBox1.Controls.Add(this.radLabel2);
            this.radGroupBox1.Controls.Add(this.radLabel3);
            this.radGroupBox1.Controls.Add(this.radLabel5);
            this.radGroupBox1.Controls.Add(this.radLabel6);
            this.radGroupBox1.Controls.Add(this.radLabel7);
            this.radGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radGroupBox1.HeaderText = "";
            this.radGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Size = new System.Drawing.Size(720, 378);
            this.radGroupBox1.TabIndex = 0;
            this.radGroupBox1.ThemeName = "TelerikMetro";
            // 
            // rdMarcajeInterdiario
            // 
            this.rdMarcajeInterdiario.Location = new System.Drawing.Point(588, 71);
            this.rdMarcajeInterdiario.Name = "rdMarcajeInterdiario";
            this.rdMarcajeInterdiario.Size = new System.Drawing.Size(114, 18);
            this.rdMarcajeInterdiario.TabIndex = 12;
            this.rdMarcajeInterdiario.Text = "Marcaje interdiario";
            this.rdMarcajeInterdiario.ThemeName = "TelerikMetroBlue";
            this.rdMarcajeInterdiario.Visible = false;
            // 
            // rdPersonal
            // 
            this.rdPersonal.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.rdPersonalGuardar,
            this.rdPersonalSalir});
            this.rdPersonal.Location = new System.Drawing.Point(2, 18);
            this.rdPersonal.Name = "rdPersonal";
            this.rdPersonal.Padding = new System.Windows.Forms.Padding(2, 2, 0, 0);
            this.rdPersonal.Size = new System.Drawing.Size(716, 40);
            this.rdPersonal.TabIndex = 20;
            this.rdPersonal.ThemeName = "TelerikMetroBlue";
            // 
            // rdPersonalGuardar
            // 
            this.rdPersonalGuardar.Image = global::Fentaria.Identity.Properties.Resources.save_32;
            this.rdPersonalGuardar.Name = "rdPersonalGuardar";
            this.rdPersonalGuardar.Text = "Guardar";
            this.rdPersonalGuardar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.rdPersonalGuardar.UseCompatibleTextRendering = false;
            this.rdPersonalGuardar.Click += new System.EventHandler(this.rdPersonalGuardar_Click);
            // 
            // rdPersonalSalir
            // 
            this.rdPersonalSalir.Image = global::Fentaria.Identity.Properties.Resources.logout_32;
            this.rdPersonalSalir.Name = "rdPersonalSalir";
            this.rdPersonalSalir.Text = "  Salir";
            this.rdPersonalSalir.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.rdPersonalSalir.UseCompatibleTextRendering = false;
            this.rdPersonalSalir.Click += new System.EventHandler(this.rdPersonalSalir_Click);
            // 
            // rdCredenciales
            // 
            this.rdCredenciales.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.rdCredenciales.Controls.Add(this.txtPassword);
            this.rdCredenciales.Controls.Add(this.radLabel11);
            this.rdCredenciales.Controls.Add(this.txtUserName);
            this.rdCredenciales.Controls.Add(this.radLabel10);
            this.rdCredenciales.HeaderText = "";
            this.rdCredenciales.Location = new System.Drawing.Point(424, 118);
            this.rdCredenciales.Name = "rdCredenciales";
            this.rdCredenciales.Size = new System.Drawing.Size(283, 70);
            this.rdCredenciales.TabIndex = 19;
            this.rdCredenciales.ThemeName = "TelerikMetroBlue";
            this.rdCredenciales.Visible = false;
            // 
            // txtPassword
            // 
            this.txtPassword.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPassword.Location = new System.Drawing.Point(100, 36);
            this.txtPassword.MaxLength = 50;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.NullText = "<Campo Requerido>";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(158, 20);
            this.txtPassword.TabIndex = 15;
            this.txtPassword.ThemeName = "TelerikMetroBlue";
            // 
            // radLabel11
            // 
            this.radLabel11.Location = new System.Drawing.Point(5, 38);
            this.radLabel11.Name = "radLabel11";
            this.radLabel11.Size = new System.Drawing.Size(71, 18);
            this.radLabel11.TabIndex = 3;
            this.radLabel11.Text = "Clave Acceso";
            // 
            // txtUserName
            // 
            this.txtUserName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtUserName.Location = new System.Drawing.Point(100, 6);
            this.txtUserName.MaxLength = 50;
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.NullText = "<Campo Requerido>";
            this.txtUserName.Size = new System.Drawing.Size(158, 20);
            this.txtUserName.TabIndex = 14;
            this.txtUserName.ThemeName = "TelerikMetroBlue";
            // 
            // radLabel10
            // 
            this.radLabel10.Location = new System.Drawing.Point(5, 6);
            this.radLabel10.Name = "radLabel10";
            this.radLabel10.Size = new System.Drawing.Size(89, 18);
            this.radLabel10.TabIndex = 2;
            this.radLabel10.Text = "Nombre Usuario";
            // 
            // rdTieneAccesoAplicacion
            // 
            this.rdTieneAccesoAplicacion.Location = new System.Drawing.Point(424, 97);
            this.rdTieneAccesoAplicacion.Name = "rdTieneAccesoAplicacion";
            this.rdTieneAccesoAplicacion.Size = new System.Drawing.Size(157, 18);
            this.rdTieneAccesoAplicacion.TabIndex = 13;
            this.rdTieneAccesoAplicacion.Text = "Tiene acceso a la aplicación";
            this.rdTieneAccesoAplicacion.ThemeName = "TelerikMetroBlue";
            this.rdTieneAccesoAplicacion.Visible = false;
            this.rdTieneAccesoAplicacion.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.rdTieneAccesoAplicacion_ToggleStateChanged);
            // 
            // txtCelular
            // 
            this.txtCelular.Location = new System.Drawing.Point(128, 222);
            this.txtCelular.MaxLength = 15;
            this.txtCelular.Name = "txtCelular";
            this.txtCelular.NullText = "<Campo Requerido>";
            this.txtCelular.Size = new System.Drawing.Size(272, 20);
            this.txtCelular.TabIndex = 6;
            this.txtCelular.ThemeName = "TelerikMetroBlue";
            // 
            // txtTelefono
            // 
            this.txtTelefono.Location = new System.Drawing.Point(128, 252);
            this.txtTelefono.MaxLength = 15;
            this.txtTelefono.Name = "txtTelefono";
            this.txtTelefono.NullText = "<Campo Requerido>";
            this.txtTelefono.Size = new System.Drawing.Size(272, 20);
            this.txtTelefono.TabIndex = 7;
            this.txtTelefono.ThemeName = "TelerikMetroBlue";
            // 
            // txtCedula
            // 
            this.txtCedula.Location = new System.Drawing.Point(128, 132);
            this.txtCedula.MaxLength = 15;
            this.txtCedula.Name = "txtCedula";
            this.txtCedula.NullText = "<Campo Requerido>";
            this.txtCedula.Size = new System.Drawing.Size(272, 20);
            this.txtCedula.TabIndex = 3;
            this.txtCedula.ThemeName = "TelerikMetroBlue";
            // 
            // rdActivo
            // 
            this.rdActivo.Location = new System.Drawing.Point(424, 72);
            this.rdActivo.Name = "rdActivo";
            this.rdActivo.Size = new System.Drawing.Size(51, 18);
            this.rdActivo.TabIndex = 10;
            this.rdActivo.Text = "Activo";
            this.rdActivo.ThemeName = "TelerikMetroBlue";
            // 
            // radGroupBox2
            // 
            this.radGroupBox2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox2.Controls.Add(this.rdBrowse);
            this.radGroupBox2.Controls.Add(this.picFoto);
            this.radGroupBox2.HeaderText = "Fotografía";
            this.radGroupBox2.Location = new System.Drawing.Point(424, 197);
            this.radGroupBox2.Name = "radGroupBox2";
            this.radGroupBox2.Size = new System.Drawing.Size(283, 172);
            this.radGroupBox2.TabIndex = 16;
            this.radGroupBox2.Text = "Fotografía";
            this.radGroupBox2.ThemeName = "TelerikMetroBlue";
            // 
            // rdBrowse
            // 
            this.rdBrowse.Location = new System.Drawing.Point(136, 21);
            this.rdBrowse.Name = "rdBrowse";
            this.rdBrowse.Size = new System.Drawing.Size(122, 20);
            this.rdBrowse.TabIndex = 16;
            this.rdBrowse.ThemeName = "TelerikMetroBlue";
            this.rdBrowse.ValueChanged += new System.EventHandler(this.rdBrowse_ValueChanged);
            // 
            // picFoto
            // 
            this.picFoto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picFoto.Location = new System.Drawing.Point(10, 21);
            this.picFoto.Name = "picFoto";
            this.picFoto.Size = new System.Drawing.Size(120, 146);
            this.picFoto.TabIndex = 0;
            this.picFoto.TabStop = false;
            // 
            // rdUtilizaCarnet
            // 
            this.rdUtilizaCarnet.Location = new System.Drawing.Point(488, 72);
            this.rdUtilizaCarnet.Name = "rdUtilizaCarnet";
            this.rdUtilizaCarnet.Size = new System.Drawing.Size(85, 18);
            this.rdUtilizaCarnet.TabIndex = 11;
            this.rdUtilizaCarnet.Text = "Utiliza carnet";
            this.rdUtilizaCarnet.ThemeName = "TelerikMetroBlue";
            this.rdUtilizaCarnet.Visible = false;
            // 
            // radLabel9
            // 
            this.radLabel9.Location = new System.Drawing.Point(13, 192);
            this.radLabel9.Name = "radLabel9";
            this.radLabel9.Size = new System.Drawing.Size(76, 18);
            this.radLabel9.TabIndex = 8;
            this.radLabel9.Text = "Fecha Ingreso";
            // 
            // rdFechaIngreso
            // 
            this.rdFechaIngreso.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.rdFechaIngreso.Location = new System.Drawing.Point(128, 192);
            this.rdFechaIngreso.Name = "rdFechaIngreso";
            this.rdFechaIngreso.Size = new System.Drawing.Size(91, 20);
            this.rdFechaIngreso.TabIndex = 5;
            this.rdFechaIngreso.TabStop = false;
            this.rdFechaIngreso.Text = "14/10/2013";
            this.rdFechaIngreso.ThemeName = "TelerikMetroBlue";
            this.rdFechaIngreso.Value = new System.DateTime(2013, 10, 14, 14, 50, 26, 760);
            // 
            // rdFechaNacimiento
            // 
            this.rdFechaNacimiento.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.rdFechaNacimiento.Location = new System.Drawing.Point(128, 162);
            this.rdFechaNacimiento.Name = "rdFechaNacimiento";
            this.rdFechaNacimiento.Size = new System.Drawing.Size(91, 20);
            this.rdFechaNacimiento.TabIndex = 4;
            this.rdFechaNacimiento.TabStop = false;
            this.rdFechaNacimiento.Text = "14/10/2013";
            this.rdFechaNacimiento.ThemeName = "TelerikMetroBlue";
            this.rdFechaNacimiento.Value = new System.DateTime(2013, 10, 14, 14, 50, 26, 760);
            // 
            // radLabel8
            // 
            this.radLabel8.Location = new System.Drawing.Point(13, 162);
            this.radLabel8.Name = "radLabel8";
            this.radLabel8.Size = new System.Drawing.Size(96, 18);
            this.radLabel8.TabIndex = 7;
            this.radLabel8.Text = "Fecha Nacimiento";
            // 
            // radLabel4
            // 
            this.radLabel4.Location = new System.Drawing.Point(13, 222);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(41, 18);
            this.radLabel4.TabIndex = 2;
            this.radLabel4.Text = "Celular";
            // 
            // rdCargo
            // 
            this.rdCargo.Location = new System.Drawing.Point(128, 281);
            this.rdCargo.Name = "rdCargo";
            this.rdCargo.NullText = "<Campo Requerido>";
            this.rdCargo.Size = new System.Drawing.Size(272, 20);
            this.rdCargo.TabIndex = 8;
            this.rdCargo.ThemeName = "TelerikMetroBlue";
            // 
            // txtNombres
            // 
            this.txtNombres.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNombres.Location = new System.Drawing.Point(128, 72);
            this.txtNombres.MaxLength = 60;
            this.txtNombres.Name = "txtNombres";
            this.txtNombres.NullText = "<Campo Requerido>";
            this.txtNombres.Size = new System.Drawing.Size(272, 20);
            this.txtNombres.TabIndex = 1;
            this.txtNombres.ThemeName = "TelerikMetroBlue";
            // 
            // txtApellidos
            // 
            this.txtApellidos.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtApellidos.Location = new System.Drawing.Point(128, 102);
            this.txtApellidos.MaxLength = 60;
            this.txtApellidos.Name = "txtApellidos";
            this.txtApellidos.NullText = "<Campo Requerido>";
            this.txtApellidos.Size = new System.Drawing.Size(272, 20);
            this.txtApellidos.TabIndex = 2;
            this.txtApellidos.ThemeName = "TelerikMetroBlue";
            // 
            // txtDireccion
            // 
            this.txtDireccion.AutoSize = false;
            this.txtDireccion.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDireccion.Location = new System.Drawing.Point(128, 311);
            this.txtDireccion.MaxLength = 250;
            this.txtDireccion.Multiline = true;
            this.txtDireccion.Name = "txtDireccion";
            this.txtDireccion.NullText = "<Campo Requerido>";
            this.txtDireccion.Size = new System.Drawing.Size(272, 59);
            this.txtDireccion.TabIndex = 9;
            this.txtDireccion.ThemeName = "TelerikMetroBlue";
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(13, 72);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(59, 18);
            this.radLabel1.TabIndex = 0;
            this.radLabel1.Text = "Nombre(s)";
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(13, 102);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(59, 18);
            this.radLabel2.TabIndex = 6;
            this.radLabel2.Text = "Apellido(s)";
            // 
            // radLabel3
            // 
            this.radLabel3.Location = new System.Drawing.Point(13, 132);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(54, 18);
            this.radLabel3.TabIndex = 1;
            this.radLabel3.Text = "Identidad";
            // 
            // radLabel5
            // 
            this.radLabel5.Location = new System.Drawing.Point(13, 254);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.Size = new System.Drawing.Size(50, 18);
            this.radLabel5.TabIndex = 3;
            this.radLabel5.Text = "Teléfono";
            // 
            // radLabel6
            // 
            this.radLabel6.Location = new System.Drawing.Point(13, 287);
            this.radLabel6.Name = "radLabel6";
            this.radLabel6.Size = new System.Drawing.Size(36, 18);
            this.radLabel6.TabIndex = 4;
            this.radLabel6.Text = "Cargo";
            // 
            // radLabel7
            // 
            this.radLabel7.Location = new System.Drawing.Point(13, 317);
            this.radLabel7.Name = "radLabel7";
            this.radLabel7.Size = new System.Drawing.Size(53, 18);
            this.radLabel7.TabIndex = 5;
            this.radLabel7.Text = "Dirección";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // frmDetallePersonal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(720, 378);
            this.Controls.Add(this.radGroupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDetallePersonal";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "  Detalle de Personal";
            this.ThemeName = "TelerikMetro";
            this.Load += new System.EventHandler(this.frmDetallePersonal_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            this.radGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rdMarcajeInterdiario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdPersonal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdCredenciales)).EndInit();
            this.rdCredenciales.ResumeLayout(false);
            this.rdCredenciales.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdTieneAccesoAplicacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCelular)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTelefono)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCedula)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdActivo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).EndInit();
            this.radGroupBox2.ResumeLayout(false);
            this.radGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rdBrowse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFoto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdUtilizaCarnet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdFechaIngreso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdFechaNacimiento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdCargo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombres)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtApellidos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDireccion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Telerik.WinControls.UI.RadGroupBox radGroupBox1;
        private Telerik.WinControls.UI.RadTextBox txtNombres;
        private Telerik.WinControls.UI.RadTextBox txtApellidos;
        private Telerik.WinControls.UI.RadTextBox txtDireccion;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private Telerik.WinControls.UI.RadLabel radLabel4;
        private Telerik.WinControls.UI.RadLabel radLabel5;
        private Telerik.WinControls.UI.RadLabel radLabel6;
        private Telerik.WinControls.UI.RadLabel radLabel7;
        private Telerik.WinControls.UI.RadDropDownList rdCargo;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private Telerik.WinControls.UI.RadDateTimePicker rdFechaNacimiento;
        private Telerik.WinControls.UI.RadLabel radLabel8;
        private Telerik.WinControls.UI.RadLabel radLabel9;
        private Telerik.WinControls.UI.RadDateTimePicker rdFechaIngreso;
        private Telerik.WinControls.UI.RadCheckBox rdUtilizaCarnet;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox2;
        private System.Windows.Forms.PictureBox picFoto;
        private Telerik.WinControls.UI.RadBrowseEditor rdBrowse;
        private Telerik.WinControls.UI.RadCheckBox rdActivo;
        private Telerik.WinControls.UI.RadTextBox txtCelular;
        private Telerik.WinControls.UI.RadTextBox txtTelefono;
        private Telerik.WinControls.UI.RadTextBox txtCedula;
        private Telerik.WinControls.UI.RadCheckBox rdTieneAccesoAplicacion;
        private Telerik.WinControls.UI.RadGroupBox rdCredenciales;
        private Telerik.WinControls.UI.RadTextBox txtPassword;
        private Telerik.WinControls.UI.RadLabel radLabel11;
        private Telerik.WinControls.UI.RadTextBox txtUserName;
        private Telerik.WinControls.UI.RadLabel radLabel10;
        private Telerik.WinControls.UI.RadCheckBox rdMarcajeInterdiario;
        private Telerik.WinControls.UI.RadMenuItem rdPersonalGuardar;
        private Telerik.WinControls.UI.RadMenuItem rdPersonalSalir;
        private Telerik.WinControls.UI.RadMenu rdPersonal;
        private Telerik.WinControls.Themes.TelerikMetroTheme telerikMetroTheme1;
    }
}
