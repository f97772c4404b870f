namespace Fentaria.Identity
{
    partial class frmLicencia
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Libera los recursos utilizados.
        /// </summary>
        /// <param name="disposing">true si se deben liberar los recursos administrados.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLicencia));
            this.label1 = new System.Windows.Forms.Label();
            this.txtAceptar = new Telerik.WinControls.UI.RadTextBox();
            this.btnLlave = new Telerik.WinControls.UI.RadButton();
            this.btnAceptar = new Telerik.WinControls.UI.RadButton();
            this.telerikMetroTheme1 = new Telerik.WinControls.Themes.TelerikMetroTheme();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtAceptar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLlave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAceptar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 16F);
            this.label1.Location = new System.Drawing.Point(37, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 30);
            this.label1.TabIndex = 9;
            this.label1.Text = "Licencia";
            // 
            // txtAceptar
            // 
            this.txtAceptar.AutoSize = false;
            this.txtAceptar.Font = new System.Drawing.Font("Segoe UI", 20F);
            this.txtAceptar.Location = new System.Drawing.Point(152, 31);
            this.txtAceptar.MaxLength = 20;
            this.txtAceptar.Name = "txtAceptar";
            this.txtAceptar.Size = new System.Drawing.Size(453, 53);
            this.txtAceptar.TabIndex = 0;
            this.txtAceptar.ThemeName = "TelerikMetro";
            // 
            // btnLlave
            // 
            this.btnLlave.BackColor = System.Drawing.Color.White;
            this.btnLlave.Font = new System.Drawing.Font("Segoe UI", 24F);
            this.btnLlave.Image = global::Fentaria.Identity.Properties.Resources.key_32;
            this.btnLlave.Location = new System.Drawing.Point(465, 396);
            this.btnLlave.Name = "btnLlave";
            this.btnLlave.Size = new System.Drawing.Size(140, 56);
            this.btnLlave.TabIndex = 2;
            this.btnLlave.Text = "Llave";
            this.btnLlave.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.btnLlave.ThemeName = "TelerikMetro";
            this.btnLlave.Click += new System.EventHandler(this.btnLlave_Click);
            // 
            // btnAceptar
            // 
            this.btnAceptar.BackColor = System.Drawing.Color.White;
            this.btnAceptar.Font = new System.Drawing.Font("Segoe UI", 22F);
            this.btnAceptar.Image = global::Fentaria.Identity.Properties.Resources.checkmark_32;
            this.btnAceptar.Location = new System.Drawing.Point(269, 396);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(140, 56);
            this.btnAceptar.TabIndex = 1;
            this.btnAceptar.Text = "Aceptar";
            this.btnAceptar.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAceptar.ThemeName = "TelerikMetro";
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Image = global::Fentaria.Identity.Properties.Resources.Fentaria720;
            this.pictureBox2.Location = new System.Drawing.Point(394, 111);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(211, 79);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 11;
            this.pictureBox2.TabStop = false;
            // 
            // frmLicencia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Fentaria.Identity.Properties.Resources.banner_6;
            this.ClientSize = new System.Drawing.Size(639, 464);
            this.Controls.Add(this.btnLlave);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtAceptar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmLicencia";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "  Licencia";
            this.ThemeName = "TelerikMetro";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmLicencia_FormClosing);
            this.Load += new System.EventHandler(this.frmLicencia_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtAceptar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLlave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAceptar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private Telerik.WinControls.UI.RadTextBox txtAceptar;
        private System.Windows.Forms.PictureBox pictureBox2;
        private Telerik.WinControls.UI.RadButton btnLlave;
        private Telerik.WinControls.UI.RadButton btnAceptar;
        private Telerik.WinControls.Themes.TelerikMetroTheme telerikMetroTheme1;
    }
}
