/*
 * Fingerprint lookup of the main menu: reads one finger with the scanner, as frmMarcaje does, and
 * identifies it against the active staff patterns. It shows the person's cédula, names, photo,
 * hand and finger, or "Persona no encontrada.", and then waits for the next finger. No clock-in
 * mark is recorded.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Fentaria.Identity.Business;
using Futronic.SDKHelper;
using log4net;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace Fentaria.Identity
{
    public partial class frmHuellaConsulta : RadForm
    {
        #region attributes
        private delegate void SetImageCallback(Bitmap hBitmap);
        private delegate void SetTextCallback(string text);
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private FutronicSdkBase _mOperacionConsulta;
        private bool m_bExit;
        private FtrIdentifyRecord[] _registroHuellas;
        /// <summary>
        /// Patterns that have a template, in the same order as _registroHuellas, so the index the
        /// identification returns points into this list.
        /// </summary>
        private List<DatosPersonalPatronLineal> _patrones;

        public List<DatosPersonalPatronLineal> ListaPatronesPersonal;
        public string CnCadenaConexion;
        private string cnTienda = "";
        #endregion attributes

        public frmHuellaConsulta()
        {
            InitializeComponent();
            // The BD_MARCAJE connection string must be configured, because its value is read
            // without a null check while the form is being built.
            CnCadenaConexion = ConfigurationManager.ConnectionStrings["BD_MARCAJE"].ToString();
            // SPDV is optional: when that entry is missing, cnTienda falls back to the BD_MARCAJE
            // string, so both fields end up holding the same connection.
            cnTienda = ConfigurationManager.ConnectionStrings["SPDV"] == null ? CnCadenaConexion : ConfigurationManager.ConnectionStrings["SPDV"].ToString();
        }

        private void frmHuellaConsulta_Load(object sender, EventArgs e)
        {
            try
            {
                CheckForIllegalCrossThreadCalls = false;
                InicializarControles();
                CargarPatrones();
                AsignarEventos();
            }
            catch (Exception ex)
            {
                RadMessageBox.Show("Se ha generado un error no manejado por la aplicación.", "FENTARIA", MessageBoxButtons.OK, RadMessageIcon.Error);
                Log.Fatal("Se ha generado un error inicializando la consulta de huella.", ex);
                // If controls, patterns or the scanner cannot be set up, the form is disposed,
                // which closes it before any capture starts.
                Dispose();
            }
        }

        /// <summary>
        /// Loads the active staff patterns from the database chosen by Util.Tipo, as frmMarcaje does.
        /// </summary>
        public void CargarPatrones()
        {
            // The value "NORMAL" in Util.Tipo reads from BD_MARCAJE. Any other value reads from
            // cnTienda.
            var personal = new Personal(Util.Tipo == "NORMAL" ? CnCadenaConexion : cnTienda);
            ListaPatronesPersonal = personal.ListarPatronesPersonalActivo();

            // Only patterns that have a template take part in the search. A null list from the
            // query becomes an empty list, so _registroHuellas is left empty and each capture ends
            // with the no-patterns message.
            _patrones = ListaPatronesPersonal == null
                ? new List<DatosPersonalPatronLineal>()
                : ListaPatronesPersonal.Where(datos => datos.Template != null).ToList();

            // _registroHuellas is built from _patrones in the same order, so the two keep the same
            // length and position. Each key is the ASCII text of IdPatron; for example, 42 becomes
            // the two bytes of "42".
            _registroHuellas = _patrones.Select(datos => new FtrIdentifyRecord
            {
                KeyValue = Encoding.ASCII.GetBytes(datos.IdPatron.ToString(CultureInfo.InvariantCulture)),
                Template = datos.Template
            }).ToArray();
        }

        private void AsignarEventos()
        {
            // A new identification object is created for every capture. The handlers are attached
            // before GetBaseTemplate starts the capture, so the completion callback can reach this
            // form. That callback calls RemoverEventos and then this method again, which keeps the
            // form waiting for the next finger.
            _mOperacionConsulta = new FutronicIdentification();
            _mOperacionConsulta.FakeDetection = Properties.Settings.Default.HabilitarFake;
            _mOperacionConsulta.FFDControl = true;
            _mOperacionConsulta.FARN = Properties.Settings.Default.TasaFARN;
            _mOperacionConsulta.Version = VersionCompatible.ftr_version_compatible;

            _mOperacionConsulta.OnPutOn += OnPutOn;
            _mOperacionConsulta.OnTakeOff += OnTakeOff;
            _mOperacionConsulta.UpdateScreenImage += UpdateScreenImage;
            ((FutronicIdentification)_mOperacionConsulta).OnGetBaseTemplateComplete += OnGetBaseTemplateComplete;

            ((FutronicIdentification)_mOperacionConsulta).GetBaseTemplate();
        }

        private void RemoverEventos()
        {
            try
            {
                // After a release the field is null, so a later call returns at once. This
                // happens, for example, when the form closes after the device was found
                // disconnected.
                if (_mOperacionConsulta == null)
                    return;

                _mOperacionConsulta.OnPutOn -= OnPutOn;
                _mOperacionConsulta.OnTakeOff -= OnTakeOff;
                _mOperacionConsulta.UpdateScreenImage -= UpdateScreenImage;
                ((FutronicIdentification)_mOperacionConsulta).OnGetBaseTemplateComplete -= OnGetBaseTemplateComplete;

                // The object is disposed and the field cleared only after its handlers are
                // detached. AsignarEventos always starts from a fresh instance.
                _mOperacionConsulta.Dispose();
                _mOperacionConsulta = null;
            }
            catch (Exception ex)
            {
                Log.Error("Se ha generado un error liberando el dispositivo capta huellas.", ex);
            }
        }

        private void OnPutOn(FTR_PROGRESS Progress)
        {
            SetStatusText("Por favor coloque el dedo sobre el dispositivo.");
        }

        private void OnTakeOff(FTR_PROGRESS Progress)
        {
            SetStatusText("Por favor quite el dedo del dispositivo.");
        }

        private void UpdateScreenImage(Bitmap hBitmap)
        {
            // m_bExit is set when the form starts closing. From then on, late SDK callbacks leave
            // the controls alone.
            if (m_bExit)
                return;

            // When the image arrives on another thread, the method calls itself again through
            // Invoke, so the assignment to picHuella runs on the UI thread.
            if (picHuella.InvokeRequired)
            {
                SetImageCallback d = UpdateScreenImage;
                Invoke(d, new object[] { hBitmap });
            }
            else
            {
                picHuella.Image = hBitmap;
            }
        }

        private void SetStatusText(string text)
        {
            if (m_bExit)
                return;

            if (txtMessage.InvokeRequired)
            {
                SetTextCallback setTextCd = SetStatusText;
                Invoke(setTextCd, new object[] { text });
            }
            else
            {
                txtMessage.Text = text;
                // Refresh repaints the label at once, instead of waiting for the message loop.
                txtMessage.Refresh();
            }
        }

        private void OnGetBaseTemplateComplete(bool bSuccess, int nRetCode)
        {
            try
            {
                if (m_bExit)
                    return;

                if (!bSuccess)
                {
                    // A disconnected device shows the unplugged icon and stops the capture cycle
                    // without starting it again. The user has to reopen the form.
                    if (nRetCode == FutronicSdkBase.RETCODE_DEVICE_NOT_CONNECTED)
                    {
                        picEstatus.Image = Properties.Resources.USB_DISCONNECT;
                        SetStatusText("No es posible verificar la conectividad con el dispositivo. Conecte el dispositivo y vuelva a abrir la consulta.");
                        RemoverEventos();
                        return;
                    }

                    // Any other capture failure shows a message and starts a new capture straight
                    // away.
                    SetStatusText("No es posible leer su huella dactilar. Por favor intente nuevamente.");
                    RemoverEventos();
                    AsignarEventos();
                    return;
                }

                picEstatus.Image = Properties.Resources.USB_CONNECT;

                // With no templates to compare against, the SDK identification is not called at
                // all.
                if (_registroHuellas == null || _registroHuellas.Length == 0)
                {
                    MostrarNoEncontrado("No existen patrones dactilares con la cual comparar.");
                }
                else
                {
                    SetStatusText("Iniciando identificación.");
                    // index starts at the record count and comes back through ref. For example,
                    // with 3 records, a match on the second record gives 1, which shows
                    // _patrones[1]. A value of -1, or any value at or above the pattern count, is
                    // treated as "Persona no encontrada."
                    var index = _registroHuellas.Length;
                    if (((FutronicIdentification)_mOperacionConsulta).Identification(_registroHuellas, ref index) == FutronicSdkBase.RETCODE_OK)
                    {
                        if (index != -1 && index < _patrones.Count)
                            MostrarDatosPersonal(_patrones[index]);
                        else
                            MostrarNoEncontrado("Persona no encontrada.");
                        SetStatusText("Coloque otro dedo para una nueva consulta.");
                    }
                    else
                    {
                        // When the identification call itself fails, the last person's data is
                        // cleared and no result text is shown. Only the status line explains the
                        // failure.
                        MostrarNoEncontrado(string.Empty);
                        SetStatusText("Por favor intente nuevamente. Proceso de identificacion dactilar fallido.");
                    }
                }

                // After every outcome handled above, the operation is released and a new capture
                // is started for the next finger.
                RemoverEventos();
                AsignarEventos();
            }
            catch (Exception ex)
            {
                // After an exception the scanner is released without starting a new capture, so no
                // more lookups happen until the form is reopened.
                RemoverEventos();
                RadMessageBox.Show("Se ha generado un error no manejado por la aplicación.", "FENTARIA", MessageBoxButtons.OK, RadMessageIcon.Error);
                Log.Fatal("Se ha generado un error consultando la huella dactilar.", ex);
            }
        }

        /// <summary>
        /// Shows the person the finger belongs to.
        /// </summary>
        public void MostrarDatosPersonal(DatosPersonalPatronLineal datos)
        {
            lblResultado.Text = string.Empty;
            txtCedula.Text = datos.Cedula;
            // The names are joined, trimmed and upper-cased. For example, Nombres "ana" with an
            // empty Apellidos gives "ana ", which becomes "ANA".
            txtNombres.Text = string.Format("{0} {1}", datos.Nombres, datos.Apellidos).Trim().ToUpper();
            txtMano.Text = datos.Mano.HasValue ? datos.Mano.Value.ToString() : string.Empty;
            txtDedo.Text = datos.Dedo.HasValue ? datos.Dedo.Value.ToString() : string.Empty;
            // Both the stored photo and the silhouette used when there is no photo are sized to
            // 153×152, the size of picFoto.
            picFoto.Image = datos.Fotografia == null ? Util.ResizeImage(Properties.Resources.Silueta, new Size(153, 152)) : ImageHelper.GetImageFromData(datos.Fotografia, 153, 152);
        }

        /// <summary>
        /// Clears the person's data and shows the message instead.
        /// </summary>
        public void MostrarNoEncontrado(string mensaje)
        {
            // The form resets to its empty state first, so no data from an earlier match stays
            // next to the message.
            InicializarControles();
            lblResultado.Text = mensaje;
        }

        private void InicializarControles()
        {
            txtCedula.Text = string.Empty;
            txtNombres.Text = string.Empty;
            txtMano.Text = string.Empty;
            txtDedo.Text = string.Empty;
            lblResultado.Text = string.Empty;
            picFoto.Image = Properties.Resources.Silueta;
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The flag is set before the scanner is released. Callbacks still on their way then
            // return early instead of updating controls that are being closed.
            m_bExit = true;
            RemoverEventos();
            base.OnFormClosing(e);
        }
    }
}
