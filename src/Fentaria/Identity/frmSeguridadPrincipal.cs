/*
 * Takes a new access password twice and, when both entries match, encrypts it with
 * Crypto.EncryptString and writes it as one line to Cont.txt in the executable's folder, but only
 * if that file does not exist yet. Pressing Enter in each box moves focus on toward the save
 * button, and closing the form ends the whole application when the Inicio setting is "2".
 */
using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;

using Telerik.WinControls;

namespace Fentaria.Identity
{
    public partial class frmSeguridadPrincipal : Telerik.WinControls.UI.RadForm
    {
        public frmSeguridadPrincipal()
        {
            InitializeComponent();
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            // Both boxes force upper case and allow at most 15 characters, so the values compared
            // here are already in that form. On a mismatch, focus goes back to the first box.
            if (txtCont1.Text != txtCont2.Text)
            {
                RadMessageBox.Show("Contraseñas no coinciden.", "FENTARIA", MessageBoxButtons.OK, RadMessageIcon.Error);
                txtCont1.Focus();
                return;
            }

            string Path = System.IO.Path.GetDirectoryName(Environment.GetCommandLineArgs()[0]) + @"\Cont.txt";
            // When Cont.txt already exists, the click does nothing and shows no message, so this
            // form never replaces a stored password.
            if (!File.Exists(Path))
            {
                using (StreamWriter sw = new StreamWriter(Path, true))
                {
                    sw.WriteLine(Crypto.EncryptString(txtCont1.Text));
                }

                RadMessageBox.Show("Contraseña creada", "FENTARIA", MessageBoxButtons.OK, RadMessageIcon.Info);
                this.Dispose();

            }

        }

        private void frmSeguridadPrincipal_FormClosed(object sender, FormClosedEventArgs e)
        {
            // With Inicio "2", closing this form ends the application rather than only this
            // window.
            if (ConfigurationManager.AppSettings["Inicio"] == "2")
            {
                Application.Exit();
            }
            else
            {
                this.Dispose();
            }
        }

        private void txtCont1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                txtCont2.Focus();
            }
        }

        private void txtCont2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                btnGuardar.Focus();
            }
        }
    }
}
