/*
 * Shows a licence window that checks a typed licence, or one read from a .key file, against the
 * licences decrypted at load from LicensesFentaria.txt under ModuloU.path. On load, CargaLicencias
 * fills licenciasDesenc, which both button handlers search with Array.IndexOf, so it must run
 * before either button is used. A match is recorded by Validation, which appends an encrypted
 * four-line record to Validation.txt. The key-file path also checks the key's date and station
 * count, then writes the lowered count back into the key. Each failure shows a message, and an
 * exception while loading or reading the key ends the application.
 */
#region Using

using System;
using System.IO;
using System.Windows.Forms;
using Fentaria.Identity.Variado;
using Telerik.WinControls;

#endregion

namespace Fentaria.Identity
{
    /// <summary>
    /// Ventana para la gestion de las licencias del sistema.
    /// </summary>
    public partial class frmLicencia : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// Holds the licence file exactly as read, one encrypted licence per line.
        /// </summary>
        private string[] licenciasEncr; //Licencias cargadas desde el archivo cifradas.
        /// <summary>
        /// Matches licenciasEncr index for index, and stays null until CargaLicencias finds the
        /// licence file.
        /// </summary>
        private string[] licenciasDesenc; //Licencias cargadas desde el archivo descifradas.
        private bool resultado; //Resultado de la operación de la licencia.
        private string CantidadN = "";
        private string EstatusN = "";

        /// <summary>
        /// Inicializa los componentes de la Ventana.
        /// </summary>
        public frmLicencia()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Evento de la validación de la licencia manual.
        /// </summary>
        /// <param name="sender">Control que recibe el evento.</param>
        /// <param name="e">Eventos disparados.</param>
        private void btnAceptar_Click(object sender, EventArgs e)
        {
            // Only the typed entry is trimmed, and Array.IndexOf compares whole strings with
            // Equals, so a licence matches only if it is identical in case and content.
            if (Array.IndexOf(licenciasDesenc, txtAceptar.Text.Trim()) > -1)
            {
                // Here the status is always "ACTIVO" and the origin "LICENCIA", which sets this
                // path apart from the key-file path in Validation.txt.
                Validation(txtAceptar.Text.Trim(), "ACTIVO", "LICENCIA");
                RadMessageBox.Show("Aplicación validada satisfactoriamente.", "FENTARIA", MessageBoxButtons.OK,
                    RadMessageIcon.Info);
            }
            else
            {
                RadMessageBox.Show("Licencia no válida.", "FENTARIA", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
            // The form is disposed after either message, so a wrong licence also closes the window
            // and the user must open it again to retry.
            Dispose();
        }

        /// <summary>
        /// Evento de la Carga del Formulario.
        /// </summary>
        /// <param name="sender">Control que recibe el evento.</param>
        /// <param name="e">Eventos disparados.</param>
        private void frmLicencia_Load(object sender, EventArgs e)
        {
            try
            {
                Text = Text + " APLICACION: " + Application.ProductName;
                // An exception thrown here is caught below and ends the application, the same way
                // a missing licence file does.
                CargaLicencias();
            }
            catch (Exception)
            {
                resultado = false;
                RadMessageBox.Show("No hay licencias disponibles.", "FENTARIA", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                Application.Exit();
            }
        }


        /// <summary>
        /// Evento para la validación de las licencias manuales mediante la llave.
        /// </summary>
        /// <param name="sender">Control que recibe el evento.</param>
        /// <param name="e">Eventos disparados.</param>
        private void btnLlave_Click(object sender, EventArgs e)
        {
            try
            {
                string FechaLlaveEncr = "", Licencia = "", Primero = "", Estatus = "", FechaLlaveDesenc = "";
                int Cantidad = 0;
                var openFileDialog = new OpenFileDialog
                {
                    InitialDirectory = @"c:\",
                    Filter = @"Llave (*.key)|*.key",
                    FilterIndex = 2,
                    FileName = @"KeyFentaria.key",
                    RestoreDirectory = true
                };

                //Cargar del archivo de texto hacia un arreglo o array
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    //Obtener la fecha de la llave
                    FechaLlaveEncr = File.GetCreationTime(openFileDialog.FileName).ToString("dd/MM/yyyy");

                    // Rows gives the fixed-position access used below, while the reader only
                    // controls how many times the loop body runs.
                    string[] Rows = File.ReadAllLines(openFileDialog.FileName);
                    using (StreamReader sr = File.OpenText(openFileDialog.FileName))
                    {
                        while (sr.ReadLine() != null)
                        {
                            // Rows 0 to 4 hold the licence, the station count, Primero, Estatus
                            // and the key's date, each encrypted. A key with fewer than five lines
                            // throws here, and the outer catch then ends the application.
                            Licencia = ModuloU.Desencriptar(Rows[0]);
                            // A count that does not decrypt to an integer makes Convert.ToInt32
                            // throw, which goes to the outer catch.
                            Cantidad = Convert.ToInt32(ModuloU.Desencriptar(Rows[1]));
                            Primero = ModuloU.Desencriptar(Rows[2]);
                            Estatus = ModuloU.Desencriptar(Rows[3]);
                            FechaLlaveDesenc = ModuloU.Desencriptar(Rows[4]);
                        }
                    }

                    // Both sides are dd/MM/yyyy strings compared as text, so the file's creation
                    // date on this machine must be the same day as the date stored in row 4.
                    if (FechaLlaveEncr != FechaLlaveDesenc)
                    {
                        resultado = false;
                        RadMessageBox.Show("Llave no válida, comuniquese con el administrador.", "FENTARIA", MessageBoxButtons.OK,
                            RadMessageIcon.Exclamation);
                        return;
                    }

                    if (Cantidad == 0)
                    {
                        resultado = false;
                        RadMessageBox.Show("Llave sin estaciones disponibles.", "FENTARIA", MessageBoxButtons.OK,
                            RadMessageIcon.Exclamation);
                        return;
                    }

                    //Valida licencia de la llave
                    if (Array.IndexOf(licenciasDesenc, Licencia) > -1)
                    {
                        // The decrypted Primero is passed as the status and Estatus as the origin,
                        // which is the reverse of the literal order used by btnAceptar_Click.
                        Validation(Licencia, Primero, Estatus);
                    }
                    else
                    {
                        resultado = false;
                        RadMessageBox.Show("Licencia no válida.", "FENTARIA", MessageBoxButtons.OK, RadMessageIcon.Error);
                        txtAceptar.Focus();
                        return;
                    }



                    // The count is lowered only after a successful match. With 3 stations left it
                    // becomes 2 and Primero stays as read. With 1 left it becomes 0 and Primero
                    // turns "NO ACTIVO", so the next use of that key stops at the zero-count
                    // check.
                    --Cantidad;
                    if (Cantidad == 0)
                        Primero = "NO ACTIVO";

                    var linesEdit = File.ReadAllLines(openFileDialog.FileName);
                    linesEdit[1] = ModuloU.Encriptar(Cantidad.ToString());
                    linesEdit[2] = ModuloU.Encriptar(Primero);

                    File.WriteAllLines(openFileDialog.FileName, linesEdit);

                    RadMessageBox.Show("Aplicación validada satisfactoriamente.", "FENTARIA", MessageBoxButtons.OK,
                        RadMessageIcon.Info);
                    Dispose();
                }
            }
            catch (Exception ex)
            {
                resultado = false;
                RadMessageBox.Show("Hubo el siguiente problema: " + ex.Message, "FENTARIA", MessageBoxButtons.OK, RadMessageIcon.Error);
                Application.Exit();
            }
        }
        /// <summary>
        /// Metodo para cargar las licencias de la aplicación.
        /// </summary>
        private void CargaLicencias()
        {
            try
            {
                // The file name is joined to ModuloU.path with a backslash, so the path must not
                // already end in one.
                if (File.Exists(ModuloU.path + @"\LicensesFentaria.txt"))
                {
                    // Each line is decrypted on its own, so an empty line yields an entry for
                    // whatever Desencriptar returns.
                    licenciasEncr = File.ReadAllLines(ModuloU.path + @"\LicensesFentaria.txt");
                    licenciasDesenc = new string[licenciasEncr.Length];
                    for (int i = 0; i < licenciasEncr.Length; i++)
                    {
                        //Decripción de las licencias
                        licenciasDesenc[i] = ModuloU.Desencriptar(licenciasEncr[i]);
                    }
                }
                else
                {
                    resultado = false;
                    RadMessageBox.Show("No hay licencias disponibles.", "FENTARIA", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                    Application.Exit();
                }
            }
            catch (Exception ex)
            {
                resultado = false;
                RadMessageBox.Show("Hubo el siguiente problema: " + ex.Message, "FENTARIA", MessageBoxButtons.OK, RadMessageIcon.Error);
                Application.Exit();
            }
        }

        /// <summary>
        /// Validación general de la licencia.
        /// </summary>
        private void Validation(string licencia, string estatus, string origen)
        {
            try
            {
                // This uses the same dd/MM/yyyy format as the key date check.
                string fecha = DateTime.Now.ToString("dd/MM/yyyy");
                if (ModuloU.path + @"\Validation.txt" != null)
                {
                    // Opening in append mode keeps earlier records, so each validation adds four
                    // encrypted lines in this order: licence, date, origin, status.
                    using (var wr = new StreamWriter(ModuloU.path + @"\Validation.txt", true))
                    {
                        wr.WriteLine(ModuloU.Encriptar(licencia)); 
                        wr.WriteLine(ModuloU.Encriptar(fecha));
                        wr.WriteLine(ModuloU.Encriptar(origen)); 
                        wr.WriteLine(ModuloU.Encriptar(estatus)); 
                        wr.Close();
                    }
                }
                else
                {
                    resultado = false;
                    RadMessageBox.Show("Ya se encuentra validado esta aplicación.", "FENTARIA", MessageBoxButtons.OK,
                        RadMessageIcon.Exclamation);
                }
            }
            catch (Exception e)
            {
                resultado = false;
                RadMessageBox.Show("Hubo el siguiente problema: "+e.Message, "FENTARIA", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        /// <summary>
        /// Evento del Cierre del Formulario.
        /// </summary>
        /// <param name="sender">Control que recibe el evento.</param>
        /// <param name="e">Eventos disparados.</param>
        private void frmLicencia_FormClosing(object sender, FormClosingEventArgs e)
        {  
            // Only a close started by the user ends the whole application. Closes with other
            // reasons leave it running.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                Application.Exit();
            }
        }
    }
}
