namespace Fentaria.Identity
{
    partial class frmPrincipal
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.rdPanorama = new Telerik.WinControls.UI.RadPanorama();
            this.tgePrincipal = new Telerik.WinControls.UI.TileGroupElement();
            this.rltPersonal = new Telerik.WinControls.UI.RadLiveTileElement();
            this.rltCargos = new Telerik.WinControls.UI.RadLiveTileElement();
            this.rltConsultaHuella = new Telerik.WinControls.UI.RadLiveTileElement();
            this.tgeReportes = new Telerik.WinControls.UI.TileGroupElement();
            this.rltMarcajes = new Telerik.WinControls.UI.RadLiveTileElement();
            this.rltReporteador = new Telerik.WinControls.UI.RadLiveTileElement();
            this.tgeGeneral = new Telerik.WinControls.UI.TileGroupElement();
            this.rltRegistro = new Telerik.WinControls.UI.RadLiveTileElement();
            this.rltInstalacion = new Telerik.WinControls.UI.RadLiveTileElement();
            this.rltAcerca = new Telerik.WinControls.UI.RadLiveTileElement();
            this.btnUserInfo = new Telerik.WinControls.UI.RadDropDownButton();
            this.rdCambioClave = new Telerik.WinControls.UI.RadMenuItem();
            this.radStatusStrip1 = new Telerik.WinControls.UI.RadStatusStrip();
            this.lblBd1 = new Telerik.WinControls.UI.RadLabelElement();
            this.lblBd2 = new Telerik.WinControls.UI.RadLabelElement();
            this.commandBarSeparator6 = new Telerik.WinControls.UI.CommandBarSeparator();
            this.lblPc1 = new Telerik.WinControls.UI.RadLabelElement();
            this.lblPc2 = new Telerik.WinControls.UI.RadLabelElement();
            this.commandBarSeparator3 = new Telerik.WinControls.UI.CommandBarSeparator();
            this.lblIp1 = new Telerik.WinControls.UI.RadLabelElement();
            this.lblIp2 = new Telerik.WinControls.UI.RadLabelElement();
            this.telerikMetroTheme1 = new Telerik.WinControls.Themes.TelerikMetroTheme();
            ((System.ComponentModel.ISupportInitialize)(this.rdPanorama)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUserInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radStatusStrip1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // rdPanorama
            // 
            this.rdPanorama.BackColor = System.Drawing.Color.White;
            this.rdPanorama.CellSize = new System.Drawing.Size(150, 150);
            this.rdPanorama.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rdPanorama.Groups.AddRange(new Telerik.WinControls.RadItem[] {
            this.tgePrincipal,
            this.tgeReportes,
            this.tgeGeneral});
            this.rdPanorama.Location = new System.Drawing.Point(0, 44);
            this.rdPanorama.Name = "rdPanorama";
            this.rdPanorama.RowsCount = 2;
            this.rdPanorama.ShowGroups = true;
            this.rdPanorama.Size = new System.Drawing.Size(1004, 362);
            this.rdPanorama.TabIndex = 0;
            this.rdPanorama.ThemeName = "TelerikMetro";
            // 
            // tgePrincipal
            // 
            this.tgePrincipal.CellSize = new System.Drawing.Size(150, 150);
            this.tgePrincipal.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.rltPersonal,
            this.rltCargos,
            this.rltConsultaHuella});
            this.tgePrincipal.Name = "tgePrincipal";
            this.tgePrincipal.RowsCount = 2;
            this.tgePrincipal.Text = "Personal";
            // 
            // rltPersonal
            // 
            this.rltPersonal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(114)))), ((int)(((byte)(198)))));
            this.rltPersonal.ColSpan = 2;
            this.rltPersonal.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.rltPersonal.Name = "rltPersonal";
            this.rltPersonal.Text = "Personal";
            this.rltPersonal.TextAlignment = System.Drawing.ContentAlignment.BottomLeft;
            this.rltPersonal.Click += new System.EventHandler(this.rltPersonal_Click);
            // 
            // rltCargos
            // 
            this.rltCargos.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(138)))), ((int)(((byte)(0)))));
            this.rltCargos.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.rltCargos.Name = "rltCargos";
            this.rltCargos.Row = 1;
            this.rltCargos.Text = "Cargos";
            this.rltCargos.TextAlignment = System.Drawing.ContentAlignment.BottomLeft;
            this.rltCargos.Click += new System.EventHandler(this.rltCargos_Click);
            // 
            // rltConsultaHuella
            // 
            this.rltConsultaHuella.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(162)))), ((int)(((byte)(0)))), ((int)(((byte)(37)))));
            this.rltConsultaHuella.Column = 1;
            this.rltConsultaHuella.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.rltConsultaHuella.Name = "rltConsultaHuella";
            this.rltConsultaHuella.Row = 1;
            this.rltConsultaHuella.Text = "Consulta de huella";
            this.rltConsultaHuella.TextAlignment = System.Drawing.ContentAlignment.BottomLeft;
            this.rltConsultaHuella.Click += new System.EventHandler(this.rltConsultaHuella_Click);
            // 
            // tgeReportes
            // 
            this.tgeReportes.CellSize = new System.Drawing.Size(150, 150);
            this.tgeReportes.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.rltMarcajes,
            this.rltReporteador});
            this.tgeReportes.Name = "tgeReportes";
            this.tgeReportes.RowsCount = 2;
            this.tgeReportes.Text = "Reportes";
            // 
            // rltMarcajes
            // 
            this.rltMarcajes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(150)))), ((int)(((byte)(9)))));
            this.rltMarcajes.ColSpan = 2;
            this.rltMarcajes.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.rltMarcajes.Name = "rltMarcajes";
            this.rltMarcajes.Text = "Reporte de marcajes";
            this.rltMarcajes.TextAlignment = System.Drawing.ContentAlignment.BottomLeft;
            this.rltMarcajes.Click += new System.EventHandler(this.rltMarcajes_Click);
            // 
            // rltReporteador
            // 
            this.rltReporteador.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(90)))), ((int)(((byte)(44)))));
            this.rltReporteador.ColSpan = 2;
            this.rltReporteador.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.rltReporteador.Name = "rltReporteador";
            this.rltReporteador.Row = 1;
            this.rltReporteador.Text = "Reporteador";
            this.rltReporteador.TextAlignment = System.Drawing.ContentAlignment.BottomLeft;
            this.rltReporteador.Click += new System.EventHandler(this.rltReporteador_Click);
            // 
            // tgeGeneral
            // 
            this.tgeGeneral.CellSize = new System.Drawing.Size(150, 150);
            this.tgeGeneral.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.rltRegistro,
            this.rltInstalacion,
            this.rltAcerca});
            this.tgeGeneral.Name = "tgeGeneral";
            this.tgeGeneral.RowsCount = 2;
            this.tgeGeneral.Text = "General";
            // 
            // rltRegistro
            // 
            this.rltRegistro.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(118)))), ((int)(((byte)(135)))));
            this.rltRegistro.ColSpan = 2;
            this.rltRegistro.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.rltRegistro.Name = "rltRegistro";
            this.rltRegistro.Text = "Registro";
            this.rltRegistro.TextAlignment = System.Drawing.ContentAlignment.BottomLeft;
            this.rltRegistro.Click += new System.EventHandler(this.rltRegistro_Click);
            // 
            // rltInstalacion
            // 
            this.rltInstalacion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(161)))), ((int)(((byte)(226)))));
            this.rltInstalacion.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.rltInstalacion.Name = "rltInstalacion";
            this.rltInstalacion.Row = 1;
            this.rltInstalacion.Text = "Instalación";
            this.rltInstalacion.TextAlignment = System.Drawing.ContentAlignment.BottomLeft;
            this.rltInstalacion.Click += new System.EventHandler(this.rltInstalacion_Click);
            // 
            // rltAcerca
            // 
            this.rltAcerca.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(135)))), ((int)(((byte)(100)))));
            this.rltAcerca.Column = 1;
            this.rltAcerca.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.rltAcerca.Name = "rltAcerca";
            this.rltAcerca.Row = 1;
            this.rltAcerca.Text = "Acerca de";
            this.rltAcerca.TextAlignment = System.Drawing.ContentAlignment.BottomLeft;
            this.rltAcerca.Click += new System.EventHandler(this.rltAcerca_Click);
            // 
            // btnUserInfo
            // 
            this.btnUserInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUserInfo.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.rdCambioClave});
            this.btnUserInfo.Location = new System.Drawing.Point(822, 8);
            this.btnUserInfo.Name = "btnUserInfo";
            this.btnUserInfo.Size = new System.Drawing.Size(170, 28);
            this.btnUserInfo.TabIndex = 1;
            this.btnUserInfo.Text = "Usuario";
            this.btnUserInfo.ThemeName = "TelerikMetro";
            // 
            // rdCambioClave
            // 
            this.rdCambioClave.Image = global::Fentaria.Identity.Properties.Resources.key_32;
            this.rdCambioClave.Name = "rdCambioClave";
            this.rdCambioClave.Text = "Cambio de clave";
            this.rdCambioClave.Click += new System.EventHandler(this.rdCambioClave_Click);
            // 
            // radStatusStrip1
            // 
            this.radStatusStrip1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.lblBd1,
            this.lblBd2,
            this.commandBarSeparator6,
            this.lblPc1,
            this.lblPc2,
            this.commandBarSeparator3,
            this.lblIp1,
            this.lblIp2});
            this.radStatusStrip1.Location = new System.Drawing.Point(0, 406);
            this.radStatusStrip1.Name = "radStatusStrip1";
            this.radStatusStrip1.Size = new System.Drawing.Size(1004, 26);
            this.radStatusStrip1.TabIndex = 2;
            this.radStatusStrip1.ThemeName = "TelerikMetro";
            // 
            // lblBd1
            // 
            this.lblBd1.Name = "lblBd1";
            this.lblBd1.Text = "Base de datos:";
            // 
            // lblBd2
            // 
            this.lblBd2.Name = "lblBd2";
            this.lblBd2.Text = "";
            // 
            // commandBarSeparator6
            // 
            this.commandBarSeparator6.Name = "commandBarSeparator6";
            this.commandBarSeparator6.VisibleInOverflowMenu = false;
            // 
            // lblPc1
            // 
            this.lblPc1.Name = "lblPc1";
            this.lblPc1.Text = "PC:";
            // 
            // lblPc2
            // 
            this.lblPc2.Name = "lblPc2";
            this.lblPc2.Text = "";
            // 
            // commandBarSeparator3
            // 
            this.commandBarSeparator3.Name = "commandBarSeparator3";
            this.commandBarSeparator3.VisibleInOverflowMenu = false;
            // 
            // lblIp1
            // 
            this.lblIp1.Name = "lblIp1";
            this.lblIp1.Text = "IP:";
            // 
            // lblIp2
            // 
            this.lblIp2.Name = "lblIp2";
            this.lblIp2.Text = "";
            // 
            // frmPrincipal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1004, 432);
            this.Controls.Add(this.btnUserInfo);
            this.Controls.Add(this.rdPanorama);
            this.Controls.Add(this.radStatusStrip1);
            this.MaximizeBox = false;
            this.Name = "frmPrincipal";
            this.Padding = new System.Windows.Forms.Padding(0, 44, 0, 0);
            this.RootElement.ApplyShapeToControl = true;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FENTARIA - ADMINISTRACIÓN";
            this.ThemeName = "TelerikMetro";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmPrincipal_FormClosed);
            this.Load += new System.EventHandler(this.frmPrincipal_Load);
            ((System.ComponentModel.ISupportInitialize)(this.rdPanorama)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUserInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radStatusStrip1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Telerik.WinControls.UI.RadLiveTileElement rltInstalacion;
    }
}
