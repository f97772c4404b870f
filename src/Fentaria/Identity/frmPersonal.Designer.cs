namespace Fentaria.Identity
{
    partial class frmPersonal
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
            Telerik.WinControls.UI.GridViewTextBoxColumn colCedula = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn colNombres = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn colApellidos = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn colTelefono = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn colCelular = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn colNumeroCarnet = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn colActivo = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn colUsuarioAplicacion = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            this.rdPersonal = new Telerik.WinControls.UI.RadMenu();
            this.rdNuevo = new Telerik.WinControls.UI.RadMenuItem();
            this.rdEditar = new Telerik.WinControls.UI.RadMenuItem();
            this.rdHuella = new Telerik.WinControls.UI.RadMenuItem();
            this.rdUsuario = new Telerik.WinControls.UI.RadMenuItem();
            this.rdSalir = new Telerik.WinControls.UI.RadMenuItem();
            this.grpHuella = new Telerik.WinControls.UI.RadGroupBox();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.cmbMano = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.cmbDedo = new Telerik.WinControls.UI.RadDropDownList();
            this.gridPersonal = new Telerik.WinControls.UI.RadGridView();
            ((System.ComponentModel.ISupportInitialize)(this.rdPersonal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpHuella)).BeginInit();
            this.grpHuella.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMano)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDedo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPersonal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPersonal.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // rdPersonal
            // 
            this.rdPersonal.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.rdNuevo,
            this.rdEditar,
            this.rdHuella,
            this.rdUsuario,
            this.rdSalir});
            this.rdPersonal.Location = new System.Drawing.Point(0, 0);
            this.rdPersonal.Name = "rdPersonal";
            this.rdPersonal.Padding = new System.Windows.Forms.Padding(2, 2, 0, 0);
            this.rdPersonal.Size = new System.Drawing.Size(900, 40);
            this.rdPersonal.TabIndex = 0;
            this.rdPersonal.ThemeName = "TelerikMetroBlue";
            // 
            // rdNuevo
            // 
            this.rdNuevo.Name = "rdNuevo";
            this.rdNuevo.Text = "Nuevo";
            this.rdNuevo.Click += new System.EventHandler(this.rdNuevo_Click);
            // 
            // rdEditar
            // 
            this.rdEditar.Name = "rdEditar";
            this.rdEditar.Text = "Editar";
            this.rdEditar.Click += new System.EventHandler(this.rdEditar_Click);
            // 
            // rdHuella
            // 
            this.rdHuella.Image = global::Fentaria.Identity.Properties.Resources.REGISTER_FINGERPRINT;
            this.rdHuella.Name = "rdHuella";
            this.rdHuella.Text = "Huella";
            this.rdHuella.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.rdHuella.Click += new System.EventHandler(this.rdHuella_Click);
            // 
            // rdUsuario
            // 
            this.rdUsuario.Image = global::Fentaria.Identity.Properties.Resources.key_32;
            this.rdUsuario.Name = "rdUsuario";
            this.rdUsuario.Text = "Usuario";
            this.rdUsuario.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.rdUsuario.Click += new System.EventHandler(this.rdUsuario_Click);
            // 
            // rdSalir
            // 
            this.rdSalir.Image = global::Fentaria.Identity.Properties.Resources.logout_32;
            this.rdSalir.Name = "rdSalir";
            this.rdSalir.Text = "  Salir";
            this.rdSalir.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.rdSalir.Click += new System.EventHandler(this.rdSalir_Click);
            // 
            // grpHuella
            // 
            this.grpHuella.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.grpHuella.Controls.Add(this.radLabel1);
            this.grpHuella.Controls.Add(this.cmbMano);
            this.grpHuella.Controls.Add(this.radLabel2);
            this.grpHuella.Controls.Add(this.cmbDedo);
            this.grpHuella.HeaderText = "Huella dactilar a registrar";
            this.grpHuella.Location = new System.Drawing.Point(10, 48);
            this.grpHuella.Name = "grpHuella";
            this.grpHuella.Size = new System.Drawing.Size(880, 60);
            this.grpHuella.TabIndex = 1;
            this.grpHuella.Text = "Huella dactilar a registrar";
            this.grpHuella.ThemeName = "TelerikMetro";
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(13, 27);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(34, 18);
            this.radLabel1.TabIndex = 0;
            this.radLabel1.Text = "Mano";
            // 
            // cmbMano
            // 
            this.cmbMano.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cmbMano.Location = new System.Drawing.Point(60, 25);
            this.cmbMano.Name = "cmbMano";
            this.cmbMano.Size = new System.Drawing.Size(150, 24);
            this.cmbMano.TabIndex = 1;
            this.cmbMano.ThemeName = "TelerikMetroBlue";
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(235, 27);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(31, 18);
            this.radLabel2.TabIndex = 2;
            this.radLabel2.Text = "Dedo";
            // 
            // cmbDedo
            // 
            this.cmbDedo.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cmbDedo.Location = new System.Drawing.Point(280, 25);
            this.cmbDedo.Name = "cmbDedo";
            this.cmbDedo.Size = new System.Drawing.Size(150, 24);
            this.cmbDedo.TabIndex = 3;
            this.cmbDedo.ThemeName = "TelerikMetroBlue";
            // 
            // gridPersonal
            // 
            this.gridPersonal.Location = new System.Drawing.Point(10, 118);
            this.gridPersonal.MasterTemplate.AllowAddNewRow = false;
            this.gridPersonal.MasterTemplate.AllowDeleteRow = false;
            this.gridPersonal.MasterTemplate.AllowEditRow = false;
            this.gridPersonal.MasterTemplate.AutoGenerateColumns = false;
            colCedula.FieldName = "Cedula";
            colCedula.HeaderText = "Cédula";
            colCedula.Name = "Cedula";
            colCedula.Width = 110;
            colNombres.FieldName = "Nombres";
            colNombres.HeaderText = "Nombre(s)";
            colNombres.Name = "Nombres";
            colNombres.Width = 170;
            colApellidos.FieldName = "Apellidos";
            colApellidos.HeaderText = "Apellido(s)";
            colApellidos.Name = "Apellidos";
            colApellidos.Width = 170;
            colTelefono.FieldName = "Telefono";
            colTelefono.HeaderText = "Teléfono";
            colTelefono.Name = "Telefono";
            colTelefono.Width = 100;
            colCelular.FieldName = "Celular";
            colCelular.HeaderText = "Celular";
            colCelular.Name = "Celular";
            colCelular.Width = 100;
            colNumeroCarnet.FieldName = "NumeroCarnet";
            colNumeroCarnet.HeaderText = "Carnet";
            colNumeroCarnet.Name = "NumeroCarnet";
            colNumeroCarnet.Width = 100;
            colActivo.FieldName = "Activo";
            colActivo.HeaderText = "Activo";
            colActivo.Name = "Activo";
            colActivo.Width = 50;
            colUsuarioAplicacion.FieldName = "UsuarioAplicacion";
            colUsuarioAplicacion.HeaderText = "Usuario";
            colUsuarioAplicacion.Name = "UsuarioAplicacion";
            colUsuarioAplicacion.Width = 55;
            this.gridPersonal.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            colCedula,
            colNombres,
            colApellidos,
            colTelefono,
            colCelular,
            colNumeroCarnet,
            colActivo,
            colUsuarioAplicacion});
            this.gridPersonal.MasterTemplate.EnableFiltering = true;
            this.gridPersonal.MasterTemplate.EnableGrouping = false;
            this.gridPersonal.Name = "gridPersonal";
            this.gridPersonal.ReadOnly = true;
            this.gridPersonal.ShowGroupPanel = false;
            this.gridPersonal.Size = new System.Drawing.Size(880, 380);
            this.gridPersonal.TabIndex = 2;
            this.gridPersonal.ThemeName = "TelerikMetro";
            this.gridPersonal.CellDoubleClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.gridPersonal_CellDoubleClick);
            // 
            // frmPersonal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 508);
            this.Controls.Add(this.gridPersonal);
            this.Controls.Add(this.grpHuella);
            this.Controls.Add(this.rdPersonal);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.rdPersonal;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPersonal";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "  Personal";
            this.ThemeName = "TelerikMetro";
            this.Load += new System.EventHandler(this.frmPersonal_Load);
            ((System.ComponentModel.ISupportInitialize)(this.rdPersonal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpHuella)).EndInit();
            this.grpHuella.ResumeLayout(false);
            this.grpHuella.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMano)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDedo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPersonal.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPersonal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Telerik.WinControls.UI.RadMenu rdPersonal;
        private Telerik.WinControls.UI.RadMenuItem rdNuevo;
        private Telerik.WinControls.UI.RadMenuItem rdEditar;
        private Telerik.WinControls.UI.RadMenuItem rdHuella;
        private Telerik.WinControls.UI.RadMenuItem rdUsuario;
        private Telerik.WinControls.UI.RadMenuItem rdSalir;
        private Telerik.WinControls.UI.RadGroupBox grpHuella;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadDropDownList cmbMano;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadDropDownList cmbDedo;
        private Telerik.WinControls.UI.RadGridView gridPersonal;
    }
}
