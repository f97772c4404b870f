namespace CapaPresentacion.Formularios
{
    partial class frmReporteador
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menu = new Telerik.WinControls.UI.RadMenu();
            this.btnNuevo = new Telerik.WinControls.UI.RadMenuItem();
            this.btnBuscar = new Telerik.WinControls.UI.RadMenuItem();
            this.btnGuardar = new Telerik.WinControls.UI.RadMenuItem();
            this.btnCancelar = new Telerik.WinControls.UI.RadMenuItem();
            this.btnEliminar = new Telerik.WinControls.UI.RadMenuItem();
            this.btnImprimir = new Telerik.WinControls.UI.RadMenuItem();
            this.btnSalir = new Telerik.WinControls.UI.RadMenuItem();
            this.lblModulo = new Telerik.WinControls.UI.RadLabel();
            this.cmbModulo = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.txtNombre = new Telerik.WinControls.UI.RadTextBoxControl();
            this.lblDescripción = new Telerik.WinControls.UI.RadLabel();
            this.txtDescripcion = new Telerik.WinControls.UI.RadTextBoxControl();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.txtNombreFisico = new Telerik.WinControls.UI.RadTextBoxControl();
            this.lblRuta = new Telerik.WinControls.UI.RadLabel();
            this.txtRuta = new Telerik.WinControls.UI.RadTextBoxControl();
            this.btnCargarArchivo = new Telerik.WinControls.UI.RadButton();
            this.lblStringSql = new Telerik.WinControls.UI.RadLabel();
            this.txtSql = new Telerik.WinControls.UI.RadTextBoxControl();
            this.btnSql = new Telerik.WinControls.UI.RadButton();
            this.btnParametros = new Telerik.WinControls.UI.RadButton();
            this.lblStringValores = new Telerik.WinControls.UI.RadLabel();
            this.txtStringValores = new Telerik.WinControls.UI.RadTextBoxControl();
            this.chkEdicion = new Telerik.WinControls.UI.RadCheckBox();
            this.chkImpresora = new Telerik.WinControls.UI.RadCheckBox();
            this.chkTipoListado = new Telerik.WinControls.UI.RadCheckBox();
            this.lblXml = new Telerik.WinControls.UI.RadLabel();
            this.txtXml = new Telerik.WinControls.UI.RadTextBoxControl();
            this.btnReporte = new System.Windows.Forms.Button();
            this.btnEliminarXml = new Telerik.WinControls.UI.RadButton();
            this.chkEdicionXml = new Telerik.WinControls.UI.RadCheckBox();
            this.lblReporte2 = new Telerik.WinControls.UI.RadLabel();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.menu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblModulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbModulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDescripción)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescripcion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreFisico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRuta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRuta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCargarArchivo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStringSql)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSql)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSql)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnParametros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStringValores)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStringValores)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEdicion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkImpresora)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTipoListado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXml)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtXml)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEliminarXml)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEdicionXml)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReporte2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // menu
            // 
            this.menu.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.btnNuevo,
            this.btnBuscar,
            this.btnGuardar,
            this.btnCancelar,
            this.btnEliminar,
            this.btnImprimir,
            this.btnSalir});
            this.menu.Location = new System.Drawing.Point(0, 0);
            this.menu.Name = "menu";
            this.menu.Padding = new System.Windows.Forms.Padding(2, 2, 0, 0);
            this.menu.Size = new System.Drawing.Size(764, 40);
            this.menu.TabIndex = 0;
            this.menu.ThemeName = "TelerikMetroBlue";
            // 
            // btnNuevo
            // 
            this.btnNuevo.Name = "btnNuevo";
            this.btnNuevo.Text = "Nuevo";
            this.btnNuevo.Click += new System.EventHandler(this.btnNuevo_Click_1);
            // 
            // btnBuscar
            // 
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Text = "Buscar";
            this.btnBuscar.Click += new System.EventHandler(this.btnBuscar_Click);
            // 
            // btnGuardar
            // 
            this.btnGuardar.Image = global::Fentaria.Identity.Properties.Resources.save_32;
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Text = "Guardar";
            this.btnGuardar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click_1);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnEliminar
            // 
            this.btnEliminar.Name = "btnEliminar";
            this.btnEliminar.Text = "Eliminar";
            // 
            // btnImprimir
            // 
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Text = "Imprimir";
            // 
            // btnSalir
            // 
            this.btnSalir.Image = global::Fentaria.Identity.Properties.Resources.logout_32;
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Text = "  Salir";
            this.btnSalir.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            // 
            // lblModulo
            // 
            this.lblModulo.Location = new System.Drawing.Point(12, 52);
            this.lblModulo.Name = "lblModulo";
            this.lblModulo.Size = new System.Drawing.Size(44, 18);
            this.lblModulo.Text = "Módulo";
            this.lblModulo.TabIndex = 1;
            // 
            // cmbModulo
            // 
            this.cmbModulo.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cmbModulo.Enabled = false;
            this.cmbModulo.Location = new System.Drawing.Point(120, 50);
            this.cmbModulo.Name = "cmbModulo";
            this.cmbModulo.Size = new System.Drawing.Size(300, 24);
            this.cmbModulo.Text = "<Seleccione>";
            this.cmbModulo.ThemeName = "TelerikMetroBlue";
            this.cmbModulo.TabIndex = 2;
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(12, 84);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(47, 18);
            this.radLabel2.Text = "Nombre";
            this.radLabel2.TabIndex = 3;
            // 
            // txtNombre
            // 
            this.txtNombre.Enabled = false;
            this.txtNombre.Location = new System.Drawing.Point(120, 82);
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.Size = new System.Drawing.Size(500, 22);
            this.txtNombre.ThemeName = "TelerikMetroBlue";
            this.txtNombre.TabIndex = 4;
            this.txtNombre.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNombre_KeyPress);
            // 
            // lblDescripción
            // 
            this.lblDescripción.Location = new System.Drawing.Point(12, 112);
            this.lblDescripción.Name = "lblDescripción";
            this.lblDescripción.Size = new System.Drawing.Size(64, 18);
            this.lblDescripción.Text = "Descripción";
            this.lblDescripción.TabIndex = 5;
            // 
            // txtDescripcion
            // 
            this.txtDescripcion.Enabled = false;
            this.txtDescripcion.Location = new System.Drawing.Point(120, 110);
            this.txtDescripcion.Name = "txtDescripcion";
            this.txtDescripcion.Multiline = true;
            this.txtDescripcion.Size = new System.Drawing.Size(500, 44);
            this.txtDescripcion.ThemeName = "TelerikMetroBlue";
            this.txtDescripcion.TabIndex = 6;
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(12, 164);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(79, 18);
            this.radLabel1.Text = "Nombre físico";
            this.radLabel1.TabIndex = 7;
            // 
            // txtNombreFisico
            // 
            this.txtNombreFisico.Enabled = false;
            this.txtNombreFisico.Location = new System.Drawing.Point(120, 162);
            this.txtNombreFisico.Name = "txtNombreFisico";
            this.txtNombreFisico.Size = new System.Drawing.Size(300, 22);
            this.txtNombreFisico.ThemeName = "TelerikMetroBlue";
            this.txtNombreFisico.TabIndex = 8;
            // 
            // lblRuta
            // 
            this.lblRuta.Location = new System.Drawing.Point(12, 192);
            this.lblRuta.Name = "lblRuta";
            this.lblRuta.Size = new System.Drawing.Size(29, 18);
            this.lblRuta.Text = "Ruta";
            this.lblRuta.TabIndex = 9;
            // 
            // txtRuta
            // 
            this.txtRuta.Enabled = false;
            this.txtRuta.Location = new System.Drawing.Point(120, 190);
            this.txtRuta.Name = "txtRuta";
            this.txtRuta.Size = new System.Drawing.Size(500, 22);
            this.txtRuta.ThemeName = "TelerikMetroBlue";
            this.txtRuta.TabIndex = 10;
            // 
            // btnCargarArchivo
            // 
            this.btnCargarArchivo.Enabled = false;
            this.btnCargarArchivo.Location = new System.Drawing.Point(630, 189);
            this.btnCargarArchivo.Name = "btnCargarArchivo";
            this.btnCargarArchivo.Size = new System.Drawing.Size(120, 24);
            this.btnCargarArchivo.Text = "Cargar archivo";
            this.btnCargarArchivo.ThemeName = "TelerikMetroBlue";
            this.btnCargarArchivo.TabIndex = 11;
            this.btnCargarArchivo.Click += new System.EventHandler(this.btnCargarArchivo_Click);
            // 
            // lblStringSql
            // 
            this.lblStringSql.Location = new System.Drawing.Point(12, 222);
            this.lblStringSql.Name = "lblStringSql";
            this.lblStringSql.Size = new System.Drawing.Size(79, 18);
            this.lblStringSql.Text = "Procedimiento";
            this.lblStringSql.TabIndex = 12;
            // 
            // txtSql
            // 
            this.txtSql.Enabled = false;
            this.txtSql.Location = new System.Drawing.Point(120, 220);
            this.txtSql.Name = "txtSql";
            this.txtSql.Multiline = true;
            this.txtSql.Size = new System.Drawing.Size(500, 50);
            this.txtSql.ThemeName = "TelerikMetroBlue";
            this.txtSql.TabIndex = 13;
            // 
            // btnSql
            // 
            this.btnSql.Enabled = false;
            this.btnSql.Location = new System.Drawing.Point(630, 219);
            this.btnSql.Name = "btnSql";
            this.btnSql.Size = new System.Drawing.Size(120, 24);
            this.btnSql.Text = "Función";
            this.btnSql.ThemeName = "TelerikMetroBlue";
            this.btnSql.TabIndex = 14;
            this.btnSql.Click += new System.EventHandler(this.btnSql_Click);
            // 
            // btnParametros
            // 
            this.btnParametros.Enabled = false;
            this.btnParametros.Location = new System.Drawing.Point(630, 247);
            this.btnParametros.Name = "btnParametros";
            this.btnParametros.Size = new System.Drawing.Size(120, 24);
            this.btnParametros.Text = "Parámetros";
            this.btnParametros.ThemeName = "TelerikMetroBlue";
            this.btnParametros.TabIndex = 15;
            this.btnParametros.Click += new System.EventHandler(this.btnParametros_Click);
            // 
            // lblStringValores
            // 
            this.lblStringValores.Location = new System.Drawing.Point(12, 282);
            this.lblStringValores.Name = "lblStringValores";
            this.lblStringValores.Size = new System.Drawing.Size(39, 18);
            this.lblStringValores.Text = "Valores";
            this.lblStringValores.TabIndex = 16;
            // 
            // txtStringValores
            // 
            this.txtStringValores.Enabled = false;
            this.txtStringValores.Location = new System.Drawing.Point(120, 280);
            this.txtStringValores.Name = "txtStringValores";
            this.txtStringValores.Multiline = true;
            this.txtStringValores.Size = new System.Drawing.Size(500, 40);
            this.txtStringValores.ThemeName = "TelerikMetroBlue";
            this.txtStringValores.TabIndex = 17;
            // 
            // chkEdicion
            // 
            this.chkEdicion.Enabled = false;
            this.chkEdicion.Location = new System.Drawing.Point(630, 282);
            this.chkEdicion.Name = "chkEdicion";
            this.chkEdicion.Size = new System.Drawing.Size(120, 18);
            this.chkEdicion.Text = "Editar consulta";
            this.chkEdicion.TabIndex = 18;
            this.chkEdicion.Click += new System.EventHandler(this.chkEdicion_Click);
            // 
            // chkImpresora
            // 
            this.chkImpresora.Enabled = false;
            this.chkImpresora.Location = new System.Drawing.Point(120, 330);
            this.chkImpresora.Name = "chkImpresora";
            this.chkImpresora.Size = new System.Drawing.Size(200, 18);
            this.chkImpresora.Text = "Imprimir directo a impresora";
            this.chkImpresora.TabIndex = 19;
            // 
            // chkTipoListado
            // 
            this.chkTipoListado.Enabled = false;
            this.chkTipoListado.Location = new System.Drawing.Point(340, 330);
            this.chkTipoListado.Name = "chkTipoListado";
            this.chkTipoListado.Size = new System.Drawing.Size(120, 18);
            this.chkTipoListado.Text = "Tipo listado";
            this.chkTipoListado.TabIndex = 20;
            // 
            // lblXml
            // 
            this.lblXml.Location = new System.Drawing.Point(12, 362);
            this.lblXml.Name = "lblXml";
            this.lblXml.Size = new System.Drawing.Size(73, 18);
            this.lblXml.Text = "Diseño (XML)";
            this.lblXml.TabIndex = 21;
            // 
            // txtXml
            // 
            this.txtXml.Enabled = false;
            this.txtXml.Location = new System.Drawing.Point(120, 360);
            this.txtXml.Name = "txtXml";
            this.txtXml.Multiline = true;
            this.txtXml.Size = new System.Drawing.Size(500, 150);
            this.txtXml.ThemeName = "TelerikMetroBlue";
            this.txtXml.TabIndex = 22;
            // 
            // btnReporte
            // 
            this.btnReporte.Enabled = false;
            this.btnReporte.Location = new System.Drawing.Point(630, 359);
            this.btnReporte.Name = "btnReporte";
            this.btnReporte.Size = new System.Drawing.Size(120, 24);
            this.btnReporte.Text = "Diseñar";
            this.btnReporte.UseVisualStyleBackColor = true;
            this.btnReporte.TabIndex = 23;
            this.btnReporte.Click += new System.EventHandler(this.btnReporte_Click);
            // 
            // btnEliminarXml
            // 
            this.btnEliminarXml.Enabled = false;
            this.btnEliminarXml.Location = new System.Drawing.Point(630, 387);
            this.btnEliminarXml.Name = "btnEliminarXml";
            this.btnEliminarXml.Size = new System.Drawing.Size(120, 24);
            this.btnEliminarXml.Text = "Borrar diseño";
            this.btnEliminarXml.ThemeName = "TelerikMetroBlue";
            this.btnEliminarXml.TabIndex = 24;
            this.btnEliminarXml.Click += new System.EventHandler(this.btnEliminarXml_Click);
            // 
            // chkEdicionXml
            // 
            this.chkEdicionXml.Enabled = false;
            this.chkEdicionXml.Location = new System.Drawing.Point(630, 419);
            this.chkEdicionXml.Name = "chkEdicionXml";
            this.chkEdicionXml.Size = new System.Drawing.Size(120, 18);
            this.chkEdicionXml.Text = "Editar XML";
            this.chkEdicionXml.TabIndex = 25;
            this.chkEdicionXml.Click += new System.EventHandler(this.chkEdicionXml_Click);
            // 
            // lblReporte2
            // 
            this.lblReporte2.Location = new System.Drawing.Point(120, 518);
            this.lblReporte2.Name = "lblReporte2";
            this.lblReporte2.Size = new System.Drawing.Size(2, 2);
            this.lblReporte2.Text = "";
            this.lblReporte2.TabIndex = 26;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // frmReporteador
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(764, 530);
            this.Controls.Add(this.lblReporte2);
            this.Controls.Add(this.chkEdicionXml);
            this.Controls.Add(this.btnEliminarXml);
            this.Controls.Add(this.btnReporte);
            this.Controls.Add(this.txtXml);
            this.Controls.Add(this.lblXml);
            this.Controls.Add(this.chkTipoListado);
            this.Controls.Add(this.chkImpresora);
            this.Controls.Add(this.chkEdicion);
            this.Controls.Add(this.txtStringValores);
            this.Controls.Add(this.lblStringValores);
            this.Controls.Add(this.btnParametros);
            this.Controls.Add(this.btnSql);
            this.Controls.Add(this.txtSql);
            this.Controls.Add(this.lblStringSql);
            this.Controls.Add(this.btnCargarArchivo);
            this.Controls.Add(this.txtRuta);
            this.Controls.Add(this.lblRuta);
            this.Controls.Add(this.txtNombreFisico);
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.txtDescripcion);
            this.Controls.Add(this.lblDescripción);
            this.Controls.Add(this.txtNombre);
            this.Controls.Add(this.radLabel2);
            this.Controls.Add(this.cmbModulo);
            this.Controls.Add(this.lblModulo);
            this.Controls.Add(this.menu);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.menu;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmReporteador";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "  Administración de Reportes";
            this.ThemeName = "TelerikMetro";
            this.Load += new System.EventHandler(this.frmReporteador_Load);
            ((System.ComponentModel.ISupportInitialize)(this.menu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblModulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbModulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDescripción)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescripcion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreFisico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRuta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRuta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCargarArchivo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStringSql)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSql)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSql)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnParametros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStringValores)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStringValores)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEdicion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkImpresora)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTipoListado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXml)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtXml)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEliminarXml)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEdicionXml)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReporte2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
