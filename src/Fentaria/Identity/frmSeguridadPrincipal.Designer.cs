namespace Fentaria.Identity
{
    partial class frmSeguridadPrincipal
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSeguridadPrincipal));
            this.lblCont = new Telerik.WinControls.UI.RadLabel();
            this.txtCont1 = new Telerik.WinControls.UI.RadTextBox();
            this.btnGuardar = new Telerik.WinControls.UI.RadButton();
            this.lblCont2 = new Telerik.WinControls.UI.RadLabel();
            this.txtCont2 = new Telerik.WinControls.UI.RadTextBox();
            this.telerikMetroTheme1 = new Telerik.WinControls.Themes.TelerikMetroTheme();
            this.lblNota = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.lblCont)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCont1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnGuardar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCont2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCont2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNota)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCont
            // 
            this.lblCont.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.lblCont.Location = new System.Drawing.Point(24, 35);
            this.lblCont.Name = "lblCont";
            this.lblCont.Size = new System.Drawing.Size(85, 24);
            this.lblCont.TabIndex = 3;
            this.lblCont.Text = "Contraseña";
            // 
            // txtCont1
            // 
            this.txtCont1.AutoSize = false;
            this.txtCont1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCont1.Location = new System.Drawing.Point(173, 35);
            this.txtCont1.MaxLength = 15;
            this.txtCont1.Name = "txtCont1";
            this.txtCont1.PasswordChar = '*';
            this.txtCont1.Size = new System.Drawing.Size(307, 36);
            this.txtCont1.TabIndex = 0;
            this.txtCont1.ThemeName = "TelerikMetro";
            this.txtCont1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCont1_KeyPress);
            // 
            // btnGuardar
            // 
            this.btnGuardar.Location = new System.Drawing.Point(173, 128);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(110, 24);
            this.btnGuardar.TabIndex = 2;
            this.btnGuardar.Text = "Guardar";
            this.btnGuardar.ThemeName = "TelerikMetro";
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // lblCont2
            // 
            this.lblCont2.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.lblCont2.Location = new System.Drawing.Point(24, 77);
            this.lblCont2.Name = "lblCont2";
            this.lblCont2.Size = new System.Drawing.Size(132, 24);
            this.lblCont2.TabIndex = 6;
            this.lblCont2.Text = "Repita Contraseña";
            // 
            // txtCont2
            // 
            this.txtCont2.AutoSize = false;
            this.txtCont2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCont2.Location = new System.Drawing.Point(173, 77);
            this.txtCont2.MaxLength = 15;
            this.txtCont2.Name = "txtCont2";
            this.txtCont2.PasswordChar = '*';
            this.txtCont2.Size = new System.Drawing.Size(307, 36);
            this.txtCont2.TabIndex = 1;
            this.txtCont2.ThemeName = "TelerikMetro";
            this.txtCont2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCont2_KeyPress);
            // 
            // lblNota
            // 
            this.lblNota.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNota.Location = new System.Drawing.Point(173, 10);
            this.lblNota.Name = "lblNota";
            this.lblNota.Size = new System.Drawing.Size(147, 19);
            this.lblNota.TabIndex = 7;
            this.lblNota.Text = "Configure una contraseña";
            // 
            // frmSeguridadPrincipal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(509, 174);
            this.Controls.Add(this.lblNota);
            this.Controls.Add(this.lblCont2);
            this.Controls.Add(this.txtCont2);
            this.Controls.Add(this.lblCont);
            this.Controls.Add(this.txtCont1);
            this.Controls.Add(this.btnGuardar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSeguridadPrincipal";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "  Seguridad";
            this.ThemeName = "TelerikMetro";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSeguridadPrincipal_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.lblCont)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCont1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnGuardar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCont2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCont2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNota)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.WinControls.UI.RadLabel lblCont;
        private Telerik.WinControls.UI.RadTextBox txtCont1;
        private Telerik.WinControls.UI.RadButton btnGuardar;
        private Telerik.WinControls.UI.RadLabel lblCont2;
        private Telerik.WinControls.UI.RadTextBox txtCont2;
        private Telerik.WinControls.Themes.TelerikMetroTheme telerikMetroTheme1;
        private Telerik.WinControls.UI.RadLabel lblNota;
    }
}
