namespace Fentaria.Identity
{
    partial class frmCargos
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
            Telerik.WinControls.UI.GridViewTextBoxColumn colIdCargo = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn colDescripcion = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            this.rdCargos = new Telerik.WinControls.UI.RadMenu();
            this.rdNuevo = new Telerik.WinControls.UI.RadMenuItem();
            this.rdEditar = new Telerik.WinControls.UI.RadMenuItem();
            this.rdGuardar = new Telerik.WinControls.UI.RadMenuItem();
            this.rdSalir = new Telerik.WinControls.UI.RadMenuItem();
            this.gridCargos = new Telerik.WinControls.UI.RadGridView();
            this.grpDetalle = new Telerik.WinControls.UI.RadGroupBox();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.txtDescripcion = new Telerik.WinControls.UI.RadTextBox();
            this.errProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.rdCargos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCargos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCargos.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpDetalle)).BeginInit();
            this.grpDetalle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescripcion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // rdCargos
            // 
            this.rdCargos.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.rdNuevo,
            this.rdEditar,
            this.rdGuardar,
            this.rdSalir});
            this.rdCargos.Location = new System.Drawing.Point(0, 0);
            this.rdCargos.Name = "rdCargos";
            this.rdCargos.Padding = new System.Windows.Forms.Padding(2, 2, 0, 0);
            this.rdCargos.Size = new System.Drawing.Size(520, 40);
            this.rdCargos.TabIndex = 0;
            this.rdCargos.ThemeName = "TelerikMetroBlue";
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
            // rdGuardar
            // 
            this.rdGuardar.Image = global::Fentaria.Identity.Properties.Resources.save_32;
            this.rdGuardar.Name = "rdGuardar";
            this.rdGuardar.Text = "Guardar";
            this.rdGuardar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.rdGuardar.Click += new System.EventHandler(this.rdGuardar_Click);
            // 
            // rdSalir
            // 
            this.rdSalir.Image = global::Fentaria.Identity.Properties.Resources.logout_32;
            this.rdSalir.Name = "rdSalir";
            this.rdSalir.Text = "  Salir";
            this.rdSalir.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.rdSalir.Click += new System.EventHandler(this.rdSalir_Click);
            // 
            // gridCargos
            // 
            this.gridCargos.Location = new System.Drawing.Point(10, 120);
            this.gridCargos.MasterTemplate.AllowAddNewRow = false;
            this.gridCargos.MasterTemplate.AllowDeleteRow = false;
            this.gridCargos.MasterTemplate.AllowEditRow = false;
            this.gridCargos.MasterTemplate.AutoGenerateColumns = false;
            colIdCargo.FieldName = "IdCargo";
            colIdCargo.HeaderText = "Código";
            colIdCargo.Name = "IdCargo";
            colIdCargo.Width = 80;
            colDescripcion.FieldName = "Descripcion";
            colDescripcion.HeaderText = "Descripción";
            colDescripcion.Name = "Descripcion";
            colDescripcion.Width = 380;
            this.gridCargos.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            colIdCargo,
            colDescripcion});
            this.gridCargos.MasterTemplate.EnableFiltering = true;
            this.gridCargos.MasterTemplate.EnableGrouping = false;
            this.gridCargos.Name = "gridCargos";
            this.gridCargos.ReadOnly = true;
            this.gridCargos.ShowGroupPanel = false;
            this.gridCargos.Size = new System.Drawing.Size(500, 300);
            this.gridCargos.TabIndex = 2;
            this.gridCargos.ThemeName = "TelerikMetro";
            this.gridCargos.CellDoubleClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.gridCargos_CellDoubleClick);
            // 
            // grpDetalle
            // 
            this.grpDetalle.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.grpDetalle.Controls.Add(this.radLabel1);
            this.grpDetalle.Controls.Add(this.txtDescripcion);
            this.grpDetalle.HeaderText = "Nuevo cargo";
            this.grpDetalle.Location = new System.Drawing.Point(10, 48);
            this.grpDetalle.Name = "grpDetalle";
            this.grpDetalle.Size = new System.Drawing.Size(500, 62);
            this.grpDetalle.TabIndex = 1;
            this.grpDetalle.Text = "Nuevo cargo";
            this.grpDetalle.ThemeName = "TelerikMetro";
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(13, 27);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(64, 18);
            this.radLabel1.TabIndex = 0;
            this.radLabel1.Text = "Descripción";
            // 
            // txtDescripcion
            // 
            this.txtDescripcion.Location = new System.Drawing.Point(95, 25);
            this.txtDescripcion.MaxLength = 100;
            this.txtDescripcion.Name = "txtDescripcion";
            this.txtDescripcion.Size = new System.Drawing.Size(380, 22);
            this.txtDescripcion.TabIndex = 1;
            this.txtDescripcion.ThemeName = "TelerikMetroBlue";
            // 
            // errProvider
            // 
            this.errProvider.ContainerControl = this;
            // 
            // frmCargos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 430);
            this.Controls.Add(this.gridCargos);
            this.Controls.Add(this.grpDetalle);
            this.Controls.Add(this.rdCargos);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.rdCargos;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCargos";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "  Cargos";
            this.ThemeName = "TelerikMetro";
            this.Load += new System.EventHandler(this.frmCargos_Load);
            ((System.ComponentModel.ISupportInitialize)(this.rdCargos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCargos.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCargos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpDetalle)).EndInit();
            this.grpDetalle.ResumeLayout(false);
            this.grpDetalle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescripcion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Telerik.WinControls.UI.RadMenu rdCargos;
        private Telerik.WinControls.UI.RadMenuItem rdNuevo;
        private Telerik.WinControls.UI.RadMenuItem rdEditar;
        private Telerik.WinControls.UI.RadMenuItem rdGuardar;
        private Telerik.WinControls.UI.RadMenuItem rdSalir;
        private Telerik.WinControls.UI.RadGridView gridCargos;
        private Telerik.WinControls.UI.RadGroupBox grpDetalle;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadTextBox txtDescripcion;
        private System.Windows.Forms.ErrorProvider errProvider;
    }
}
