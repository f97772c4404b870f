namespace CapaPresentacion.Formularios
{
    partial class frmReporteParametro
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReporteParametro));
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn1 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn6 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn7 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn8 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn9 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn10 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn2 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn3 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn11 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn4 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            Telerik.WinControls.UI.RadListDataItem radListDataItem1 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem2 = new Telerik.WinControls.UI.RadListDataItem();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.gridTablas = new Telerik.WinControls.UI.RadGridView();
            this.radCollapsiblePanel1 = new Telerik.WinControls.UI.RadCollapsiblePanel();
            this.chkSql = new Telerik.WinControls.UI.RadCheckBox();
            this.btnAgregar = new Telerik.WinControls.UI.RadButton();
            this.lblDeSistema = new Telerik.WinControls.UI.RadLabel();
            this.chkDeSistema = new Telerik.WinControls.UI.RadCheckBox();
            this.txtValor = new Telerik.WinControls.UI.RadMaskedEditBox();
            this.cmbDependencia = new Telerik.WinControls.UI.RadDropDownList();
            this.chkTieneDependencia = new Telerik.WinControls.UI.RadCheckBox();
            this.chkValorParametro = new Telerik.WinControls.UI.RadCheckBox();
            this.btnActualizar = new Telerik.WinControls.UI.RadButton();
            this.txtSql = new Telerik.WinControls.UI.RadTextBoxControl();
            this.lblMultiselect = new Telerik.WinControls.UI.RadLabel();
            this.chkMultiselect = new Telerik.WinControls.UI.RadCheckBox();
            this.lblOpcional = new Telerik.WinControls.UI.RadLabel();
            this.chkOpcional = new Telerik.WinControls.UI.RadCheckBox();
            this.lblDisplaymember = new Telerik.WinControls.UI.RadLabel();
            this.txtDisplayMember = new Telerik.WinControls.UI.RadTextBoxControl();
            this.lblValueMember = new Telerik.WinControls.UI.RadLabel();
            this.txtValueMember = new Telerik.WinControls.UI.RadTextBoxControl();
            this.lblDependencia = new Telerik.WinControls.UI.RadLabel();
            this.txtDependencia = new Telerik.WinControls.UI.RadTextBoxControl();
            this.lblTipo = new Telerik.WinControls.UI.RadLabel();
            this.cmbTipo = new Telerik.WinControls.UI.RadDropDownList();
            this.lblDescripcion = new Telerik.WinControls.UI.RadLabel();
            this.txtDescripcion = new Telerik.WinControls.UI.RadTextBoxControl();
            this.lblSecCar = new Telerik.WinControls.UI.RadLabel();
            this.cmbSecuencia = new Telerik.WinControls.UI.RadSpinEditor();
            this.lblEtiqueta = new Telerik.WinControls.UI.RadLabel();
            this.txtEtiqueta = new Telerik.WinControls.UI.RadTextBoxControl();
            this.btnGuardar = new Telerik.WinControls.UI.RadButton();
            this.btnSalir = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTablas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTablas.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCollapsiblePanel1)).BeginInit();
            this.radCollapsiblePanel1.PanelContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSql)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAgregar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDeSistema)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDeSistema)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDependencia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTieneDependencia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkValorParametro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnActualizar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSql)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMultiselect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMultiselect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOpcional)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOpcional)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDisplaymember)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDisplayMember)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblValueMember)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValueMember)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDependencia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDependencia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTipo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTipo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDescripcion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescripcion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSecCar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSecuencia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEtiqueta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEtiqueta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radLabel1
            // 
            this.radLabel1.AutoSize = false;
            this.radLabel1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel1.Location = new System.Drawing.Point(21, 64);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(1219, 97);
            this.radLabel1.TabIndex = 295;
            this.radLabel1.Text = resources.GetString("radLabel1.Text");
            // 
            // gridTablas
            // 
            this.gridTablas.Location = new System.Drawing.Point(17, 167);
            // 
            // 
            // 
            this.gridTablas.MasterTemplate.AllowAddNewRow = false;
            gridViewCheckBoxColumn1.EnableHeaderCheckBox = true;
            gridViewCheckBoxColumn1.HeaderText = "";
            gridViewCheckBoxColumn1.IsVisible = false;
            gridViewCheckBoxColumn1.Name = "colEscoja";
            gridViewTextBoxColumn1.HeaderText = "Secuencia carga";
            gridViewTextBoxColumn1.Name = "colSecuencia";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.Width = 100;
            gridViewTextBoxColumn2.HeaderText = "Etiqueta";
            gridViewTextBoxColumn2.Name = "colEtiq";
            gridViewTextBoxColumn2.ReadOnly = true;
            gridViewTextBoxColumn2.Width = 170;
            gridViewTextBoxColumn3.HeaderText = "Descripción";
            gridViewTextBoxColumn3.Name = "colDescripcion";
            gridViewTextBoxColumn3.ReadOnly = true;
            gridViewTextBoxColumn3.Width = 200;
            gridViewTextBoxColumn4.HeaderText = "Tipo";
            gridViewTextBoxColumn4.Name = "colTipo";
            gridViewTextBoxColumn4.ReadOnly = true;
            gridViewTextBoxColumn4.Width = 140;
            gridViewTextBoxColumn5.HeaderText = "IdTipo";
            gridViewTextBoxColumn5.IsVisible = false;
            gridViewTextBoxColumn5.Name = "colIdTipo";
            gridViewTextBoxColumn6.HeaderText = "Tipo dependencia";
            gridViewTextBoxColumn6.IsVisible = false;
            gridViewTextBoxColumn6.Name = "colTipoDependencia";
            gridViewTextBoxColumn6.ReadOnly = true;
            gridViewTextBoxColumn6.Width = 120;
            gridViewTextBoxColumn7.HeaderText = "Dependencia";
            gridViewTextBoxColumn7.Name = "colDependencia";
            gridViewTextBoxColumn7.ReadOnly = true;
            gridViewTextBoxColumn7.Width = 190;
            gridViewTextBoxColumn8.HeaderText = "ValueMember";
            gridViewTextBoxColumn8.Name = "colValueMember";
            gridViewTextBoxColumn8.ReadOnly = true;
            gridViewTextBoxColumn8.Width = 90;
            gridViewTextBoxColumn9.HeaderText = "DisplayMember";
            gridViewTextBoxColumn9.Name = "colDisplayMember";
            gridViewTextBoxColumn9.ReadOnly = true;
            gridViewTextBoxColumn9.Width = 90;
            gridViewTextBoxColumn10.HeaderText = "Sql";
            gridViewTextBoxColumn10.Name = "colCommandSql";
            gridViewTextBoxColumn10.ReadOnly = true;
            gridViewTextBoxColumn10.Width = 250;
            gridViewCheckBoxColumn2.HeaderText = "Opcional";
            gridViewCheckBoxColumn2.Name = "chkOpcional";
            gridViewCheckBoxColumn2.ReadOnly = true;
            gridViewCheckBoxColumn2.Width = 80;
            gridViewCheckBoxColumn3.HeaderText = "Multiselect";
            gridViewCheckBoxColumn3.Name = "colMultiselect";
            gridViewCheckBoxColumn3.ReadOnly = true;
            gridViewCheckBoxColumn3.Width = 100;
            gridViewTextBoxColumn11.HeaderText = "Valor";
            gridViewTextBoxColumn11.Name = "colValor";
            gridViewTextBoxColumn11.ReadOnly = true;
            gridViewTextBoxColumn11.Width = 120;
            gridViewCheckBoxColumn4.HeaderText = "De sistema";
            gridViewCheckBoxColumn4.Name = "colDeSistema";
            gridViewCheckBoxColumn4.ReadOnly = true;
            this.gridTablas.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewCheckBoxColumn1,
            gridViewTextBoxColumn1,
            gridViewTextBoxColumn2,
            gridViewTextBoxColumn3,
            gridViewTextBoxColumn4,
            gridViewTextBoxColumn5,
            gridViewTextBoxColumn6,
            gridViewTextBoxColumn7,
            gridViewTextBoxColumn8,
            gridViewTextBoxColumn9,
            gridViewTextBoxColumn10,
            gridViewCheckBoxColumn2,
            gridViewCheckBoxColumn3,
            gridViewTextBoxColumn11,
            gridViewCheckBoxColumn4});
            this.gridTablas.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.gridTablas.Name = "gridTablas";
            this.gridTablas.Padding = new System.Windows.Forms.Padding(1);
            this.gridTablas.ShowGroupPanel = false;
            this.gridTablas.ShowNoDataText = false;
            this.gridTablas.Size = new System.Drawing.Size(1233, 530);
            this.gridTablas.TabIndex = 293;
            this.gridTablas.ThemeName = "Desert";
            this.gridTablas.DoubleClick += new System.EventHandler(this.gridTablas_DoubleClick);
            // 
            // radCollapsiblePanel1
            // 
            this.radCollapsiblePanel1.ExpandDirection = Telerik.WinControls.UI.RadDirection.Left;
            this.radCollapsiblePanel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radCollapsiblePanel1.HeaderText = "Parámetros";
            this.radCollapsiblePanel1.Location = new System.Drawing.Point(901, 167);
            this.radCollapsiblePanel1.Name = "radCollapsiblePanel1";
            this.radCollapsiblePanel1.OwnerBoundsCache = new System.Drawing.Rectangle(842, 76, 304, 553);
            // 
            // radCollapsiblePanel1.PanelContainer
            // 
            this.radCollapsiblePanel1.PanelContainer.AutoScroll = false;
            this.radCollapsiblePanel1.PanelContainer.Controls.Add(this.chkSql);
            this.radCollapsiblePanel1.PanelContainer.Controls.Add(this.btnAgregar);
            this.radCollapsiblePanel1.PanelContainer.Controls.Add(this.lblDeSistema);
            this.radCollapsiblePanel1.PanelContainer.Controls.Add(this.chkDeSistema);
            this.radCollapsiblePanel1.PanelContainer.Controls.Add(this.txtValor);
            this.radCollapsiblePanel1.PanelContainer.Controls.Add(this.cmbDependencia);
            this.radCollapsiblePanel1.PanelContainer.Controls.Add(this.chkTieneDependencia);
            this.radCollapsiblePanel1.PanelContainer.Controls.Add(this.chkValorParametro);
            this.radCollapsiblePanel1.PanelContainer.Controls.Add(this.btnActualizar);
            this.radCollapsiblePanel1.PanelContainer.Controls.Add(this.txtSql);
            this.radCollapsiblePanel1.PanelContainer.Controls.Add(this.lblMultiselect);
            this.radCollapsiblePanel1.PanelContainer.Controls.Add(this.chkMultiselect);
            this.radCollapsiblePanel1.PanelContainer.Controls.Add(this.lblOpcional);
            this.radCollapsiblePanel1.PanelContainer.Controls.Add(this.chkOpcional);
            this.radCollapsiblePanel1.PanelContainer.Controls.Add(this.lblDisplaymember);
            this.radCollapsiblePanel1.PanelContainer.Controls.Add(this.txtDisplayMember);
            this.radCollapsiblePanel1.PanelContainer.Controls.Add(this.lblValueMember);
            this.radCollapsiblePanel1.PanelContainer.Controls.Add(this.txtValueMember);
            this.radCollapsiblePanel1.PanelContainer.Controls.Add(this.lblDependencia);
            this.radCollapsiblePanel1.PanelContainer.Controls.Add(this.txtDependencia);
            this.radCollapsiblePanel1.PanelContainer.Controls.Add(this.lblTipo);
            this.radCollapsiblePanel1.PanelContainer.Controls.Add(this.cmbTipo);
            this.radCollapsiblePanel1.PanelContainer.Controls.Add(this.lblDescripcion);
            this.radCollapsiblePanel1.PanelContainer.Controls.Add(this.txtDescripcion);
            this.radCollapsiblePanel1.PanelContainer.Controls.Add(this.lblSecCar);
            this.radCollapsiblePanel1.PanelContainer.Controls.Add(this.cmbSecuencia);
            this.radCollapsiblePanel1.PanelContainer.Controls.Add(this.lblEtiqueta);
            this.radCollapsiblePanel1.PanelContainer.Controls.Add(this.txtEtiqueta);
            this.radCollapsiblePanel1.PanelContainer.Size = new System.Drawing.Size(318, 528);
            this.radCollapsiblePanel1.Size = new System.Drawing.Size(353, 530);
            this.radCollapsiblePanel1.TabIndex = 294;
            // 
            // chkSql
            // 
            this.chkSql.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSql.Location = new System.Drawing.Point(140, 362);
            this.chkSql.Name = "chkSql";
            this.chkSql.Size = new System.Drawing.Size(15, 15);
            this.chkSql.TabIndex = 319;
            this.chkSql.Click += new System.EventHandler(this.chkSql_Click);
            // 
            // btnAgregar
            // 
            this.btnAgregar.Location = new System.Drawing.Point(22, 496);
            this.btnAgregar.Name = "btnAgregar";
            this.btnAgregar.Size = new System.Drawing.Size(87, 28);
            this.btnAgregar.TabIndex = 321;
            this.btnAgregar.Text = "Agregar";
            this.btnAgregar.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAgregar.ThemeName = "Desert";
            this.btnAgregar.Click += new System.EventHandler(this.btnAgregar_Click);
            // 
            // lblDeSistema
            // 
            this.lblDeSistema.Location = new System.Drawing.Point(13, 338);
            this.lblDeSistema.Name = "lblDeSistema";
            this.lblDeSistema.Size = new System.Drawing.Size(61, 18);
            this.lblDeSistema.TabIndex = 332;
            this.lblDeSistema.Text = "De sístema";
            // 
            // chkDeSistema
            // 
            this.chkDeSistema.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDeSistema.Location = new System.Drawing.Point(140, 342);
            this.chkDeSistema.Name = "chkDeSistema";
            this.chkDeSistema.Size = new System.Drawing.Size(15, 15);
            this.chkDeSistema.TabIndex = 318;
            // 
            // txtValor
            // 
            this.txtValor.AutoSize = false;
            this.txtValor.Enabled = false;
            this.txtValor.Location = new System.Drawing.Point(142, 153);
            this.txtValor.Name = "txtValor";
            this.txtValor.Size = new System.Drawing.Size(147, 23);
            this.txtValor.TabIndex = 310;
            this.txtValor.TabStop = false;
            // 
            // cmbDependencia
            // 
            this.cmbDependencia.AutoCompleteDisplayMember = null;
            this.cmbDependencia.AutoCompleteValueMember = null;
            this.cmbDependencia.Enabled = false;
            radListDataItem1.Text = "db.";
            radListDataItem2.Text = "App.";
            this.cmbDependencia.Items.Add(radListDataItem1);
            this.cmbDependencia.Items.Add(radListDataItem2);
            this.cmbDependencia.Location = new System.Drawing.Point(229, 500);
            this.cmbDependencia.Name = "cmbDependencia";
            this.cmbDependencia.Size = new System.Drawing.Size(60, 24);
            this.cmbDependencia.TabIndex = 312;
            this.cmbDependencia.Text = "<Seleccione>";
            this.cmbDependencia.ThemeName = "TelerikMetroBlue";
            this.cmbDependencia.Visible = false;
            // 
            // chkTieneDependencia
            // 
            this.chkTieneDependencia.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkTieneDependencia.Location = new System.Drawing.Point(13, 181);
            this.chkTieneDependencia.Name = "chkTieneDependencia";
            this.chkTieneDependencia.Size = new System.Drawing.Size(123, 19);
            this.chkTieneDependencia.TabIndex = 311;
            this.chkTieneDependencia.Text = "Tiene dependencia";
            this.chkTieneDependencia.Click += new System.EventHandler(this.chkTieneDependencia_Click);
            // 
            // chkValorParametro
            // 
            this.chkValorParametro.AutoSize = false;
            this.chkValorParametro.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkValorParametro.Location = new System.Drawing.Point(13, 153);
            this.chkValorParametro.Name = "chkValorParametro";
            this.chkValorParametro.Size = new System.Drawing.Size(109, 22);
            this.chkValorParametro.TabIndex = 309;
            this.chkValorParametro.Text = "Valor parámetro";
            this.chkValorParametro.Click += new System.EventHandler(this.chkValorParametro_Click);
            // 
            // btnActualizar
            // 
            this.btnActualizar.Location = new System.Drawing.Point(115, 496);
            this.btnActualizar.Name = "btnActualizar";
            this.btnActualizar.Size = new System.Drawing.Size(87, 28);
            this.btnActualizar.TabIndex = 322;
            this.btnActualizar.Text = "Actualizar";
            this.btnActualizar.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.btnActualizar.ThemeName = "Desert";
            this.btnActualizar.Click += new System.EventHandler(this.btnActualizar_Click);
            // 
            // txtSql
            // 
            this.txtSql.Enabled = false;
            this.txtSql.HorizontalScrollBarState = Telerik.WinControls.UI.ScrollState.AlwaysHide;
            this.txtSql.Location = new System.Drawing.Point(22, 382);
            this.txtSql.Multiline = true;
            this.txtSql.Name = "txtSql";
            this.txtSql.Size = new System.Drawing.Size(267, 108);
            this.txtSql.TabIndex = 320;
            this.txtSql.ThemeName = "TelerikMetroBlue";
            this.txtSql.VerticalScrollBarState = Telerik.WinControls.UI.ScrollState.AlwaysShow;
            // 
            // lblMultiselect
            // 
            this.lblMultiselect.Location = new System.Drawing.Point(13, 314);
            this.lblMultiselect.Name = "lblMultiselect";
            this.lblMultiselect.Size = new System.Drawing.Size(61, 18);
            this.lblMultiselect.TabIndex = 331;
            this.lblMultiselect.Text = "Multiselect";
            // 
            // chkMultiselect
            // 
            this.chkMultiselect.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkMultiselect.Location = new System.Drawing.Point(140, 318);
            this.chkMultiselect.Name = "chkMultiselect";
            this.chkMultiselect.Size = new System.Drawing.Size(15, 15);
            this.chkMultiselect.TabIndex = 317;
            // 
            // lblOpcional
            // 
            this.lblOpcional.Location = new System.Drawing.Point(13, 290);
            this.lblOpcional.Name = "lblOpcional";
            this.lblOpcional.Size = new System.Drawing.Size(51, 18);
            this.lblOpcional.TabIndex = 330;
            this.lblOpcional.Text = "Opcional";
            // 
            // chkOpcional
            // 
            this.chkOpcional.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkOpcional.Location = new System.Drawing.Point(140, 294);
            this.chkOpcional.Name = "chkOpcional";
            this.chkOpcional.Size = new System.Drawing.Size(15, 15);
            this.chkOpcional.TabIndex = 316;
            // 
            // lblDisplaymember
            // 
            this.lblDisplaymember.Location = new System.Drawing.Point(13, 266);
            this.lblDisplaymember.Name = "lblDisplaymember";
            this.lblDisplaymember.Size = new System.Drawing.Size(87, 18);
            this.lblDisplaymember.TabIndex = 329;
            this.lblDisplaymember.Text = "Display member";
            // 
            // txtDisplayMember
            // 
            this.txtDisplayMember.Enabled = false;
            this.txtDisplayMember.Location = new System.Drawing.Point(142, 265);
            this.txtDisplayMember.Name = "txtDisplayMember";
            this.txtDisplayMember.Size = new System.Drawing.Size(146, 23);
            this.txtDisplayMember.TabIndex = 315;
            this.txtDisplayMember.Text = "nombre";
            this.txtDisplayMember.ThemeName = "TelerikMetroBlue";
            // 
            // lblValueMember
            // 
            this.lblValueMember.Location = new System.Drawing.Point(13, 237);
            this.lblValueMember.Name = "lblValueMember";
            this.lblValueMember.Size = new System.Drawing.Size(79, 18);
            this.lblValueMember.TabIndex = 328;
            this.lblValueMember.Text = "Value member";
            // 
            // txtValueMember
            // 
            this.txtValueMember.Enabled = false;
            this.txtValueMember.Location = new System.Drawing.Point(142, 236);
            this.txtValueMember.Name = "txtValueMember";
            this.txtValueMember.Size = new System.Drawing.Size(146, 23);
            this.txtValueMember.TabIndex = 314;
            this.txtValueMember.Text = "id";
            this.txtValueMember.ThemeName = "TelerikMetroBlue";
            // 
            // lblDependencia
            // 
            this.lblDependencia.Location = new System.Drawing.Point(13, 208);
            this.lblDependencia.Name = "lblDependencia";
            this.lblDependencia.Size = new System.Drawing.Size(72, 18);
            this.lblDependencia.TabIndex = 327;
            this.lblDependencia.Text = "Dependencia";
            // 
            // txtDependencia
            // 
            this.txtDependencia.Enabled = false;
            this.txtDependencia.Location = new System.Drawing.Point(142, 207);
            this.txtDependencia.Name = "txtDependencia";
            this.txtDependencia.Size = new System.Drawing.Size(146, 23);
            this.txtDependencia.TabIndex = 313;
            this.txtDependencia.ThemeName = "TelerikMetroBlue";
            // 
            // lblTipo
            // 
            this.lblTipo.Location = new System.Drawing.Point(13, 127);
            this.lblTipo.Name = "lblTipo";
            this.lblTipo.Size = new System.Drawing.Size(28, 18);
            this.lblTipo.TabIndex = 326;
            this.lblTipo.Text = "Tipo";
            // 
            // cmbTipo
            // 
            this.cmbTipo.AutoCompleteDisplayMember = null;
            this.cmbTipo.AutoCompleteValueMember = null;
            this.cmbTipo.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cmbTipo.Location = new System.Drawing.Point(142, 126);
            this.cmbTipo.Name = "cmbTipo";
            this.cmbTipo.Size = new System.Drawing.Size(147, 24);
            this.cmbTipo.TabIndex = 308;
            this.cmbTipo.Text = "<Seleccione>";
            this.cmbTipo.ThemeName = "TelerikMetroBlue";
            this.cmbTipo.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cmbTipo_SelectedIndexChanged);
            // 
            // lblDescripcion
            // 
            this.lblDescripcion.Location = new System.Drawing.Point(12, 63);
            this.lblDescripcion.Name = "lblDescripcion";
            this.lblDescripcion.Size = new System.Drawing.Size(64, 18);
            this.lblDescripcion.TabIndex = 325;
            this.lblDescripcion.Text = "Descripción";
            // 
            // txtDescripcion
            // 
            this.txtDescripcion.HorizontalScrollBarState = Telerik.WinControls.UI.ScrollState.AlwaysHide;
            this.txtDescripcion.Location = new System.Drawing.Point(142, 62);
            this.txtDescripcion.Multiline = true;
            this.txtDescripcion.Name = "txtDescripcion";
            this.txtDescripcion.Size = new System.Drawing.Size(147, 58);
            this.txtDescripcion.TabIndex = 307;
            this.txtDescripcion.ThemeName = "TelerikMetroBlue";
            this.txtDescripcion.VerticalScrollBarState = Telerik.WinControls.UI.ScrollState.AlwaysShow;
            // 
            // lblSecCar
            // 
            this.lblSecCar.Location = new System.Drawing.Point(12, 6);
            this.lblSecCar.Name = "lblSecCar";
            this.lblSecCar.Size = new System.Drawing.Size(86, 18);
            this.lblSecCar.TabIndex = 324;
            this.lblSecCar.Text = "Secuencia carga";
            // 
            // cmbSecuencia
            // 
            this.cmbSecuencia.Location = new System.Drawing.Point(142, 5);
            this.cmbSecuencia.Name = "cmbSecuencia";
            // 
            // 
            // 
            this.cmbSecuencia.RootElement.StretchVertically = true;
            this.cmbSecuencia.Size = new System.Drawing.Size(146, 22);
            this.cmbSecuencia.TabIndex = 305;
            this.cmbSecuencia.TabStop = false;
            this.cmbSecuencia.ThemeName = "TelerikMetroBlue";
            // 
            // lblEtiqueta
            // 
            this.lblEtiqueta.Location = new System.Drawing.Point(12, 34);
            this.lblEtiqueta.Name = "lblEtiqueta";
            this.lblEtiqueta.Size = new System.Drawing.Size(47, 18);
            this.lblEtiqueta.TabIndex = 323;
            this.lblEtiqueta.Text = "Etiqueta";
            // 
            // txtEtiqueta
            // 
            this.txtEtiqueta.Location = new System.Drawing.Point(142, 33);
            this.txtEtiqueta.Name = "txtEtiqueta";
            this.txtEtiqueta.Size = new System.Drawing.Size(147, 23);
            this.txtEtiqueta.TabIndex = 306;
            this.txtEtiqueta.TabStop = false;
            this.txtEtiqueta.ThemeName = "TelerikMetroBlue";
            // 
            // btnGuardar
            // 
            this.btnGuardar.Location = new System.Drawing.Point(21, 20);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(87, 28);
            this.btnGuardar.TabIndex = 296;
            this.btnGuardar.Text = "Guardar";
            this.btnGuardar.ThemeName = "Desert";
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // btnSalir
            // 
            this.btnSalir.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSalir.Location = new System.Drawing.Point(114, 20);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new System.Drawing.Size(87, 28);
            this.btnSalir.TabIndex = 297;
            this.btnSalir.Text = "Salir";
            this.btnSalir.ThemeName = "Desert";
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            // 
            // frmReporteParametro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1276, 714);
            this.Controls.Add(this.btnSalir);
            this.Controls.Add(this.btnGuardar);
            this.Controls.Add(this.radCollapsiblePanel1);
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.gridTablas);
            this.Name = "frmReporteParametro";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "   Detalle parámetro";
            this.Load += new System.EventHandler(this.frmReporteParametro_Load);
            this.Controls.SetChildIndex(this.gridTablas, 0);
            this.Controls.SetChildIndex(this.radLabel1, 0);
            this.Controls.SetChildIndex(this.radCollapsiblePanel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTablas.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTablas)).EndInit();
            this.radCollapsiblePanel1.PanelContainer.ResumeLayout(false);
            this.radCollapsiblePanel1.PanelContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radCollapsiblePanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSql)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAgregar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDeSistema)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDeSistema)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDependencia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTieneDependencia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkValorParametro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnActualizar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSql)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMultiselect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMultiselect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOpcional)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOpcional)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDisplaymember)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDisplayMember)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblValueMember)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValueMember)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDependencia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDependencia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDescripcion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescripcion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSecCar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSecuencia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEtiqueta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEtiqueta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadGridView gridTablas;
        private Telerik.WinControls.UI.RadCollapsiblePanel radCollapsiblePanel1;
        private Telerik.WinControls.UI.RadCheckBox chkSql;
        private Telerik.WinControls.UI.RadButton btnAgregar;
        private Telerik.WinControls.UI.RadLabel lblDeSistema;
        private Telerik.WinControls.UI.RadCheckBox chkDeSistema;
        private Telerik.WinControls.UI.RadMaskedEditBox txtValor;
        private Telerik.WinControls.UI.RadDropDownList cmbDependencia;
        private Telerik.WinControls.UI.RadCheckBox chkTieneDependencia;
        private Telerik.WinControls.UI.RadCheckBox chkValorParametro;
        private Telerik.WinControls.UI.RadButton btnActualizar;
        private Telerik.WinControls.UI.RadTextBoxControl txtSql;
        private Telerik.WinControls.UI.RadLabel lblMultiselect;
        private Telerik.WinControls.UI.RadCheckBox chkMultiselect;
        private Telerik.WinControls.UI.RadLabel lblOpcional;
        private Telerik.WinControls.UI.RadCheckBox chkOpcional;
        private Telerik.WinControls.UI.RadLabel lblDisplaymember;
        private Telerik.WinControls.UI.RadTextBoxControl txtDisplayMember;
        private Telerik.WinControls.UI.RadLabel lblValueMember;
        private Telerik.WinControls.UI.RadTextBoxControl txtValueMember;
        private Telerik.WinControls.UI.RadLabel lblDependencia;
        private Telerik.WinControls.UI.RadTextBoxControl txtDependencia;
        private Telerik.WinControls.UI.RadLabel lblTipo;
        private Telerik.WinControls.UI.RadDropDownList cmbTipo;
        private Telerik.WinControls.UI.RadLabel lblDescripcion;
        private Telerik.WinControls.UI.RadTextBoxControl txtDescripcion;
        private Telerik.WinControls.UI.RadLabel lblSecCar;
        private Telerik.WinControls.UI.RadSpinEditor cmbSecuencia;
        private Telerik.WinControls.UI.RadLabel lblEtiqueta;
        private Telerik.WinControls.UI.RadTextBoxControl txtEtiqueta;
        private Telerik.WinControls.UI.RadButton btnGuardar;
        private Telerik.WinControls.UI.RadButton btnSalir;
    }
}
