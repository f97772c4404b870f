/*
 * Runs a three-scan fingerprint enrollment for one finger of `_datoPersonal`, and shows each scan
 * image and a progress bar as the device callbacks arrive. When enrollment finishes, a template
 * below the configured quality restarts the whole capture by re-running the load handler.
 * Otherwise the template is matched against every active staff template except
 * `_datoPatronEliminar`, and any match also restarts the capture. With no match, the template goes
 * into `_datoPatron` and is saved through `Patron`, using the main or store connection chosen by
 * `Util.Tipo`. The caller must set `_datoPersonal` and `_datoPatron` before the form loads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using Fentaria.Identity.Business;
using Fentaria.Identity.Properties;
using Futronic.SDKHelper;
using log4net;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using System.Windows.Forms;
using System.Configuration;

namespace Fentaria.Identity
{
    /// <summary>
    /// Only one device operation is active at a time: first an enrollment, then, once it completes,
    /// an identification that reuses the same fields.
    /// </summary>
    public class frmRegistroDactilar : RadForm
    {
        #region Atributos

        #region << Constructores >>

        /// <summary>
        /// Constructor inicializando el formulario
        /// </summary>
        public frmRegistroDactilar()
        {
            // `ConnectionStrings` returns null for a missing name, so a missing "BD_MARCAJE" entry
            // makes the `ToString` call throw here, in the constructor.
            InitializeComponent();
            
            //Traer las cadenas de conexion
            CnCadenaConexion = ConfigurationManager.ConnectionStrings["BD_MARCAJE"].ToString();
        }

        #endregion

        /// <summary>
        /// Referencia del objeto encargado de procesar el escaneo y toma de huella dactilar.
        /// </summary>
        private FutronicSdkBase _mOperacionRegistroDactilar;
        /// <summary>
        /// Holds the same object as `_mOperacionRegistroDactilar` while an operation is active. It
        /// still points to the finished enrollment after `RemoverEventos` clears the other field.
        /// </summary>
        private FutronicSdkBase _ultimaOperacion;
        /// <summary>
        /// Set by the caller before showing the form; `Load` reads its names for the title.
        /// </summary>
        public Fentaria.Identity.Business.DatosPersonal _datoPersonal;
        /// <summary>
        /// Set by the caller; its hand and finger are shown in the prompt, and it receives the new
        /// template and is saved.
        /// </summary>
        public Fentaria.Identity.Business.DatosPatron _datoPatron;
        /// <summary>
        /// Optional; when set, its `IdPatron` is left out of the duplicate check, and when null, id
        /// 0 is excluded instead.
        /// </summary>
        public Fentaria.Identity.Business.DatosPatron _datoPatronEliminar;
        /// <summary>
        /// Filled by `CargarColeccionesPersonal`; `VerificarPatron` uses it to map a matched key
        /// back to its hand, finger and employee.
        /// </summary>
        public List<DatosPersonalPatronLineal> ListaPatronesPersonal;
        private FtrIdentifyRecord[] _registroHuellas;
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private string CnCadenaConexion;
        /// <summary>
        /// Counts scan images received so far and chooses which picture box the next one fills;
        /// `Load` resets it to 0.
        /// </summary>
        private int NumeroDeToma;

        #endregion


        /// <summary>
        /// Evento generado cuando se cierra el formulario
        /// </summary>
        /// <param name="e">Lista de argumentos del evento</param>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Detaches and disposes the active device operation before hiding the form.
            // `RemoverEventos` catches its own exceptions, so a null operation is only logged.
            RemoverEventos();
            Hide();
        }

        /// <summary>
        /// Field initializer, so it runs before the constructor body; like "BD_MARCAJE", a missing
        /// "SPDV" entry throws on construction.
        /// </summary>
        private string cnTienda = ConfigurationManager.ConnectionStrings["SPDV"].ToString();
        /// <summary>
        /// Proceso encargado de cargar los template que existen para las huellas dactilares del personal
        /// </summary>
        private FtrIdentifyRecord[] CargarColeccionesPersonal(int IdPatronExcluir)
        {
            // Builds the identification set from all active staff templates. It skips entries with
            // no template and the entry whose `IdPatron` equals `IdPatronExcluir`. Returns null
            // when the list is null or when any step throws.
            try
            {
                // Replaced on both branches below; `Util.Tipo` "NORMAL" selects the main database,
                // and any other value selects the store database.
                var personal = new Personal(null);
                if (Fentaria.Identity.Business.Util.Tipo == "NORMAL")
                {
                    personal = new Personal(CnCadenaConexion);
                }
                else
                {
                    personal = new Personal(cnTienda);
                }
                ListaPatronesPersonal = personal.ListarPatronesPersonalActivo();
                if (ListaPatronesPersonal == null)
                    return null;

                // Deferred query, evaluated once by `Count` and again by the `foreach`. Both
                // passes see the same list, so the array size matches the items written.
                var coleccion = ListaPatronesPersonal.Where(info => info.Template != null && !(info.IdPatron == IdPatronExcluir));
                _registroHuellas = new FtrIdentifyRecord[coleccion.Count()];
                var indice = 0;


                // Each record's key is the ASCII text of its `IdPatron` in invariant culture; for
                // example, `IdPatron` 42 becomes the two bytes of "42". `VerificarPatron` parses
                // it back.
                foreach (var datos in coleccion.Select(datos => new FtrIdentifyRecord
                                                                    {
                                                                        KeyValue = Encoding.ASCII.GetBytes(datos.IdPatron.ToString(CultureInfo.InvariantCulture)),
                                                                        Template = datos.Template
                                                                    }))
                {
                    _registroHuellas[indice] = datos;
                    indice++;
                }

                return _registroHuellas;
            }
            catch (Exception ex)
            {
                // On failure the form is disposed, and the method falls through to return null;
                // `VerificarPatron` tells it from an empty list by the disposed form.
                RadMessageBox.Show("Se ha generado un error no manejado por la aplicación.", "FENTARIA",
                                       MessageBoxButtons.OK, RadMessageIcon.Error);
                Log.Fatal("Se ha generado un error generando colección de marcajes.", ex);
                Dispose();
            }

            return null;
        }

        #region EVENTOS

        /// <summary>
        /// Evento generado cuando se carga inicialmente el formulario.
        /// Evento encargado de inicializar el control captador de huella
        /// </summary>
        /// <param name="sender">Objeto que envia el evento</param>
        /// <param name="e">Lista de argumentos del evento</param>
        private void frmRegistroDactilar_Load(object sender, EventArgs e)
        {
            // Also used to restart the capture: `OnEnrollmentComplete` calls it with null
            // arguments after a low-quality or duplicate result, and all state is reset here.
            try
            {
                // Creates a new enrollment and starts it, so device callbacks can arrive as soon
                // as this returns.
                AsignarEventos();
                CheckForIllegalCrossThreadCalls = false;

                NumeroDeToma = 0;
                // `_datoPersonal` and `_datoPatron` must be non-null; otherwise the exception
                // lands in the catch below, which disposes the form.
                Text = string.Format("REGISTRO DE HUELLA DACTILAR - {0} {1}", _datoPersonal.Nombres,
                                     _datoPersonal.Apellidos);

                // `RadLabel` renders the html tags, so the hand and finger show in bold.
                lblEtiqueta.Text =
                    string.Format(
                        "<html>Para asociar la huella dactilar al Usuario, siga las instrucciones en pantalla. En este momento se procederá a registrar la huella dactilar de la mano<b>{0}</b> dedo <b>{1}</b>.<html>",
                        _datoPatron.Mano, _datoPatron.Dedo).Trim();
                lblEtiqueta.Refresh();

                // Clears images and check marks from a previous attempt; the designer starts the
                // check marks visible.
                pictureBox1.Image = null;
                pictureBox2.Image = null;
                pictureBox3.Image = null;

                picCheck1.Visible = false;
                picCheck2.Visible = false;
                picCheck3.Visible = false;

                txtMessage.Text = string.Empty;
                rgProgreso.Value1 = 0;
                rgProgreso.Text = string.Empty;
                txtMessage.Refresh();
            }
            catch (Exception ex)
            {
                RadMessageBox.Show("Se ha generado un error no manejado por la aplicación.", "FENTARIA",
                                       MessageBoxButtons.OK, RadMessageIcon.Error);
                Log.Fatal("Se ha generado un error inicializando el registro dactilar.", ex);
                Dispose();
            }
        }

        /// <summary>
        /// Evento generado cuando se detecta la colocacion del dedo sobre el dispositivo lector de huellas
        /// </summary>
        /// <param name="Progress">Progreso del captador</param>
        private void OnPutOn(FTR_PROGRESS Progress)
        {
            // Called by the device; `SetStatusText` moves the update onto the UI thread.
            SetStatusText("<html><b>Coloque el dedo sobre el dispositivo.</b></html>");
        }

        /// <summary>
        /// Evento generado cuando se detecta la remocion del dedo sobre el dispositivo lector de huellas
        /// </summary>
        /// <param name="Progress">Progreso del captador</param>
        private void OnTakeOff(FTR_PROGRESS Progress)
        {
            SetStatusText("<html><b>Quite el dedo del dispositivo.</b><html>");
        }

        /// <summary>
        /// Evento encargado de actualizar la imagen de la huella dactilar
        /// </summary>
        /// <param name="hBitmap">Imagen escaneada por el lector de huellas</param>
        private void UpdateScreenImage(Bitmap hBitmap)
        {
            // Called once per captured scan. When off the UI thread, it re-enters itself through a
            // synchronous `Invoke`.
            if (pictureBox1.InvokeRequired)
            {
                var d = new SetImageCallback(UpdateScreenImage);
                Invoke(d, new object[] {hBitmap});
            }
            else
            {
                rgProgreso.TextAlignment = ContentAlignment.MiddleCenter;
                // Scan 0 fills box 1 at 33%, scan 1 fills box 2 at 66%, and scan 2 fills box 3 at
                // 100%. `MaxModels` is 3, and any further image only advances the counter.
                switch (NumeroDeToma)
                {
                    case 0:
                        pictureBox1.Image = hBitmap;
                        picCheck1.Visible = true;
                        rgProgreso.Value1 = 33;
                        rgProgreso.Text = "Toma 1/3";
                        break;
                    case 1:
                        pictureBox2.Image = hBitmap;
                        picCheck2.Visible = true;
                        rgProgreso.Value1 = 66;
                        rgProgreso.Text = "Toma 2/3";
                        break;
                    case 2:
                        pictureBox3.Image = hBitmap;
                        picCheck3.Visible = true;
                        rgProgreso.Value1 = 100;
                        rgProgreso.Text = "Toma 3/3";
                        break;
                }
                NumeroDeToma++;
            }
        }

        /// <summary>
        /// Evento generado cuando se culmina la toma y/o registro de la huella dactilar.
        /// </summary>
        /// <param name="bSuccess">Indica si el proceso se completo exitosamente.</param>
        /// <param name="nRetCode">Codigo de retorno.</param>
        private void OnEnrollmentComplete(bool bSuccess, int nRetCode)
        {
            // Final device callback of an enrollment; `bSuccess` false carries an SDK return code
            // to report. The device raises it on its own thread, so the work is moved to the UI
            // thread.
            if (InvokeRequired)
            {
                BeginInvoke(new OnEnrollmentCompleteHandler(OnEnrollmentComplete), bSuccess, nRetCode);
                return;
            }
            try
            {
                var sb = new StringBuilder();
                if (bSuccess)
                {
                    // `Quality` is cast to uint and compared with
                    // `Settings.Default.CalidadPatron`. For example, with a minimum of 5, quality
                    // 4 restarts while 5 goes on to the duplicate check.
                    if ((uint) ((FutronicEnrollment) _ultimaOperacion).Quality < Settings.Default.CalidadPatron)
                    {
                        RadMessageBox.Show(
                            "La calidad del patron de huella dactilar es baja. Se procedera a realizar nuevamente el registro del dedo.",
                            "FENTARIA", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                        RemoverEventos();
                        frmRegistroDactilar_Load(null, null);
                        return;
                    }

                    // Read before `RemoverEventos` disposes the enrollment and clears the
                    // operation field.
                    var template = ((FutronicEnrollment) _ultimaOperacion).Template;
                    // Frees the enrollment so `VerificarPatron` can put an identification
                    // operation into the same two fields.
                    RemoverEventos();
                    // True means either a match or an error during the check; in both cases
                    // nothing is saved and the capture starts over.
                    if (VerificarPatron(template))
                    {
                        frmRegistroDactilar_Load(null, null);
                        rgProgreso.Value1 = 0;
                        rgProgreso.Text = string.Empty;
                        return;
                    }

                    sb.Append("<html><b>Registro de huella dactilar finalizado satisfactoriamente.</b></html>");
                    SetStatusText(sb.ToString());

                    // `Guardar` takes the record by ref, so it may update `_datoPatron` in place;
                    // the connection choice matches `CargarColeccionesPersonal`.
                    _datoPatron.Patron = template;                    
                    var patron = new Patron(null);
                    if (Fentaria.Identity.Business.Util.Tipo == "NORMAL")
                    {
                        patron = new Patron(CnCadenaConexion);
                    }
                    else
                    {
                        patron = new Patron(cnTienda);
                    }
                    patron.Guardar(ref _datoPatron);
                    // Hides rather than closes, so the caller can still read `_datoPatron`
                    // afterwards.
                    Hide();
                }
                else
                {
                    // On failure only the message changes; no new enrollment is started here.
                    sb.Append("<html><b>Proceso de registro de huellas fallido.</b><html>");
                    sb.Append("Error description: ");
                    // Turns the SDK return code into readable text, which `SetStatusText` also
                    // checks for the disconnected case.
                    sb.Append(FutronicSdkBase.SdkRetCode2Message(nRetCode));
                    SetStatusText(sb.ToString());
                }
            }
            catch (Exception ex)
            {
                RadMessageBox.Show("Se ha generado un error no manejado por la aplicación.", "FENTARIA",
                                    MessageBoxButtons.OK, RadMessageIcon.Error);
                Log.Fatal("Se ha generado un error durante el proceso de identificación dactilar.", ex);
                Dispose();
            }
        }

        #endregion

        #region METODOS AUXILIARES

        /// <summary>
        /// Used with `Invoke` so device callbacks can update controls on the UI thread.
        /// </summary>
        private delegate void SetImageCallback(Bitmap hBitmap);
        private delegate void SetTextCallback(string text);

        /// <summary>
        /// Establece el texto en el cuadro de texto para mensajes.
        /// </summary>
        /// <param name="text">Texto</param>
        private void SetStatusText(string text)
        {
            // When the text contains "is not connected", it is replaced with a local message, a
            // blinking error and the disconnected icon. Any other text shows the connected icon,
            // and the error is cleared on every call.
            if (txtMessage.InvokeRequired)
            {
                var d = new SetTextCallback(SetStatusText);
                Invoke(d, new object[] { text });
            }
            else
            {
                txtMessage.Text = text;
                // Repaints the form at once so the prompt shows while the device is still
                // scanning.
                Update();
                errorProvider.Clear();
                if (txtMessage.Text.Contains("is not connected"))
                {
                    errorProvider.BlinkStyle = ErrorBlinkStyle.AlwaysBlink;
                    errorProvider.SetError(picEstatus, "Verifique la conectividad con el dispositivo capta huellas");
                    txtMessage.Text = "No es posible verificar la conectividad con el dispositivo.";
                    picEstatus.Image = Resources.USB_DISCONNECT;
                }
                else
                {
                    picEstatus.Image = Resources.USB_CONNECT;
                }
            }
        }

        /// <summary>
        /// Metodo encargado de inicializar los host y delegar los eventos que son consumidos nativamente por la libreria o dlls 
        /// referidos al captador de huellas.
        /// </summary>
        private void AsignarEventos()
        {
            // Creates and configures a fresh enrollment from application settings and subscribes
            // all handlers, then starts it. Errors are only logged, which leaves the form open
            // with no capture running.
            try
            {
                Log.Debug("Realizando inicialización de dispositivo...");
                _ultimaOperacion = new FutronicEnrollment();
                _mOperacionRegistroDactilar = null;
                _mOperacionRegistroDactilar = _ultimaOperacion;
                // Fake detection, FAR level and MIOT come from settings; the same three calls are
                // repeated for identification in `VerificarPatron`.
                _mOperacionRegistroDactilar.FakeDetection = Settings.Default.HabilitarFake;
                _mOperacionRegistroDactilar.FFDControl = true;
                _mOperacionRegistroDactilar.FARN = Settings.Default.TasaFARN;
                _mOperacionRegistroDactilar.Version = VersionCompatible.ftr_version_compatible;
                ((FutronicEnrollment) _mOperacionRegistroDactilar).MIOTControlOff = Settings.Default.HabilitarMIOT;
                ((FutronicEnrollment) _mOperacionRegistroDactilar).MaxModels = 3;

                Log.Debug("Asignando eventos delegados...");
                _mOperacionRegistroDactilar.OnPutOn += OnPutOn;
                _mOperacionRegistroDactilar.OnTakeOff += OnTakeOff;
                _mOperacionRegistroDactilar.UpdateScreenImage += UpdateScreenImage;
                ((FutronicEnrollment) _mOperacionRegistroDactilar).OnEnrollmentComplete += OnEnrollmentComplete;

                // Iniciar el enrolamiento de patrón
                ((FutronicEnrollment) _mOperacionRegistroDactilar).Enrollment();
            }
            catch (Exception ex)
            {
                Log.Fatal("Se ha generado un error asignando eventos del dispositivo capta huellas.", ex);
            }
        }

        /// <summary>
        /// Método que remueve los eventos asociados con el control lector de huellas
        /// </summary>
        private void RemoverEventos()
        {
            // Reverses `AsignarEventos` and disposes the operation. If the field is already null,
            // the first unsubscribe throws and the exception is only logged.
            try
            {
                Log.Debug("Eliminado delegados del dispositivo....");
                _mOperacionRegistroDactilar.OnPutOn -= OnPutOn;
                _mOperacionRegistroDactilar.OnTakeOff -= OnTakeOff;
                _mOperacionRegistroDactilar.UpdateScreenImage -= UpdateScreenImage;
                ((FutronicEnrollment) _mOperacionRegistroDactilar).OnEnrollmentComplete -= OnEnrollmentComplete;
                _mOperacionRegistroDactilar.Dispose();
                // Cleared so the field reflects that no device operation is running.
                _mOperacionRegistroDactilar = null;
            }
            catch (Exception ex)
            {
                Log.Fatal("Se ha generado un error removiendo eventos del dispositivo capta huellas.", ex);
            }
        }

        /// <summary>
        /// Proceso encargado de validar la coleccion de patrones contra el patron capturado
        /// </summary>
        /// <returns></returns>
        private bool VerificarPatron(byte[] template)
        {
            // Returns true to block saving (a match or an error) and false to allow it. A null
            // collection means no check is made and the template may be saved, unless loading it
            // failed (the form is then disposed), which blocks saving like any other error.
            try
            {
                Log.Debug("Verificando patron obtenido contra patron personal registrado...");

                var registroHuellas = CargarColeccionesPersonal(_datoPatronEliminar == null ? 0 : _datoPatronEliminar.IdPatron);
                if (registroHuellas == null) return IsDisposed;

                var matchIndex = -1;

                //Iniciar Verificacion de Patron
                _ultimaOperacion = new FutronicIdentification();
                // Replaces the enrollment with an identification whose base template is the new
                // capture, configured with the same settings.
                _mOperacionRegistroDactilar = null;
                _mOperacionRegistroDactilar = _ultimaOperacion;
                _mOperacionRegistroDactilar.FakeDetection = Settings.Default.HabilitarFake;
                _mOperacionRegistroDactilar.FFDControl = true;
                _mOperacionRegistroDactilar.FARN = Settings.Default.TasaFARN;
                _mOperacionRegistroDactilar.Version = VersionCompatible.ftr_version_compatible;
                ((FutronicIdentification) _mOperacionRegistroDactilar).BaseTemplate = template;

                // Searches `registroHuellas` for the base template and sets `matchIndex` to the
                // matching array index, or leaves -1 when none match.
                var result = ((FutronicIdentification)_mOperacionRegistroDactilar).Identification(registroHuellas, ref matchIndex);
                _mOperacionRegistroDactilar.Dispose();
                _mOperacionRegistroDactilar = null;

                //Verificacion con concidencia
                if (result == FutronicSdkBase.RETCODE_OK)
                {
                    // An OK result with index -1 means the search ran and found no match.
                    if (matchIndex == -1) return false;

                    // Reverses the key from `CargarColeccionesPersonal`; ASCII digits decode the
                    // same under UTF8, so bytes "42" give 42.
                    var IdPatron = Convert.ToInt32(Encoding.UTF8.GetString(registroHuellas[matchIndex].KeyValue));

                    var DatosPatronPersonalEncontrado = new DatosPersonalPatronLineal();

                    // The last entry with that `IdPatron` wins; with none, the default object
                    // stays and its fields are unset.
                    foreach (var datosPersonalPatronLineal in ListaPatronesPersonal.Where(datosPersonalPatronLineal => datosPersonalPatronLineal.IdPatron == IdPatron))
                    {
                        DatosPatronPersonalEncontrado = datosPersonalPatronLineal;
                    }

                    // Names the hand and finger only when the match belongs to the same employee;
                    // a match with another employee gets the generic message.
                    RadMessageBox.Show(DatosPatronPersonalEncontrado.IdPersonal == _datoPersonal.IdPersonal
                        ? string.Format("La huella dactilar obtenida coincide con una ya registrada. {0} - {1}",
                                        DatosPatronPersonalEncontrado.Mano,
                                        DatosPatronPersonalEncontrado.Dedo)
                        : "La huella dactilar obtenida coincide con una ya registrada.",
                                    "FENTARIA", MessageBoxButtons.OK, RadMessageIcon.Exclamation);

                    return true;
                }
            }
            catch (Exception ex)
            {
                RadMessageBox.Show("Se ha generado un error no manejado por la aplicación.", "FENTARIA",
                                       MessageBoxButtons.OK, RadMessageIcon.Error);
                Log.Fatal("Se ha generado un error verificando patron dactilar.", ex);
                Dispose();
                // A failed check counts as a match, so nothing is saved after an error.
                return true;
            }
            // Any non-OK identification result lands here and allows the save.
            return false;
        }

        #endregion

        #region Diseñador

        private IContainer components;
        private RadLabel lblEtiqueta;
        private RadGroupBox radGroupBox1;
        private PictureBox pictureBox3;
        private PictureBox pictureBox2;
        private PictureBox pictureBox1;
        private PictureBox picCheck1;
        private PictureBox picCheck3;
        private PictureBox picCheck2;
        private RadLabel radLabel2;
        private PictureBox picEstatus;
        private ErrorProvider errorProvider;
        private PictureBox pictureBox4;
        private RadProgressBar rgProgreso;
        private RadLabel txtMessage;

        /// <summary>
        /// Libera los recursos utilizados por el formulario
        /// </summary>
        /// <param name="disposing">Indica si se deben liberar los recursos administrados</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns `errorProvider`.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The last steps wire the `Load` handler that starts the enrollment; the
        /// check-mark images start visible until `Load` hides them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.lblEtiqueta = new RadLabel();
            this.radGroupBox1 = new RadGroupBox();
            this.rgProgreso = new RadProgressBar();
            this.picCheck3 = new PictureBox();
            this.picCheck2 = new PictureBox();
            this.picCheck1 = new PictureBox();
            this.pictureBox3 = new PictureBox();
            this.pictureBox2 = new PictureBox();
            this.pictureBox1 = new PictureBox();
            this.radLabel2 = new RadLabel();
            this.errorProvider = new ErrorProvider(this.components);
            this.picEstatus = new PictureBox();
            this.pictureBox4 = new PictureBox();
            this.txtMessage = new RadLabel();
            ((ISupportInitialize)(this.lblEtiqueta)).BeginInit();
            ((ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((ISupportInitialize)(this.rgProgreso)).BeginInit();
            ((ISupportInitialize)(this.picCheck3)).BeginInit();
            ((ISupportInitialize)(this.picCheck2)).BeginInit();
            ((ISupportInitialize)(this.picCheck1)).BeginInit();
            ((ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((ISupportInitialize)(this.radLabel2)).BeginInit();
            ((ISupportInitialize)(this.errorProvider)).BeginInit();
            ((ISupportInitialize)(this.picEstatus)).BeginInit();
            ((ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((ISupportInitialize)(this.txtMessage)).BeginInit();
            ((ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // lblEtiqueta
            // 
            this.lblEtiqueta.AutoSize = false;
            this.lblEtiqueta.Location = new Point(12, 12);
            this.lblEtiqueta.Name = "lblEtiqueta";
            this.lblEtiqueta.Size = new Size(723, 34);
            this.lblEtiqueta.TabIndex = 0;
            this.lblEtiqueta.Text = "Para asociar la huella dactilar al Usuario, siga las instrucciones en pantalla.";
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.AccessibleRole = AccessibleRole.Grouping;
            this.radGroupBox1.Controls.Add(this.rgProgreso);
            this.radGroupBox1.Controls.Add(this.picCheck3);
            this.radGroupBox1.Controls.Add(this.picCheck2);
            this.radGroupBox1.Controls.Add(this.picCheck1);
            this.radGroupBox1.Controls.Add(this.pictureBox3);
            this.radGroupBox1.Controls.Add(this.pictureBox2);
            this.radGroupBox1.Controls.Add(this.pictureBox1);
            this.radGroupBox1.HeaderText = "Huellas Dactilares";
            this.radGroupBox1.Location = new Point(12, 96);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Size = new Size(520, 239);
            this.radGroupBox1.TabIndex = 1;
            this.radGroupBox1.Text = "Huellas Dactilares";
            this.radGroupBox1.ThemeName = "TelerikMetroBlue";
            // 
            // rgProgreso
            // 
            this.rgProgreso.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.rgProgreso.Location = new Point(34, 200);
            this.rgProgreso.Name = "rgProgreso";
            this.rgProgreso.Size = new Size(465, 24);
            this.rgProgreso.TabIndex = 6;
            this.rgProgreso.ThemeName = "TelerikMetroBlue";
            // 
            // picCheck3
            // 
            this.picCheck3.BackColor = Color.Transparent;
            this.picCheck3.BackgroundImageLayout = ImageLayout.None;
            this.picCheck3.Image = Resources.CHECK;
            this.picCheck3.Location = new Point(471, 165);
            this.picCheck3.Name = "picCheck3";
            this.picCheck3.Size = new Size(28, 28);
            this.picCheck3.TabIndex = 5;
            this.picCheck3.TabStop = false;
            // 
            // picCheck2
            // 
            this.picCheck2.BackColor = Color.Transparent;
            this.picCheck2.BackgroundImageLayout = ImageLayout.None;
            this.picCheck2.Image = Resources.CHECK;
            this.picCheck2.Location = new Point(310, 165);
            this.picCheck2.Name = "picCheck2";
            this.picCheck2.Size = new Size(28, 28);
            this.picCheck2.TabIndex = 4;
            this.picCheck2.TabStop = false;
            // 
            // picCheck1
            // 
            this.picCheck1.BackColor = Color.Transparent;
            this.picCheck1.BackgroundImageLayout = ImageLayout.None;
            this.picCheck1.Image = Resources.CHECK;
            this.picCheck1.Location = new Point(148, 165);
            this.picCheck1.Name = "picCheck1";
            this.picCheck1.Size = new Size(28, 28);
            this.picCheck1.TabIndex = 3;
            this.picCheck1.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new Point(357, 38);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new Size(142, 155);
            this.pictureBox3.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox3.TabIndex = 2;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.WaitOnLoad = true;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new Point(196, 38);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(142, 155);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 1;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.WaitOnLoad = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new Point(34, 38);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(142, 155);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.WaitOnLoad = true;
            // 
            // radLabel2
            // 
            this.radLabel2.AutoSize = false;
            this.radLabel2.Location = new Point(12, 62);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new Size(151, 28);
            this.radLabel2.TabIndex = 2;
            this.radLabel2.Text = "Estatus del Lector de Huella";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // picEstatus
            // 
            this.picEstatus.BackgroundImageLayout = ImageLayout.None;
            this.picEstatus.Image = Resources.USB_CONNECT;
            this.picEstatus.Location = new Point(160, 62);
            this.picEstatus.Name = "picEstatus";
            this.picEstatus.Size = new Size(28, 28);
            this.picEstatus.TabIndex = 4;
            this.picEstatus.TabStop = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = Resources.REGISTER_FINGERPRINT;
            this.pictureBox4.Location = new Point(538, 134);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new Size(149, 161);
            this.pictureBox4.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox4.TabIndex = 0;
            this.pictureBox4.TabStop = false;
            // 
            // txtMessage
            // 
            this.txtMessage.AutoSize = false;
            this.txtMessage.Location = new Point(218, 62);
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.Size = new Size(513, 18);
            this.txtMessage.TabIndex = 5;
            this.txtMessage.Text = "radLabel1";
            this.txtMessage.TextWrap = false;
            // 
            // frmRegistroDactilar
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(703, 360);
            this.Controls.Add(this.txtMessage);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.picEstatus);
            this.Controls.Add(this.radLabel2);
            this.Controls.Add(this.radGroupBox1);
            this.Controls.Add(this.lblEtiqueta);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "frmRegistroDactilar";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "  Registro de Huella Dactilar";
            this.ThemeName = "TelerikMetroBlue";
            this.Load += new EventHandler(this.frmRegistroDactilar_Load);
            ((ISupportInitialize)(this.lblEtiqueta)).EndInit();
            ((ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            ((ISupportInitialize)(this.rgProgreso)).EndInit();
            ((ISupportInitialize)(this.picCheck3)).EndInit();
            ((ISupportInitialize)(this.picCheck2)).EndInit();
            ((ISupportInitialize)(this.picCheck1)).EndInit();
            ((ISupportInitialize)(this.pictureBox3)).EndInit();
            ((ISupportInitialize)(this.pictureBox2)).EndInit();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            ((ISupportInitialize)(this.radLabel2)).EndInit();
            ((ISupportInitialize)(this.errorProvider)).EndInit();
            ((ISupportInitialize)(this.picEstatus)).EndInit();
            ((ISupportInitialize)(this.pictureBox4)).EndInit();
            ((ISupportInitialize)(this.txtMessage)).EndInit();
            ((ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
