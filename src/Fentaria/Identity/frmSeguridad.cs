/*
 * A password gate that stands in front of the main window. On load, if Cont.txt is missing from
 * the executable's folder, it hides itself, shows frmSeguridadPrincipal modally and restarts the
 * application. Otherwise Entrar passes the file's first line to Crypto.DecryptString and compares
 * the result with the typed text. On a match it hides itself and opens a new frmPrincipal modally.
 */
using System;
using System.IO;
using Fentaria.Identity.Properties;
using Telerik.WinControls;


namespace Fentaria.Identity
{
    public class frmSeguridad : Telerik.WinControls.UI.RadForm
    {
        private System.ComponentModel.IContainer components;
        private Telerik.WinControls.UI.RadLabel lblCont2;
        private Telerik.WinControls.UI.RadTextBox txtCont;
        private Telerik.WinControls.UI.RadButton btnEntrar;
        private Telerik.WinControls.Themes.TelerikMetroTheme telerikMetroTheme1;
        private System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// The executable's folder, taken from the first command-line argument; both Cont.txt
        /// lookups build on it.
        /// </summary>
        string path = Path.GetDirectoryName(Environment.GetCommandLineArgs()[0]);

        public frmSeguridad(frmPrincipal frmPrincipal, int Estatus)
        {
            this.InitializeComponent();
            Estatus = 2;
        }

        private void btnEntrar_Click(object sender, EventArgs e)
        {
            // Empty input stops here, before the file is read.
            if (txtCont.Text == "")
            {
                RadMessageBox.Show("Debe insertar contraseña.", @"FENTARIA", System.Windows.Forms.MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
                txtCont.Focus();
                return;
            }
            StreamReader sr = new StreamReader(path + @"\Cont.txt");
            var linea = sr.ReadLine();
            sr.Close();

            // txtCont forces upper case and allows at most 15 characters, so only a decrypted
            // value that is upper case and no longer than 15 characters can match.
            if (txtCont.Text == Crypto.DecryptString(linea))
            {
                this.Visible = false;
                frmPrincipal principal = new frmPrincipal() { userInfo = null };
                // ShowDialog blocks until the main form closes, and this form stays hidden
                // meanwhile.
                principal.ShowDialog();
                return;
            }

            RadMessageBox.Show("Contraseña errada", @"FENTARIA", System.Windows.Forms.MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Exclamation);
            txtCont.Focus();
            txtCont.SelectAll();
        }

        private void frmSeguridad_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            this.Dispose();
        }

        private void txtCont_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Enter (character 13) only moves focus to the button; it does not click it.
            if (e.KeyChar == 13)
            {
                this.btnEntrar.Focus();
            }
        }

        private void frmSeguridad_Load(object sender, EventArgs e)
        {
            if (!File.Exists(path + @"\Cont.txt"))
            {
                this.Visible = false;
                frmSeguridadPrincipal seguridadPrincipal = new frmSeguridadPrincipal();
                seguridadPrincipal.ShowDialog();
                // The restart runs after the modal form closes, so Load runs again and checks the
                // file again.
                System.Windows.Forms.Application.Restart();
            }
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSeguridad));
            this.lblCont2 = new Telerik.WinControls.UI.RadLabel();
            this.txtCont = new Telerik.WinControls.UI.RadTextBox();
            this.btnEntrar = new Telerik.WinControls.UI.RadButton();
            this.telerikMetroTheme1 = new Telerik.WinControls.Themes.TelerikMetroTheme();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.lblCont2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCont)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEntrar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();

            this.lblCont2.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCont2.Location = new System.Drawing.Point(4, 54);
            this.lblCont2.Name = "lblCont2";
            this.lblCont2.Size = new System.Drawing.Size(85, 24);
            this.lblCont2.TabIndex = 9;
            this.lblCont2.Text = "Contraseña";

            this.txtCont.AutoSize = false;
            this.txtCont.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCont.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCont.Location = new System.Drawing.Point(95, 51);
            this.txtCont.MaxLength = 15;
            this.txtCont.Name = "txtCont";
            this.txtCont.PasswordChar = '*';
            this.txtCont.Size = new System.Drawing.Size(307, 36);
            this.txtCont.TabIndex = 7;
            this.txtCont.ThemeName = "TelerikMetroBlue";
            this.txtCont.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCont_KeyPress);

            this.btnEntrar.Location = new System.Drawing.Point(95, 107);
            this.btnEntrar.Name = "btnEntrar";
            this.btnEntrar.Size = new System.Drawing.Size(110, 24);
            this.btnEntrar.TabIndex = 8;
            this.btnEntrar.Text = "Entrar";
            this.btnEntrar.ThemeName = "TelerikMetro";
            this.btnEntrar.Click += new System.EventHandler(this.btnEntrar_Click);

            this.pictureBox1.Image = Fentaria.Identity.Properties.Resources.LogoFentaria;
            this.pictureBox1.Location = new System.Drawing.Point(247, -20);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(142, 84);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 10;
            this.pictureBox1.TabStop = false;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 143);
            this.Controls.Add(this.lblCont2);
            this.Controls.Add(this.txtCont);
            this.Controls.Add(this.btnEntrar);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSeguridad";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "  Seguridad";
            this.ThemeName = "TelerikMetro";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSeguridad_FormClosed);
            this.Load += new System.EventHandler(this.frmSeguridad_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lblCont2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCont)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEntrar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
