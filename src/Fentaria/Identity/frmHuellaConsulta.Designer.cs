namespace Fentaria.Identity
{
    partial class frmHuellaConsulta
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
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.picFoto = new System.Windows.Forms.PictureBox();
            this.lblCedula = new System.Windows.Forms.Label();
            this.lblNombres = new System.Windows.Forms.Label();
            this.lblMano = new System.Windows.Forms.Label();
            this.lblDedo = new System.Windows.Forms.Label();
            this.txtCedula = new System.Windows.Forms.Label();
            this.txtNombres = new System.Windows.Forms.Label();
            this.txtMano = new System.Windows.Forms.Label();
            this.txtDedo = new System.Windows.Forms.Label();
            this.lblResultado = new System.Windows.Forms.Label();
            this.radGroupBox2 = new Telerik.WinControls.UI.RadGroupBox();
            this.picHuella = new System.Windows.Forms.PictureBox();
            this.picEstatus = new System.Windows.Forms.PictureBox();
            this.txtMessage = new Telerik.WinControls.UI.RadLabel();
            this.btnSalir = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFoto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).BeginInit();
            this.radGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHuella)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEstatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSalir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(55)))), ((int)(((byte)(95)))));
            this.radGroupBox1.Controls.Add(this.picFoto);
            this.radGroupBox1.Controls.Add(this.lblCedula);
            this.radGroupBox1.Controls.Add(this.lblNombres);
            this.radGroupBox1.Controls.Add(this.lblMano);
            this.radGroupBox1.Controls.Add(this.lblDedo);
            this.radGroupBox1.Controls.Add(this.txtCedula);
            this.radGroupBox1.Controls.Add(this.txtNombres);
            this.radGroupBox1.Controls.Add(this.txtMano);
            this.radGroupBox1.Controls.Add(this.txtDedo);
            this.radGroupBox1.Controls.Add(this.lblResultado);
            this.radGroupBox1.ForeColor = System.Drawing.Color.White;
            this.radGroupBox1.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            this.radGroupBox1.HeaderText = "Datos del trabajador";
            this.radGroupBox1.Location = new System.Drawing.Point(11, 12);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Size = new System.Drawing.Size(570, 240);
            this.radGroupBox1.TabIndex = 0;
            this.radGroupBox1.Text = "Datos del trabajador";
            // 
            // picFoto
            // 
            this.picFoto.Image = global::Fentaria.Identity.Properties.Resources.Silueta;
            this.picFoto.Location = new System.Drawing.Point(12, 25);
            this.picFoto.Name = "picFoto";
            this.picFoto.Size = new System.Drawing.Size(153, 152);
            this.picFoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picFoto.TabIndex = 0;
            this.picFoto.TabStop = false;
            // 
            // lblCedula
            // 
            this.lblCedula.AutoSize = true;
            this.lblCedula.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblCedula.Location = new System.Drawing.Point(175, 30);
            this.lblCedula.Name = "lblCedula";
            this.lblCedula.Text = "Cédula";
            // 
            // lblNombres
            // 
            this.lblNombres.AutoSize = true;
            this.lblNombres.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblNombres.Location = new System.Drawing.Point(175, 80);
            this.lblNombres.Name = "lblNombres";
            this.lblNombres.Text = "Nombre(s)";
            // 
            // lblMano
            // 
            this.lblMano.AutoSize = true;
            this.lblMano.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblMano.Location = new System.Drawing.Point(175, 130);
            this.lblMano.Name = "lblMano";
            this.lblMano.Text = "Mano";
            // 
            // lblDedo
            // 
            this.lblDedo.AutoSize = true;
            this.lblDedo.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblDedo.Location = new System.Drawing.Point(375, 130);
            this.lblDedo.Name = "lblDedo";
            this.lblDedo.Text = "Dedo";
            // 
            // txtCedula
            // 
            this.txtCedula.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(58)))), ((int)(((byte)(98)))));
            this.txtCedula.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold);
            this.txtCedula.Location = new System.Drawing.Point(175, 48);
            this.txtCedula.Name = "txtCedula";
            this.txtCedula.Size = new System.Drawing.Size(380, 30);
            this.txtCedula.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtNombres
            // 
            this.txtNombres.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(58)))), ((int)(((byte)(98)))));
            this.txtNombres.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.txtNombres.Location = new System.Drawing.Point(175, 98);
            this.txtNombres.Name = "txtNombres";
            this.txtNombres.Size = new System.Drawing.Size(380, 30);
            this.txtNombres.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMano
            // 
            this.txtMano.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(58)))), ((int)(((byte)(98)))));
            this.txtMano.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.txtMano.Location = new System.Drawing.Point(175, 148);
            this.txtMano.Name = "txtMano";
            this.txtMano.Size = new System.Drawing.Size(180, 28);
            this.txtMano.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDedo
            // 
            this.txtDedo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(58)))), ((int)(((byte)(98)))));
            this.txtDedo.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.txtDedo.Location = new System.Drawing.Point(375, 148);
            this.txtDedo.Name = "txtDedo";
            this.txtDedo.Size = new System.Drawing.Size(180, 28);
            this.txtDedo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblResultado
            // 
            this.lblResultado.Font = new System.Drawing.Font("Segoe UI", 18F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.lblResultado.ForeColor = System.Drawing.Color.Yellow;
            this.lblResultado.Location = new System.Drawing.Point(12, 190);
            this.lblResultado.Name = "lblResultado";
            this.lblResultado.Size = new System.Drawing.Size(545, 40);
            this.lblResultado.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // radGroupBox2
            // 
            this.radGroupBox2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(55)))), ((int)(((byte)(95)))));
            this.radGroupBox2.Controls.Add(this.picHuella);
            this.radGroupBox2.Controls.Add(this.picEstatus);
            this.radGroupBox2.ForeColor = System.Drawing.Color.White;
            this.radGroupBox2.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            this.radGroupBox2.HeaderText = "Huella dactilar";
            this.radGroupBox2.Location = new System.Drawing.Point(590, 12);
            this.radGroupBox2.Name = "radGroupBox2";
            this.radGroupBox2.Size = new System.Drawing.Size(230, 240);
            this.radGroupBox2.TabIndex = 1;
            this.radGroupBox2.Text = "Huella dactilar";
            // 
            // picHuella
            // 
            this.picHuella.Location = new System.Drawing.Point(12, 30);
            this.picHuella.Name = "picHuella";
            this.picHuella.Size = new System.Drawing.Size(200, 200);
            this.picHuella.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picHuella.TabIndex = 0;
            this.picHuella.TabStop = false;
            // 
            // picEstatus
            // 
            this.picEstatus.BackColor = System.Drawing.Color.Transparent;
            this.picEstatus.Location = new System.Drawing.Point(198, 8);
            this.picEstatus.Name = "picEstatus";
            this.picEstatus.Size = new System.Drawing.Size(26, 24);
            this.picEstatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picEstatus.TabIndex = 1;
            this.picEstatus.TabStop = false;
            // 
            // txtMessage
            // 
            this.txtMessage.AutoSize = false;
            this.txtMessage.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.txtMessage.ForeColor = System.Drawing.Color.White;
            this.txtMessage.Location = new System.Drawing.Point(11, 262);
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.Size = new System.Drawing.Size(680, 30);
            this.txtMessage.TabIndex = 2;
            this.txtMessage.Text = "Por favor coloque el dedo sobre el dispositivo.";
            this.txtMessage.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSalir
            // 
            this.btnSalir.BackColor = System.Drawing.Color.White;
            this.btnSalir.ForeColor = System.Drawing.Color.Black;
            this.btnSalir.Image = global::Fentaria.Identity.Properties.Resources.logout_32;
            this.btnSalir.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSalir.Location = new System.Drawing.Point(700, 258);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new System.Drawing.Size(120, 36);
            this.btnSalir.TabIndex = 3;
            this.btnSalir.Text = "Salir";
            this.btnSalir.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSalir.ThemeName = "TelerikMetroBlue";
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            // 
            // frmHuellaConsulta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(55)))), ((int)(((byte)(95)))));
            this.CancelButton = this.btnSalir;
            this.ClientSize = new System.Drawing.Size(832, 304);
            this.Controls.Add(this.btnSalir);
            this.Controls.Add(this.txtMessage);
            this.Controls.Add(this.radGroupBox2);
            this.Controls.Add(this.radGroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmHuellaConsulta";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "  Consulta de huella dactilar";
            this.ThemeName = "TelerikMetro";
            this.Load += new System.EventHandler(this.frmHuellaConsulta_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            this.radGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFoto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).EndInit();
            this.radGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picHuella)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEstatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSalir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Telerik.WinControls.UI.RadGroupBox radGroupBox1;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox2;
        private System.Windows.Forms.PictureBox picFoto;
        private System.Windows.Forms.PictureBox picHuella;
        private System.Windows.Forms.PictureBox picEstatus;
        private System.Windows.Forms.Label lblCedula;
        private System.Windows.Forms.Label lblNombres;
        private System.Windows.Forms.Label lblMano;
        private System.Windows.Forms.Label lblDedo;
        public System.Windows.Forms.Label txtCedula;
        public System.Windows.Forms.Label txtNombres;
        public System.Windows.Forms.Label txtMano;
        public System.Windows.Forms.Label txtDedo;
        public System.Windows.Forms.Label lblResultado;
        private Telerik.WinControls.UI.RadLabel txtMessage;
        private Telerik.WinControls.UI.RadButton btnSalir;
    }
}
