namespace Fentaria.Identity
{
    partial class frmConfiguracion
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
            Telerik.WinControls.UI.GridViewTextBoxColumn colUserName = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn colRol = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn colFechaUltimoAcceso = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            this.grpUsuarios = new Telerik.WinControls.UI.RadGroupBox();
            this.gridUsuarios = new Telerik.WinControls.UI.RadGridView();
            this.btnNuevo = new Telerik.WinControls.UI.RadButton();
            this.btnEditar = new Telerik.WinControls.UI.RadButton();
            this.grpPrincipal = new Telerik.WinControls.UI.RadGroupBox();
            this.ctrlPrincipal = new Fentaria.Identity.ctrlCadenaConexion();
            this.grpAplicacion = new Telerik.WinControls.UI.RadGroupBox();
            this.ctrlAplicacion = new Fentaria.Identity.ctrlCadenaConexion();
            this.btnSalir = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.grpUsuarios)).BeginInit();
            this.grpUsuarios.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridUsuarios)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridUsuarios.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNuevo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpPrincipal)).BeginInit();
            this.grpPrincipal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpAplicacion)).BeginInit();
            this.grpAplicacion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSalir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // grpUsuarios
            // 
            this.grpUsuarios.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.grpUsuarios.Controls.Add(this.gridUsuarios);
            this.grpUsuarios.Controls.Add(this.btnNuevo);
            this.grpUsuarios.Controls.Add(this.btnEditar);
            this.grpUsuarios.HeaderText = "Usuarios de la aplicación";
            this.grpUsuarios.Location = new System.Drawing.Point(10, 10);
            this.grpUsuarios.Name = "grpUsuarios";
            this.grpUsuarios.Size = new System.Drawing.Size(980, 210);
            this.grpUsuarios.TabIndex = 0;
            this.grpUsuarios.Text = "Usuarios de la aplicación";
            this.grpUsuarios.ThemeName = "TelerikMetro";
            // 
            // gridUsuarios
            // 
            this.gridUsuarios.Location = new System.Drawing.Point(13, 25);
            this.gridUsuarios.MasterTemplate.AllowAddNewRow = false;
            this.gridUsuarios.MasterTemplate.AllowDeleteRow = false;
            this.gridUsuarios.MasterTemplate.AllowEditRow = false;
            this.gridUsuarios.MasterTemplate.AutoGenerateColumns = false;
            colUserName.FieldName = "UserName";
            colUserName.HeaderText = "Usuario";
            colUserName.Name = "UserName";
            colUserName.Width = 250;
            colRol.FieldName = "Rol";
            colRol.HeaderText = "Rol";
            colRol.Name = "Rol";
            colRol.Width = 180;
            colFechaUltimoAcceso.FieldName = "FechaUltimoAcceso";
            colFechaUltimoAcceso.HeaderText = "Último acceso";
            colFechaUltimoAcceso.Name = "FechaUltimoAcceso";
            colFechaUltimoAcceso.Width = 200;
            this.gridUsuarios.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            colUserName,
            colRol,
            colFechaUltimoAcceso});
            this.gridUsuarios.MasterTemplate.EnableGrouping = false;
            this.gridUsuarios.Name = "gridUsuarios";
            this.gridUsuarios.ReadOnly = true;
            this.gridUsuarios.ShowGroupPanel = false;
            this.gridUsuarios.Size = new System.Drawing.Size(836, 172);
            this.gridUsuarios.TabIndex = 0;
            this.gridUsuarios.ThemeName = "TelerikMetro";
            this.gridUsuarios.CellDoubleClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.gridUsuarios_CellDoubleClick);
            // 
            // btnNuevo
            // 
            this.btnNuevo.Location = new System.Drawing.Point(861, 25);
            this.btnNuevo.Name = "btnNuevo";
            this.btnNuevo.Size = new System.Drawing.Size(105, 28);
            this.btnNuevo.TabIndex = 1;
            this.btnNuevo.Text = "Nuevo";
            this.btnNuevo.ThemeName = "TelerikMetroBlue";
            this.btnNuevo.Click += new System.EventHandler(this.btnNuevo_Click);
            // 
            // btnEditar
            // 
            this.btnEditar.Location = new System.Drawing.Point(861, 59);
            this.btnEditar.Name = "btnEditar";
            this.btnEditar.Size = new System.Drawing.Size(105, 28);
            this.btnEditar.TabIndex = 2;
            this.btnEditar.Text = "Editar";
            this.btnEditar.ThemeName = "TelerikMetroBlue";
            this.btnEditar.Click += new System.EventHandler(this.btnEditar_Click);
            // 
            // grpPrincipal
            // 
            this.grpPrincipal.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.grpPrincipal.Controls.Add(this.ctrlPrincipal);
            this.grpPrincipal.HeaderText = "Conexión principal (BD_MARCAJE)";
            this.grpPrincipal.Location = new System.Drawing.Point(10, 228);
            this.grpPrincipal.Name = "grpPrincipal";
            this.grpPrincipal.Size = new System.Drawing.Size(486, 430);
            this.grpPrincipal.TabIndex = 1;
            this.grpPrincipal.Text = "Conexión principal (BD_MARCAJE)";
            this.grpPrincipal.ThemeName = "TelerikMetro";
            // 
            // ctrlPrincipal
            // 
            this.ctrlPrincipal.Location = new System.Drawing.Point(8, 22);
            this.ctrlPrincipal.Name = "ctrlPrincipal";
            this.ctrlPrincipal.Size = new System.Drawing.Size(470, 400);
            this.ctrlPrincipal.TabIndex = 0;
            this.ctrlPrincipal.TipoConexion = Fentaria.Identity.EnumTipoConexion.Principal;
            // 
            // grpAplicacion
            // 
            this.grpAplicacion.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.grpAplicacion.Controls.Add(this.ctrlAplicacion);
            this.grpAplicacion.HeaderText = "Conexión de la aplicación (SPDV)";
            this.grpAplicacion.Location = new System.Drawing.Point(504, 228);
            this.grpAplicacion.Name = "grpAplicacion";
            this.grpAplicacion.Size = new System.Drawing.Size(486, 430);
            this.grpAplicacion.TabIndex = 2;
            this.grpAplicacion.Text = "Conexión de la aplicación (SPDV)";
            this.grpAplicacion.ThemeName = "TelerikMetro";
            // 
            // ctrlAplicacion
            // 
            this.ctrlAplicacion.Location = new System.Drawing.Point(8, 22);
            this.ctrlAplicacion.Name = "ctrlAplicacion";
            this.ctrlAplicacion.Size = new System.Drawing.Size(470, 400);
            this.ctrlAplicacion.TabIndex = 0;
            this.ctrlAplicacion.TipoConexion = Fentaria.Identity.EnumTipoConexion.Aplicacion;
            // 
            // btnSalir
            // 
            this.btnSalir.Image = global::Fentaria.Identity.Properties.Resources.logout_32;
            this.btnSalir.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSalir.Location = new System.Drawing.Point(870, 666);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new System.Drawing.Size(120, 36);
            this.btnSalir.TabIndex = 3;
            this.btnSalir.Text = "Salir";
            this.btnSalir.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSalir.ThemeName = "TelerikMetroBlue";
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            // 
            // frmConfiguracion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 712);
            this.Controls.Add(this.btnSalir);
            this.Controls.Add(this.grpAplicacion);
            this.Controls.Add(this.grpPrincipal);
            this.Controls.Add(this.grpUsuarios);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConfiguracion";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "  Configuración";
            this.ThemeName = "TelerikMetro";
            this.Load += new System.EventHandler(this.frmConfiguracion_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grpUsuarios)).EndInit();
            this.grpUsuarios.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridUsuarios.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridUsuarios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNuevo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpPrincipal)).EndInit();
            this.grpPrincipal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpAplicacion)).EndInit();
            this.grpAplicacion.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnSalir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Telerik.WinControls.UI.RadGroupBox grpUsuarios;
        private Telerik.WinControls.UI.RadGridView gridUsuarios;
        private Telerik.WinControls.UI.RadButton btnNuevo;
        private Telerik.WinControls.UI.RadButton btnEditar;
        private Telerik.WinControls.UI.RadGroupBox grpPrincipal;
        private Telerik.WinControls.UI.RadGroupBox grpAplicacion;
        private Telerik.WinControls.UI.RadButton btnSalir;
        public Fentaria.Identity.ctrlCadenaConexion ctrlPrincipal;
        public Fentaria.Identity.ctrlCadenaConexion ctrlAplicacion;
    }
}
