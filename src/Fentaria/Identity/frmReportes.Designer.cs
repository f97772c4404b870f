namespace Fentaria.Identity
{
    partial class frmReportes
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.rdPersonal = new Telerik.WinControls.UI.RadMenu();
            this.rdImprimir = new Telerik.WinControls.UI.RadMenuItem();
            this.rdLimpiar = new Telerik.WinControls.UI.RadMenuItem();
            this.rdPersonalSalir = new Telerik.WinControls.UI.RadMenuItem();
            this.grupoInfo = new Telerik.WinControls.UI.RadGroupBox();
            this.lblDoc = new Telerik.WinControls.UI.RadLabel();
            this.txtDoc = new Telerik.WinControls.UI.RadTextBoxControl();
            this.lblNombre = new Telerik.WinControls.UI.RadLabel();
            this.txtNombre = new Telerik.WinControls.UI.RadTextBoxControl();
            this.btnBuscarTrabajador = new Telerik.WinControls.UI.RadButton();
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.lblReporte = new Telerik.WinControls.UI.RadLabel();
            this.cmbReporte = new Telerik.WinControls.UI.RadDropDownList();
            this.lblDesde = new Telerik.WinControls.UI.RadLabel();
            this.fechaDesde = new Telerik.WinControls.UI.RadDateTimePicker();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.fechaHasta = new Telerik.WinControls.UI.RadDateTimePicker();
            this.errProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.rdPersonal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grupoInfo)).BeginInit();
            this.grupoInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblDoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBuscarTrabajador)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblReporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbReporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDesde)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fechaDesde)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fechaHasta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // rdPersonal
            // 
            this.rdPersonal.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.rdImprimir,
            this.rdLimpiar,
            this.rdPersonalSalir});
            this.rdPersonal.Location = new System.Drawing.Point(0, 0);
            this.rdPersonal.Name = "rdPersonal";
            this.rdPersonal.Padding = new System.Windows.Forms.Padding(2, 2, 0, 0);
            this.rdPersonal.Size = new System.Drawing.Size(560, 40);
            this.rdPersonal.TabIndex = 0;
            this.rdPersonal.ThemeName = "TelerikMetroBlue";
            // 
            // rdImprimir
            // 
            this.rdImprimir.Image = global::Fentaria.Identity.Properties.Resources.checkmark_32;
            this.rdImprimir.Name = "rdImprimir";
            this.rdImprimir.Text = "Imprimir";
            this.rdImprimir.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.rdImprimir.Click += new System.EventHandler(this.rdImprimir_Click);
            // 
            // rdLimpiar
            // 
            this.rdLimpiar.Name = "rdLimpiar";
            this.rdLimpiar.Text = "Limpiar";
            this.rdLimpiar.Click += new System.EventHandler(this.rdLimpiar_Click);
            // 
            // rdPersonalSalir
            // 
            this.rdPersonalSalir.Image = global::Fentaria.Identity.Properties.Resources.logout_32;
            this.rdPersonalSalir.Name = "rdPersonalSalir";
            this.rdPersonalSalir.Text = "  Salir";
            this.rdPersonalSalir.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.rdPersonalSalir.Click += new System.EventHandler(this.rdPersonalSalir_Click);
            // 
            // grupoInfo
            // 
            this.grupoInfo.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.grupoInfo.Controls.Add(this.lblDoc);
            this.grupoInfo.Controls.Add(this.txtDoc);
            this.grupoInfo.Controls.Add(this.lblNombre);
            this.grupoInfo.Controls.Add(this.txtNombre);
            this.grupoInfo.Controls.Add(this.btnBuscarTrabajador);
            this.grupoInfo.HeaderText = "Trabajador";
            this.grupoInfo.Location = new System.Drawing.Point(10, 50);
            this.grupoInfo.Name = "grupoInfo";
            this.grupoInfo.Size = new System.Drawing.Size(540, 95);
            this.grupoInfo.TabIndex = 1;
            this.grupoInfo.Text = "Trabajador";
            this.grupoInfo.ThemeName = "TelerikMetro";
            // 
            // lblDoc
            // 
            this.lblDoc.Location = new System.Drawing.Point(13, 27);
            this.lblDoc.Name = "lblDoc";
            this.lblDoc.Size = new System.Drawing.Size(65, 18);
            this.lblDoc.TabIndex = 0;
            this.lblDoc.Text = "Documento";
            // 
            // txtDoc
            // 
            this.txtDoc.Location = new System.Drawing.Point(95, 25);
            this.txtDoc.Name = "txtDoc";
            this.txtDoc.Size = new System.Drawing.Size(180, 22);
            this.txtDoc.TabIndex = 1;
            this.txtDoc.ThemeName = "TelerikMetroBlue";
            // 
            // lblNombre
            // 
            this.lblNombre.Location = new System.Drawing.Point(13, 58);
            this.lblNombre.Name = "lblNombre";
            this.lblNombre.Size = new System.Drawing.Size(48, 18);
            this.lblNombre.TabIndex = 2;
            this.lblNombre.Text = "Nombre";
            // 
            // txtNombre
            // 
            this.txtNombre.Location = new System.Drawing.Point(95, 56);
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.ReadOnly = true;
            this.txtNombre.Size = new System.Drawing.Size(430, 22);
            this.txtNombre.TabIndex = 3;
            this.txtNombre.TabStop = false;
            this.txtNombre.ThemeName = "TelerikMetroBlue";
            // 
            // btnBuscarTrabajador
            // 
            this.btnBuscarTrabajador.Location = new System.Drawing.Point(285, 24);
            this.btnBuscarTrabajador.Name = "btnBuscarTrabajador";
            this.btnBuscarTrabajador.Size = new System.Drawing.Size(90, 24);
            this.btnBuscarTrabajador.TabIndex = 2;
            this.btnBuscarTrabajador.Text = "Buscar";
            this.btnBuscarTrabajador.ThemeName = "TelerikMetroBlue";
            this.btnBuscarTrabajador.Click += new System.EventHandler(this.btnBuscarTrabajador_Click);
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox1.Controls.Add(this.lblReporte);
            this.radGroupBox1.Controls.Add(this.cmbReporte);
            this.radGroupBox1.Controls.Add(this.lblDesde);
            this.radGroupBox1.Controls.Add(this.fechaDesde);
            this.radGroupBox1.Controls.Add(this.radLabel1);
            this.radGroupBox1.Controls.Add(this.fechaHasta);
            this.radGroupBox1.HeaderText = "Reporte";
            this.radGroupBox1.Location = new System.Drawing.Point(10, 155);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Size = new System.Drawing.Size(540, 95);
            this.radGroupBox1.TabIndex = 2;
            this.radGroupBox1.Text = "Reporte";
            this.radGroupBox1.ThemeName = "TelerikMetro";
            // 
            // lblReporte
            // 
            this.lblReporte.Location = new System.Drawing.Point(13, 27);
            this.lblReporte.Name = "lblReporte";
            this.lblReporte.Size = new System.Drawing.Size(45, 18);
            this.lblReporte.TabIndex = 0;
            this.lblReporte.Text = "Reporte";
            // 
            // cmbReporte
            // 
            this.cmbReporte.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cmbReporte.Location = new System.Drawing.Point(95, 25);
            this.cmbReporte.Name = "cmbReporte";
            this.cmbReporte.Size = new System.Drawing.Size(430, 24);
            this.cmbReporte.TabIndex = 1;
            this.cmbReporte.Text = "<Seleccione>";
            this.cmbReporte.ThemeName = "TelerikMetroBlue";
            this.cmbReporte.SelectedValueChanged += new System.EventHandler(this.cmbReporte_SelectedValueChanged);
            // 
            // lblDesde
            // 
            this.lblDesde.Location = new System.Drawing.Point(13, 60);
            this.lblDesde.Name = "lblDesde";
            this.lblDesde.Size = new System.Drawing.Size(38, 18);
            this.lblDesde.TabIndex = 2;
            this.lblDesde.Text = "Desde";
            // 
            // fechaDesde
            // 
            this.fechaDesde.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.fechaDesde.Location = new System.Drawing.Point(95, 58);
            this.fechaDesde.Name = "fechaDesde";
            this.fechaDesde.Size = new System.Drawing.Size(150, 22);
            this.fechaDesde.TabIndex = 3;
            this.fechaDesde.ThemeName = "TelerikMetroBlue";
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(290, 60);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(35, 18);
            this.radLabel1.TabIndex = 4;
            this.radLabel1.Text = "Hasta";
            // 
            // fechaHasta
            // 
            this.fechaHasta.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.fechaHasta.Location = new System.Drawing.Point(375, 58);
            this.fechaHasta.Name = "fechaHasta";
            this.fechaHasta.Size = new System.Drawing.Size(150, 22);
            this.fechaHasta.TabIndex = 5;
            this.fechaHasta.ThemeName = "TelerikMetroBlue";
            // 
            // errProvider
            // 
            this.errProvider.ContainerControl = this;
            // 
            // frmReportes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 262);
            this.Controls.Add(this.radGroupBox1);
            this.Controls.Add(this.grupoInfo);
            this.Controls.Add(this.rdPersonal);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.rdPersonal;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmReportes";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "  Reportes de Marcajes";
            this.ThemeName = "TelerikMetro";
            this.Load += new System.EventHandler(this.frmReportes_Load);
            ((System.ComponentModel.ISupportInitialize)(this.rdPersonal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grupoInfo)).EndInit();
            this.grupoInfo.ResumeLayout(false);
            this.grupoInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblDoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBuscarTrabajador)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            this.radGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblReporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbReporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDesde)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fechaDesde)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fechaHasta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
