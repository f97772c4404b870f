namespace Fentaria.Identity
{
    using Telerik.WinControls.UI;

    partial class frmMarcaje
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            this.bwReloj = new System.ComponentModel.BackgroundWorker();
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.grid = new Telerik.WinControls.UI.RadGridView();
            this.btnAdministracion = new Telerik.WinControls.UI.RadButton();
            this.picHuella = new System.Windows.Forms.PictureBox();
            this.picCheck1 = new System.Windows.Forms.PictureBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.radClock1 = new Telerik.WinControls.UI.RadClock();
            this.radGroupBox2 = new Telerik.WinControls.UI.RadGroupBox();
            this.txtHora = new Telerik.WinControls.UI.RadTextBox();
            this.lblTipoMarcaje = new System.Windows.Forms.Label();
            this.txtHoraMarcaje = new System.Windows.Forms.Label();
            this.txtMessage = new Telerik.WinControls.UI.RadLabel();
            this.txtNumeroCarnet = new System.Windows.Forms.TextBox();
            this.radGroupBox3 = new Telerik.WinControls.UI.RadGroupBox();
            this.picEstatus = new System.Windows.Forms.PictureBox();
            this.picFoto = new System.Windows.Forms.PictureBox();
            this.txtNombres = new System.Windows.Forms.Label();
            this.txtIdentificacion = new System.Windows.Forms.Label();
            this.lblFecha = new Telerik.WinControls.UI.RadLabel();
            this.telerikMetroTheme1 = new Telerik.WinControls.Themes.TelerikMetroTheme();
            this.rdForzarMarcajeSalida = new Telerik.WinControls.UI.RadCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1.GroupBoxElement.HeaderElement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAdministracion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHuella)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCheck1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHora)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEstatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFoto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdForzarMarcajeSalida)).BeginInit();
            this.SuspendLayout();
            // 
            // bwReloj
            // 
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(55)))), ((int)(((byte)(95)))));
            this.radGroupBox1.Controls.Add(this.grid);
            this.radGroupBox1.Controls.Add(this.btnAdministracion);
            this.radGroupBox1.Controls.Add(this.picHuella);
            this.radGroupBox1.Controls.Add(this.picCheck1);
            this.radGroupBox1.FooterImageIndex = -1;
            this.radGroupBox1.FooterTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radGroupBox1.ForeColor = System.Drawing.Color.White;
            this.radGroupBox1.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            this.radGroupBox1.HeaderAlignment = Telerik.WinControls.UI.HeaderAlignment.Left;
            this.radGroupBox1.HeaderMargin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.radGroupBox1.HeaderText = "Listado de últimos marcajes";
            this.radGroupBox1.HeaderTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radGroupBox1.HeaderTextOrientation = Telerik.WinControls.UI.TextOrientation.Horizontal;
            this.radGroupBox1.HeaderValuesOrientation = Telerik.WinControls.UI.TextOrientation.Horizontal;
            this.radGroupBox1.HeaderVerticalTextAlignment = Telerik.WinControls.UI.RadVerticalTextAlignment.Middle;
            this.radGroupBox1.Location = new System.Drawing.Point(11, 485);
            this.radGroupBox1.Name = "radGroupBox1";
            // 
            // 
            // 
            this.radGroupBox1.RootElement.StringAlignment = System.Drawing.StringAlignment.Near;
            this.radGroupBox1.Size = new System.Drawing.Size(860, 217);
            this.radGroupBox1.TabIndex = 21;
            this.radGroupBox1.Text = "Listado de últimos marcajes";
            // 
            // grid
            // 
            this.grid.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(55)))), ((int)(((byte)(95)))));
            this.grid.Cursor = System.Windows.Forms.Cursors.Default;
            this.grid.GridViewElement.ThemeShouldPaintStackOrder = false;
            this.grid.GridViewElement.VisibleRow = null;
            this.grid.GridViewElement.VisibleRowInfo = null;
            this.grid.GridViewElement.VisibleRowsHeight = 0;
            this.grid.GridViewElement.VisibleRowsWidth = 0;
            this.grid.Location = new System.Drawing.Point(230, 26);
            this.grid.MasterTemplate.AllowAddNewRow = false;
            gridViewTextBoxColumn1.HeaderText = "Nombre";
            gridViewTextBoxColumn1.Name = "colNombre";
            gridViewTextBoxColumn1.Width = 300;
            gridViewTextBoxColumn2.HeaderText = "Marcaje";
            gridViewTextBoxColumn2.Name = "colTipoMarcaje";
            gridViewTextBoxColumn2.Width = 120;
            gridViewTextBoxColumn3.HeaderText = "Fecha";
            gridViewTextBoxColumn3.Name = "colFecha";
            gridViewTextBoxColumn3.Width = 170;
            this.grid.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn1,
            gridViewTextBoxColumn2,
            gridViewTextBoxColumn3});
            this.grid.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.None;
            this.grid.MasterTemplate.EnableFiltering = true;
            this.grid.MasterTemplate.ShowRowHeaderColumn = false;
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.ShowHeaderCellButtons = true;
            this.grid.ShowRowErrors = true;
            this.grid.Size = new System.Drawing.Size(610, 169);
            this.grid.TabIndex = 3653;
            this.grid.Text = "radGridView1";
            this.grid.ThemeName = "TelerikMetro";
            this.grid.CellValueChanged += new Telerik.WinControls.UI.GridViewCellEventHandler(this.grid_CellValueChanged);
            // 
            // btnAdministracion
            // 
            this.btnAdministracion.AllowDrop = true;
            this.btnAdministracion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdministracion.BackColor = System.Drawing.Color.Yellow;
            this.btnAdministracion.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnAdministracion.GradientAngle = 90F;
            this.btnAdministracion.GradientStyle = Telerik.WinControls.GradientStyles.Linear;
            this.btnAdministracion.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAdministracion.Location = new System.Drawing.Point(745, 191);
            this.btnAdministracion.Name = "btnAdministracion";
            // 
            // 
            // 
            this.btnAdministracion.RootElement.BackColor = System.Drawing.Color.Yellow;
            this.btnAdministracion.RootElement.BackColor2 = System.Drawing.Color.Yellow;
            this.btnAdministracion.RootElement.BackColor3 = System.Drawing.Color.Yellow;
            this.btnAdministracion.RootElement.BackColor4 = System.Drawing.Color.Yellow;
            this.btnAdministracion.RootElement.CustomFont = "Verdana";
            this.btnAdministracion.RootElement.CustomFontSize = 8F;
            this.btnAdministracion.RootElement.ForeColor = System.Drawing.Color.Black;
            this.btnAdministracion.RootElement.Shape = null;
            this.btnAdministracion.RootElement.StringAlignment = System.Drawing.StringAlignment.Center;
            this.btnAdministracion.RootElement.Text = "Administración";
            this.btnAdministracion.RootElement.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAdministracion.RootElement.ToolTipText = "Administración";
            this.btnAdministracion.Size = new System.Drawing.Size(105, 21);
            this.btnAdministracion.TabIndex = 3645;
            this.btnAdministracion.TabStop = false;
            this.btnAdministracion.Text = "Administración";
            this.btnAdministracion.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAdministracion.ThemeName = "MulticolumnWithoutPath";
            this.btnAdministracion.UseVisualStyleBackColor = false;
            this.btnAdministracion.Click += new System.EventHandler(this.btnAdministracion_Click);
            // 
            // picHuella
            // 
            this.picHuella.Location = new System.Drawing.Point(6, 29);
            this.picHuella.Name = "picHuella";
            this.picHuella.Size = new System.Drawing.Size(200, 169);
            this.picHuella.TabIndex = 6;
            this.picHuella.TabStop = false;
            // 
            // picCheck1
            // 
            this.picCheck1.BackColor = System.Drawing.Color.Transparent;
            this.picCheck1.Image = global::Fentaria.Identity.Properties.Resources.Check;
            this.picCheck1.Location = new System.Drawing.Point(167, 111);
            this.picCheck1.Name = "picCheck1";
            this.picCheck1.Size = new System.Drawing.Size(46, 46);
            this.picCheck1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picCheck1.TabIndex = 3647;
            this.picCheck1.TabStop = false;
            // 
            // radClock1
            // 
            this.radClock1.AntiAlias = true;
            this.radClock1.ClockDisplayOptions.DisplayMode = Telerik.WinControls.UI.ClockDisplayMode.ClockHandsAndMarks;
            this.radClock1.ClockDisplayOptions.SnapToTime = true;
            this.radClock1.Location = new System.Drawing.Point(383, 15);
            this.radClock1.MonoChrome = true;
            this.radClock1.Name = "radClock1";
            this.radClock1.OrderHandsByGraphicsZOrder = true;
            this.radClock1.SecondsHandThickness = 1.5F;
            this.radClock1.Size = new System.Drawing.Size(131, 137);
            this.radClock1.TabIndex = 0;
            this.radClock1.TextEffectsOptions.TextVerticalOffset = 5;
            // 
            // radGroupBox2
            // 
            this.radGroupBox2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(55)))), ((int)(((byte)(95)))));
            this.radGroupBox2.Controls.Add(this.txtHora);
            this.radGroupBox2.Controls.Add(this.radClock1);
            this.radGroupBox2.FooterImageIndex = -1;
            this.radGroupBox2.FooterTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radGroupBox2.ForeColor = System.Drawing.Color.White;
            this.radGroupBox2.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            this.radGroupBox2.HeaderAlignment = Telerik.WinControls.UI.HeaderAlignment.Left;
            this.radGroupBox2.HeaderMargin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.radGroupBox2.HeaderText = "Control de Marcaje";
            this.radGroupBox2.HeaderTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radGroupBox2.HeaderTextOrientation = Telerik.WinControls.UI.TextOrientation.Horizontal;
            this.radGroupBox2.HeaderValuesOrientation = Telerik.WinControls.UI.TextOrientation.Horizontal;
            this.radGroupBox2.HeaderVerticalTextAlignment = Telerik.WinControls.UI.RadVerticalTextAlignment.Middle;
            this.radGroupBox2.Location = new System.Drawing.Point(11, 214);
            this.radGroupBox2.Name = "radGroupBox2";
            // 
            // 
            // 
            this.radGroupBox2.RootElement.StringAlignment = System.Drawing.StringAlignment.Near;
            this.radGroupBox2.Size = new System.Drawing.Size(528, 160);
            this.radGroupBox2.TabIndex = 22;
            this.radGroupBox2.Text = "Control de Marcaje";
            // 
            // txtHora
            // 
            this.txtHora.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.txtHora.Location = new System.Drawing.Point(14, 34);
            this.txtHora.Name = "txtHora";
            this.txtHora.ReadOnly = true;
            this.txtHora.Size = new System.Drawing.Size(315, 114);
            this.txtHora.TabIndex = 3661;
            this.txtHora.TabStop = false;
            this.txtHora.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtHora.ThemeName = "TelerikMetro";
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.txtHora.GetChildAt(0).GetChildAt(1).GetChildAt(0))).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(55)))), ((int)(((byte)(95)))));
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.txtHora.GetChildAt(0).GetChildAt(1).GetChildAt(0))).ForeColor = System.Drawing.Color.White;
            ((Telerik.WinControls.Primitives.TextPrimitive)(this.txtHora.GetChildAt(0).GetChildAt(1).GetChildAt(1).GetChildAt(0))).ForeColor = System.Drawing.Color.White;
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.txtHora.GetChildAt(0).GetChildAt(1).GetChildAt(2))).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(55)))), ((int)(((byte)(95)))));
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.txtHora.GetChildAt(0).GetChildAt(1).GetChildAt(2))).ForeColor = System.Drawing.Color.White;
            this.txtHora.GetChildAt(0).GetChildAt(1).GetChildAt(3).GetChildAt(0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(55)))), ((int)(((byte)(95)))));
            // 
            // lblTipoMarcaje
            // 
            this.lblTipoMarcaje.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(58)))), ((int)(((byte)(98)))));
            this.lblTipoMarcaje.Font = new System.Drawing.Font("Segoe UI", 20F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTipoMarcaje.ForeColor = System.Drawing.Color.White;
            this.lblTipoMarcaje.Location = new System.Drawing.Point(152, 34);
            this.lblTipoMarcaje.Name = "lblTipoMarcaje";
            this.lblTipoMarcaje.Size = new System.Drawing.Size(185, 37);
            this.lblTipoMarcaje.TabIndex = 3664;
            this.lblTipoMarcaje.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtHoraMarcaje
            // 
            this.txtHoraMarcaje.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(58)))), ((int)(((byte)(98)))));
            this.txtHoraMarcaje.Font = new System.Drawing.Font("Segoe UI", 18F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHoraMarcaje.Location = new System.Drawing.Point(0, 128);
            this.txtHoraMarcaje.Name = "txtHoraMarcaje";
            this.txtHoraMarcaje.Size = new System.Drawing.Size(525, 29);
            this.txtHoraMarcaje.TabIndex = 3660;
            this.txtHoraMarcaje.Text = "label1";
            this.txtHoraMarcaje.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtMessage
            // 
            this.txtMessage.AutoSize = false;
            this.txtMessage.Font = new System.Drawing.Font("Segoe UI", 15.25F);
            this.txtMessage.ForeColor = System.Drawing.Color.White;
            this.txtMessage.Location = new System.Drawing.Point(3, 19);
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.Size = new System.Drawing.Size(525, 25);
            this.txtMessage.TabIndex = 3658;
            this.txtMessage.Text = "radLabel1";
            this.txtMessage.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.txtMessage.ThemeName = "TelerikMetro";
            ((Telerik.WinControls.Primitives.TextPrimitive)(this.txtMessage.GetChildAt(0))).Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            ((Telerik.WinControls.Primitives.TextPrimitive)(this.txtMessage.GetChildAt(0))).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(58)))), ((int)(((byte)(98)))));
            ((Telerik.WinControls.Primitives.TextPrimitive)(this.txtMessage.GetChildAt(0))).ForeColor = System.Drawing.Color.White;
            // 
            // txtNumeroCarnet
            // 
            this.txtNumeroCarnet.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNumeroCarnet.Font = new System.Drawing.Font("Microsoft Sans Serif", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNumeroCarnet.Location = new System.Drawing.Point(143, 77);
            this.txtNumeroCarnet.Name = "txtNumeroCarnet";
            this.txtNumeroCarnet.ShortcutsEnabled = false;
            this.txtNumeroCarnet.Size = new System.Drawing.Size(243, 48);
            this.txtNumeroCarnet.TabIndex = 3655;
            this.txtNumeroCarnet.Enter += new System.EventHandler(this.txtNumeroCarnet_GotFocus);
            this.txtNumeroCarnet.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNumeroCarnet_KeyDown);
            this.txtNumeroCarnet.TextChanged += new System.EventHandler(this.txtNumeroCarnet_TextChanged);
            // 
            // radGroupBox3
            // 
            this.radGroupBox3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(55)))), ((int)(((byte)(95)))));
            this.radGroupBox3.Controls.Add(this.picEstatus);
            this.radGroupBox3.Controls.Add(this.picFoto);
            this.radGroupBox3.Controls.Add(this.txtNombres);
            this.radGroupBox3.Controls.Add(this.txtIdentificacion);
            this.radGroupBox3.Controls.Add(this.txtMessage);
            this.radGroupBox3.Controls.Add(this.lblTipoMarcaje);
            this.radGroupBox3.Controls.Add(this.txtHoraMarcaje);
            this.radGroupBox3.Controls.Add(this.txtNumeroCarnet);
            this.radGroupBox3.FooterImageIndex = -1;
            this.radGroupBox3.FooterTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radGroupBox3.ForeColor = System.Drawing.Color.White;
            this.radGroupBox3.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            this.radGroupBox3.HeaderAlignment = Telerik.WinControls.UI.HeaderAlignment.Left;
            this.radGroupBox3.HeaderMargin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.radGroupBox3.HeaderText = "Lector de Marcaje";
            this.radGroupBox3.HeaderTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radGroupBox3.HeaderTextOrientation = Telerik.WinControls.UI.TextOrientation.Horizontal;
            this.radGroupBox3.HeaderValuesOrientation = Telerik.WinControls.UI.TextOrientation.Horizontal;
            this.radGroupBox3.HeaderVerticalTextAlignment = Telerik.WinControls.UI.RadVerticalTextAlignment.Middle;
            this.radGroupBox3.Location = new System.Drawing.Point(11, 15);
            this.radGroupBox3.Name = "radGroupBox3";
            // 
            // 
            // 
            this.radGroupBox3.RootElement.StringAlignment = System.Drawing.StringAlignment.Near;
            this.radGroupBox3.Size = new System.Drawing.Size(528, 194);
            this.radGroupBox3.TabIndex = 23;
            this.radGroupBox3.Text = "Lector de Marcaje";
            // 
            // picEstatus
            // 
            this.picEstatus.BackColor = System.Drawing.Color.Transparent;
            this.picEstatus.Location = new System.Drawing.Point(502, 21);
            this.picEstatus.Name = "picEstatus";
            this.picEstatus.Size = new System.Drawing.Size(26, 24);
            this.picEstatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picEstatus.TabIndex = 3663;
            this.picEstatus.TabStop = false;
            // 
            // picFoto
            // 
            this.picFoto.Image = global::Fentaria.Identity.Properties.Resources.Silueta;
            this.picFoto.Location = new System.Drawing.Point(2, 12);
            this.picFoto.Name = "picFoto";
            this.picFoto.Size = new System.Drawing.Size(139, 169);
            this.picFoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picFoto.TabIndex = 3646;
            this.picFoto.TabStop = false;
            // 
            // txtNombres
            // 
            this.txtNombres.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(58)))), ((int)(((byte)(98)))));
            this.txtNombres.Font = new System.Drawing.Font("Segoe UI", 18F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNombres.Location = new System.Drawing.Point(143, 129);
            this.txtNombres.Name = "txtNombres";
            this.txtNombres.Size = new System.Drawing.Size(379, 43);
            this.txtNombres.TabIndex = 3652;
            this.txtNombres.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtIdentificacion
            // 
            this.txtIdentificacion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(58)))), ((int)(((byte)(98)))));
            this.txtIdentificacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIdentificacion.Location = new System.Drawing.Point(143, 77);
            this.txtIdentificacion.Name = "txtIdentificacion";
            this.txtIdentificacion.Size = new System.Drawing.Size(379, 48);
            this.txtIdentificacion.TabIndex = 3650;
            this.txtIdentificacion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFecha
            // 
            this.lblFecha.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.lblFecha.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(55)))), ((int)(((byte)(95)))));
            this.lblFecha.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFecha.ForeColor = System.Drawing.Color.White;
            this.lblFecha.Location = new System.Drawing.Point(547, 264);
            this.lblFecha.Name = "lblFecha";
            // 
            // 
            // 
            this.lblFecha.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.lblFecha.Size = new System.Drawing.Size(5, 5);
            this.lblFecha.ThemeName = "SelbeDorMetro";
            // 
            // rdForzarMarcajeSalida
            // 
            this.rdForzarMarcajeSalida.Location = new System.Drawing.Point(27, 445);
            this.rdForzarMarcajeSalida.Name = "rdForzarMarcajeSalida";
            // 
            // 
            // 
            this.rdForzarMarcajeSalida.RootElement.CanFocus = true;
            this.rdForzarMarcajeSalida.RootElement.StringAlignment = System.Drawing.StringAlignment.Near;
            this.rdForzarMarcajeSalida.Size = new System.Drawing.Size(249, 24);
            this.rdForzarMarcajeSalida.TabIndex = 3656;
            this.rdForzarMarcajeSalida.TabStop = false;
            this.rdForzarMarcajeSalida.Text = "Forzar que el próximo marcaje sea SALIDA";
            this.rdForzarMarcajeSalida.ThemeName = "TelerikMetro";
            ((Telerik.WinControls.UI.RadCheckBoxElement)(this.rdForzarMarcajeSalida.GetChildAt(0))).Text = "Forzar que el próximo marcaje sea SALIDA";
            ((Telerik.WinControls.UI.RadCheckBoxElement)(this.rdForzarMarcajeSalida.GetChildAt(0))).ShouldHandleMouseInput = false;
            ((Telerik.WinControls.Primitives.TextPrimitive)(this.rdForzarMarcajeSalida.GetChildAt(0).GetChildAt(1).GetChildAt(1))).ForeColor = System.Drawing.Color.White;
            this.rdForzarMarcajeSalida.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.rdForzarMarcajeSalida_ToggleStateChanged);
            // 
            // frmMarcaje
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.BackColorRadialCenter = System.Drawing.Color.Gray;
            this.BackgroundImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(881, 755);
            this.ControlBox = false;
            this.Controls.Add(this.lblFecha);
            this.Controls.Add(this.rdForzarMarcajeSalida);
            this.Controls.Add(this.radGroupBox3);
            this.Controls.Add(this.radGroupBox2);
            this.Controls.Add(this.radGroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(300, 100);
            this.MaximizeBox = false;
            this.Name = "frmMarcaje";
            // 
            // 
            // 
            this.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.RootElement.StringAlignment = System.Drawing.StringAlignment.Near;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripDisplay = Telerik.WinControls.UI.SizeGripDisplay.Hide;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FENTARIA - CONTROL DE ACCESOS";
            this.ThemeName = "TelerikMetro";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMarcaje_FormClosed);
            this.Load += new System.EventHandler(this.frmMarcaje_Load);
            this.Activated += new System.EventHandler(this.frmMarcaje_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1.GroupBoxElement.HeaderElement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAdministracion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHuella)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCheck1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHora)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEstatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFoto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdForzarMarcajeSalida)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.ComponentModel.BackgroundWorker bwReloj;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox1;
        private System.Windows.Forms.PictureBox picFoto;
        private RadButton btnAdministracion;
        private System.Windows.Forms.PictureBox picCheck1;
        private Telerik.WinControls.UI.RadClock radClock1;
        private Telerik.WinControls.UI.RadLabel txtMessage;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox2;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox3;
        private System.Windows.Forms.PictureBox picHuella;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.PictureBox picEstatus;
        private System.Windows.Forms.Label txtNombres;
        private System.Windows.Forms.Label txtHoraMarcaje;
        private System.Windows.Forms.Label txtIdentificacion;
        private System.Windows.Forms.Label lblTipoMarcaje;
        private System.Windows.Forms.TextBox txtNumeroCarnet;
        private Telerik.WinControls.UI.RadTextBox txtHora;
        private Telerik.WinControls.UI.RadCheckBox rdForzarMarcajeSalida;
        private Telerik.WinControls.UI.RadLabel lblFecha;
        private Telerik.WinControls.Themes.TelerikMetroTheme telerikMetroTheme1;
        private RadGridView grid;


    }
}
