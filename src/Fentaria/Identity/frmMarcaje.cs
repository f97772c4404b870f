namespace Fentaria.Identity
{
    using Business;
    using Futronic.SDKHelper;
    using log4net;
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using Telerik.WinControls;
    using Telerik.WinControls.UI;

    public partial class frmMarcaje : RadForm
    {
        #region attributes
        private delegate void SetImageCallback(Bitmap hBitmap);
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private FutronicSdkBase _mOperacionMarcaje;
        private bool m_bExit;
        private FtrIdentifyRecord[] _registroHuellas;

        private delegate void SetTextCallback(string text);
        public List<DatosPersonalPatronLineal> ListaPatronesPersonal;
        public List<DatosPersonal> ListaCarnetEmpleados;
        public List<DatosControlAcceso> ListaMarcajes;

        public Personal Personal;
        public ControlAcceso Accesos;
        public string CnCadenaConexion;
        public DateTime? UltimoMarcaje;
        static readonly System.Windows.Forms.Timer Reloj = new System.Windows.Forms.Timer();
        static int Contador = 0;
        #endregion attributes

        [DllImport("user32.dll", EntryPoint = "HideCaret")]
        private static extern bool HideCaret(IntPtr hWnd);

        [DllImport("kernel32.dll", EntryPoint = "Beep")]
        public static extern bool Beep(int freq, int duration);

        #region events
        public frmMarcaje()
        {
            try
            {
                InitializeComponent();
                Util.Tipo = ConfigurationManager.AppSettings["Tipo"].ToString();
                Util.CantMaxMarcajeDiaria = Fentaria.Identity.Properties.Settings.Default.CantMarcajesDiario;

                Modulo.CnCadenaConexion = ConfigurationManager.ConnectionStrings["BD_MARCAJE"].ToString();
                CnCadenaConexion = ConfigurationManager.ConnectionStrings["BD_MARCAJE"].ToString();
                cnTienda = ConfigurationManager.ConnectionStrings["SPDV"].ToString();

                txtNumeroCarnet.GotFocus += new EventHandler(txtNumeroCarnet_GotFocus);
            }
            catch (Exception ex)
            {
                Log.Fatal("Se ha generado un error leyendo la configuración del marcaje.", ex);
            }
        }

        private void frmMarcaje_Load(object sender, EventArgs e)
        {
            try
            {
                CheckForIllegalCrossThreadCalls = false;
                txtIdentificacion.Text = string.Empty;
                txtNombres.Text = string.Empty;
                txtHoraMarcaje.Text = string.Empty;

                CargarColeccionesPersonal();

                picFoto.Image = null;
                picCheck1.Visible = false;

                lblFecha.Text = DateTime.Now.ToLongDateString().ToUpper(CultureInfo.InvariantCulture);          //Muestra la fecha actual
                Reloj.Tick += new EventHandler(TimerEventProcessor);
                Reloj.Interval = 1000;                                  // 1 segundo
                Reloj.Start();

                txtNumeroCarnet.Text = string.Empty;
                txtNumeroCarnet.Cursor = Cursors.Arrow;
                txtNumeroCarnet.BorderStyle = BorderStyle.None;
                txtNumeroCarnet.Focus();

                txtMessage.Text = string.Empty;
                lblTipoMarcaje.Text = string.Empty;

                AsignarEventos();
                txtNumeroCarnet.Focus();
            }
            catch (Exception ex)
            {
                RadMessageBox.Show("Se ha generado un error no manejado por la aplicación.",
                                    "FENTARIA", MessageBoxButtons.OK,
                                    RadMessageIcon.Error);

                Log.Fatal("Se ha generado un error inicializando el proceso de marcaje", ex);
            }
        }

        private void CargarColeccionesPersonal()
        {
            try
            {
                if (Util.Tipo == "NORMAL")
                {
                    Accesos = new ControlAcceso(CnCadenaConexion);
                    UltimoMarcaje = Accesos.ObtenerUltimoMarcaje();
                    Personal = new Personal(CnCadenaConexion);
                }
                else
                {
                    Accesos = new ControlAcceso(cnTienda);
                    UltimoMarcaje = Accesos.ObtenerUltimoMarcaje();
                    Personal = new Personal(cnTienda);
                }
                // Only entries with a template, so an identified index is also an index of this list.
                ListaPatronesPersonal = Personal.ListarPatronesPersonalActivo()?.Where(datos => datos.Template != null).ToList();
                ListaCarnetEmpleados = Personal.ListarCarnetPersonal();

                if (ListaPatronesPersonal == null)
                {
                    return;
                }

                _registroHuellas = new FtrIdentifyRecord[ListaPatronesPersonal.Count];

                var indice = 0;
                foreach (
                    var registroHuella in
                        ListaPatronesPersonal
                            .Where(datos => datos.Template != null)
                            .Select(
                                datos =>
                                new FtrIdentifyRecord
                                    {
                                        KeyValue =
                                            Encoding.ASCII.GetBytes(
                                                datos.IdPersonal.ToString(CultureInfo.InvariantCulture)),
                                        Template = datos.Template
                                    })
                    )
                {
                    _registroHuellas[indice] = registroHuella;
                    indice += 1;
                }
            }
            catch (Exception ex)
            {
                RadMessageBox.Show("Se ha generado un error no manejado por la aplicación.",
                                    "FENTARIA", MessageBoxButtons.OK,
                                    RadMessageIcon.Error);

                Log.Fatal("Se ha generado un error generando colección de marcajes.", ex);
                Dispose();
            }
        }

        private void CargarUltimosMarcajes(int IdPersonal)
        {
            try
            {
                if (Util.Tipo == "NORMAL")
                {
                    Accesos = new ControlAcceso(CnCadenaConexion);
                }
                else
                {
                    Accesos = new ControlAcceso(cnTienda);
                }

                List<DatosUltimosMarcaje> ListaMarcajes = Accesos.ObtenerUltimosAccesos(IdPersonal);

                if (ListaMarcajes.Count > 0)
                {
                    foreach (DatosUltimosMarcaje Marcaje in ListaMarcajes)
                    {
                        grid.Rows.Add(
                           new object[] {
                         Marcaje.Nombre,
                            Marcaje.TipoMarcaje,
                        Marcaje.Fecha});
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Fatal("Se ha generado un error mostrando información de ultimos marcajes.", ex);
            }
        }

        private void TimerEventProcessor(object myObject, EventArgs myEventArgs)
        {
            lblFecha.Text = DateTime.Now.ToLongDateString().ToUpper(CultureInfo.InvariantCulture);	//Muestra la fecha actual
            txtHora.Text = DateTime.Now.ToString("hh:mm:ss tt");
            Reloj.Stop();

            Contador++;
            Reloj.Enabled = true;                       // Se reactiva el temporizador

            if ((picHuella.Visible == true) && (picCheck1.Visible == false))
            {
                picHuella.Image = null;
            }
        }

        private void AsignarEventos()
        {
            FutronicSdkBase operationIdentification = new FutronicIdentification();
            // A finished operation is released before the next one starts.
            RemoverEventos();
            _mOperacionMarcaje = null;
            _mOperacionMarcaje = operationIdentification;
            _mOperacionMarcaje.FakeDetection = Fentaria.Identity.Properties.Settings.Default.HabilitarFake;

            _mOperacionMarcaje.FFDControl = true;

            _mOperacionMarcaje.FARN = Fentaria.Identity.Properties.Settings.Default.TasaFARN;
            _mOperacionMarcaje.Version = VersionCompatible.ftr_version_compatible;

            _mOperacionMarcaje.OnPutOn += OnPutOn;
            _mOperacionMarcaje.OnTakeOff += OnTakeOff;
            _mOperacionMarcaje.UpdateScreenImage += UpdateScreenImage;
            ((FutronicIdentification)_mOperacionMarcaje).OnGetBaseTemplateComplete += OnGetBaseTemplateComplete;

            ((FutronicIdentification)_mOperacionMarcaje).GetBaseTemplate();
            txtNumeroCarnet.Focus();
        }

        private void RemoverEventos()
        {
            if (_mOperacionMarcaje == null)
                return;
            _mOperacionMarcaje.OnPutOn -= OnPutOn;
            _mOperacionMarcaje.OnTakeOff -= OnTakeOff;
            _mOperacionMarcaje.UpdateScreenImage -= UpdateScreenImage;

            ((FutronicIdentification)_mOperacionMarcaje).OnGetBaseTemplateComplete -= OnGetBaseTemplateComplete;

            _mOperacionMarcaje.Dispose();
            _mOperacionMarcaje = null;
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
            // Procesamos la imagen de la huella.

            if (m_bExit)
            {
                return;
            }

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

        /// <summary>
        /// Shows the status of the operation.
        /// </summary>
        private void SetStatusText(string text)
        {
            if (m_bExit)
            {
                return;
            }

            if (txtMessage.InvokeRequired)
            {
                SetTextCallback setTextCd = SetStatusText;
                Invoke(setTextCd, new object[] { text });
            }
            else
            {
                txtMessage.Text = text;
                Update();
                errorProvider.Clear();

                if (txtMessage.Text.Contains("is not connected"))
                {
                    errorProvider.BlinkStyle = ErrorBlinkStyle.AlwaysBlink;
                    errorProvider.SetError(picEstatus, "Verifique la conectividad con el dispositivo capta huellas.");
                    txtMessage.Text =
                        "No es posible verificar la conectividad con el dispositivo. Conecte el dispositivo y reinicie la aplicación.";
                    picEstatus.Image = Properties.Resources.USB_DISCONNECT;
                }
                else
                {
                    picEstatus.Image = Properties.Resources.USB_CONNECT;
                }
            }
        }

        private void OnGetBaseTemplateComplete(bool bSuccess, int nRetCode)
        {
            try
            {
                if (bSuccess == false)
                {
                    if (nRetCode == FutronicSdkBase.RETCODE_DEVICE_NOT_CONNECTED)
                    {
                        SetStatusText("is not connected");
                        return;
                    }

                    var ventana = new WaitingForm("No es posible leer su huella dactilar. Por favor intente nuevamente.",
                                                  EnumTipoMensaje.Info);
                    ventana.ShowDialog(this);
                    ventana.Dispose();

                    AsignarEventos();

                    return;
                }

                if (ListaPatronesPersonal == null)
                {
                    picCheck1.Visible = true;

                    var ventana = new WaitingForm("No existen patrones dactilares con la cual comparar.",
                                                   EnumTipoMensaje.Info);
                    ventana.ShowDialog(this);
                    ventana.Dispose();

                    txtNumeroCarnet.Focus();

                    picHuella.Image = null;

                    AsignarEventos();

                    return;
                }

                picCheck1.Visible = true;
                SetStatusText("Iniciando identificación.");
                txtMessage.Refresh();

                var index = _registroHuellas.Length;

                if (((FutronicIdentification)_mOperacionMarcaje).Identification(_registroHuellas, ref index) ==
                    FutronicSdkBase.RETCODE_OK)
                {
                    if (index != -1)
                    {
                        SetStatusText(string.Empty);
                        txtMessage.Refresh();
                        MostrarDatosPersonal(ListaPatronesPersonal[index].Nacionalidad, ListaPatronesPersonal[index].Cedula, ListaPatronesPersonal[index].Nombres,
                                             ListaPatronesPersonal[index].Apellidos, ListaPatronesPersonal[index].Fotografia, true);
                        if (ProcesarMarcaje(index, true))
                        {
                            Thread.Sleep(Fentaria.Identity.Properties.Settings.Default.DuracionMensajes * 1000);
                        }
                    }
                    else
                    {
                        var ventana = new WaitingForm(
                            "Persona no encontrada.",
                            EnumTipoMensaje.Info);
                        ventana.ShowDialog(this);
                        ventana.Dispose();
                    }

                    txtMessage.Text = string.Empty;
                    txtMessage.Refresh();
                    InicializarControles();

                    AsignarEventos();
                }
                else
                {
                    RemoverEventos();

                    var ventana =
                        new WaitingForm(
                            "Por favor intente nuevamente. Proceso de identificacion dactilar fallido.",
                            EnumTipoMensaje.Info);
                    ventana.ShowDialog(this);
                    ventana.Dispose();

                    txtNumeroCarnet.Focus();
                    InicializarControles();
                    AsignarEventos();
                }
            }
            catch (Exception ex)
            {
                RemoverEventos();
                RadMessageBox.Show("Se ha generado un error no manejado por la aplicación.",
                                   "FENTARIA", MessageBoxButtons.OK,
                                   RadMessageIcon.Error);

                Log.Fatal("Se ha generado un error obteniendo información de la huella dactilar.", ex);
                Dispose();
            }
        }

        private bool ProcesarMarcaje(int index, bool IdentificacionDactilar)
        {
            var habilitarCarnetInter = false;
            var tipoMarcaje = EnumTipoMarcaje.ENTRADA;

            if (Util.Tipo == "NORMAL")
            {
                Accesos = new ControlAcceso(CnCadenaConexion);
            }
            else
            {
                Accesos = new ControlAcceso(cnTienda);
            }

            try
            {
                UltimoMarcaje = Accesos.ObtenerUltimoMarcaje();
            }
            catch (Exception ex)
            {
                Log.Fatal("Se ha generado un error obteniendo el ultimo marcaje.", ex);
                RadMessageBox.Show("Se ha generado un error no manejado por la aplicación.",
                                   "FENTARIA", MessageBoxButtons.OK,
                                   RadMessageIcon.Error);
                return false;
            }
            try
            {
                var cantMarcajes = 0;

                if (DateTime.Now <= UltimoMarcaje)
                {
                    Log.InfoFormat("Se ha detectado un cambio en la hora del sistema Hora del Sistema: {0} Hora ultimo marcaje {1}", DateTime.Now, UltimoMarcaje);
                    var ventana = new WaitingForm(
                        "Se ha detectado un intento de fraude en el Sistema. Verifique la hora de su equipo!!",
                        EnumTipoMensaje.Info);
                    ventana.ShowDialog(this);
                    Thread.Sleep(Fentaria.Identity.Properties.Settings.Default.DuracionMensajes * 1000);
                    ventana.Dispose();
                    txtNumeroCarnet.Focus();
                    InicializarControles();
                    return false;
                }

                txtHoraMarcaje.Text = txtHora.Text;
                txtHoraMarcaje.Refresh();

                var accesos = new ControlAcceso(null);

                var datosControl = new DatosControlAcceso();
                if (Util.Tipo == "NORMAL")
                {

                    accesos = new ControlAcceso(CnCadenaConexion);

                    datosControl.IdPersonal = IdentificacionDactilar
                                                  ? ListaPatronesPersonal[index].IdPersonal
                                                  : ListaCarnetEmpleados[index].IdPersonal;

                    datosControl.IdPatronMarcaje = IdentificacionDactilar
                                                       ? ListaPatronesPersonal[index].IdPatron
                                                       : 0;
                }
                else
                {
                    accesos = new ControlAcceso(cnTienda);

                    datosControl.Cedula = IdentificacionDactilar
                                              ? ListaPatronesPersonal[index].Cedula
                                              : ListaCarnetEmpleados[index].Cedula;
                    datosControl.IdPatronMarcaje = 0;
                }
                if (!IdentificacionDactilar && txtNumeroCarnet.Text.Length > 0)
                {
                    habilitarCarnetInter = ListaCarnetEmpleados[index].MarcajeInterdiario;
                }

                datosControl.IdZonaHoraria = TimeZoneInfo.Local.Id;
                datosControl.UsoCarnet = !IdentificacionDactilar;
                datosControl.Fecha = DateTime.Now;
                datosControl.FotografiaMarcaje = null;

                cantMarcajes = Personal.CantMarcajeDiariaxTrabajador(datosControl.Cedula, datosControl.IdPersonal);
                if (cantMarcajes >= Util.CantMaxMarcajeDiaria)
                {
                    CargarUltimosMarcajes(datosControl.IdPersonal == 0 ? Convert.ToInt32(datosControl.Cedula) : datosControl.IdPersonal);
                    var ventana = new WaitingForm(
                        "Posee " + cantMarcajes + " marcajes está sobrepasando la cantidad de marcaje diaria permitida.",
                        EnumTipoMensaje.Info);
                    ventana.ShowDialog(this);
                    if (grid.Rows.Count > 0)
                    {
                        grid.Rows.Clear();
                    }
                    ventana.Dispose();
                    txtNumeroCarnet.Focus();
                    InicializarControles();
                    return false;
                }

                var ultimoAcceso = accesos.ObtenerAccesoPorFecha(datosControl);
                if (ultimoAcceso != null)
                {
                    datosControl.HoraEntrada = ultimoAcceso.HoraEntrada;
                    datosControl.IdPatronEntrada = ultimoAcceso.IdPatronEntrada;
                    datosControl.FotografiaEntrada = ultimoAcceso.FotografiaEntrada;

                    if (ultimoAcceso.HoraEntrada != null)
                    {
                        if (grid.Rows.Count > 0)
                        {
                            grid.Rows.Clear();
                        }

                        CargarUltimosMarcajes(datosControl.IdPersonal == 0 ? Convert.ToInt32(datosControl.Cedula) : datosControl.IdPersonal);

                        if (VerificarUmbralMarcaje(ultimoAcceso.HoraSalida, (DateTime)ultimoAcceso.HoraEntrada))
                        {
                            return true;
                        }

                        accesos.Guardar(datosControl, ref tipoMarcaje, habilitarCarnetInter || rdForzarMarcajeSalida.Checked);
                    }

                    else
                    {
                        if (grid.Rows.Count > 0)
                        {
                            grid.Rows.Clear();
                        }

                        CargarUltimosMarcajes(datosControl.IdPersonal == 0 ? Convert.ToInt32(datosControl.Cedula) : datosControl.IdPersonal);

                        if (VerificarUmbralMarcaje(ultimoAcceso.HoraSalida, ultimoAcceso.HoraEntrada.GetValueOrDefault()))
                        {
                            return true;
                        }

                        accesos.Guardar(datosControl, ref tipoMarcaje, habilitarCarnetInter || rdForzarMarcajeSalida.Checked);
                    }
                }
                else
                {
                    accesos.Guardar(datosControl, ref tipoMarcaje, habilitarCarnetInter || rdForzarMarcajeSalida.Checked);
                }

                lblTipoMarcaje.Text = tipoMarcaje.ToString().ToUpperInvariant();
                if (tipoMarcaje == EnumTipoMarcaje.ENTRADA)
                {
                    lblTipoMarcaje.ForeColor = Color.Lime;
                }
                else
                {
                    lblTipoMarcaje.ForeColor = Color.Red;
                }
                lblTipoMarcaje.Refresh();

                if (datosControl.Cedula == "0")
                {
                    MessageBox.Show(datosControl.Cedula);
                    return true;
                }

                if (grid.Rows.Count > 0)
                {
                    grid.Rows.Clear();
                }

                Thread.Sleep(500);

                CargarUltimosMarcajes(datosControl.IdPersonal == 0 ? Convert.ToInt32(datosControl.Cedula) : datosControl.IdPersonal);

                Thread.Sleep(500);
                return true;
            }
            catch (Exception ex)
            {
                if (grid.Rows.Count > 0)
                {
                    grid.Rows.Clear();
                }
                RemoverEventos();
                RadMessageBox.Show("Se ha generado un error no manejado por la aplicación.",
                                   "FENTARIA", MessageBoxButtons.OK,
                                   RadMessageIcon.Error);

                Log.Fatal("Se ha generado un error procesando marcaje de la huella dactilar.", ex);
                Dispose();
                return false;
            }
        }

        private bool VerificarUmbralMarcaje(DateTime? Salida, DateTime Entrada)
        {
            bool coincide = false;

            if (Properties.Settings.Default.UmbralMarcaje != 0)
            {
                var fechaActualSistema = DateTime.Now;
                var fechaUltimoMarcaje = !Salida.HasValue ? Entrada : Salida.Value;

                double diferenciaMilisegundos = fechaActualSistema.Subtract(fechaUltimoMarcaje).TotalMilliseconds;
                double configuracionMilisegundos = Properties.Settings.Default.UmbralMarcaje * 60000;

                if (diferenciaMilisegundos <= configuracionMilisegundos)
                {
                    if (grid.Rows.Count > 0)
                    {
                        grid.Rows.Clear();
                    }

                    var ventana = new WaitingForm(string.Format("Su huella ya fue registrada, debe esperar {0} minuto(s) para poder registrarse nuevamente.", Fentaria.Identity.Properties.Settings.Default.UmbralMarcaje), EnumTipoMensaje.Error);
                    ventana.ShowDialog(this);
                    ventana.Dispose();
                    InicializarControles();
                    coincide = true;
                }
            }

            return coincide;
        }

        private void InicializarControles()
        {
            if (grid.Rows.Count > 0)
            {
                grid.Rows.Clear();
            }
            txtIdentificacion.Text = string.Empty;
            txtNombres.Text = string.Empty;
            txtHoraMarcaje.Text = string.Empty;
            picCheck1.Visible = false;
            picHuella.Image = null;
            picFoto.Image = null;
            lblTipoMarcaje.Text = string.Empty;
            lblTipoMarcaje.Refresh();
            txtNumeroCarnet.Text = string.Empty;
        }
        private void MostrarDatosPersonal(EnumNacionalidad Nacionalidad, string Cedula, string Nombres, string Apellidos, byte[] Fotografia, bool IdentificacionDactilar)
        {
            try
            {
                txtIdentificacion.ForeColor = Color.White;

                txtIdentificacion.Text = Cedula;
                txtIdentificacion.Refresh();
                txtNombres.Text = string.Format("{0} {1}", Nombres.ToUpper(), Apellidos.ToUpper());
                txtNombres.Refresh();
                picFoto.Image = Fotografia == null ? Util.ResizeImage(Properties.Resources.Silueta, new Size(153, 152)) : ImageHelper.GetImageFromData(Fotografia, 153, 152);
                picFoto.Refresh();
                if (IdentificacionDactilar)
                {
                    return;
                }

                picHuella.Image = Properties.Resources.CODE_BAR;
                picHuella.Refresh();

                if (grid.Rows.Count > 0)
                {
                    grid.Rows.Clear();
                }
            }
            catch (Exception ex)
            {
                RadMessageBox.Show("Se ha generado un error no manejado por la aplicación.",
                                   "FENTARIA", MessageBoxButtons.OK,
                                   RadMessageIcon.Error);

                Log.Fatal("Se ha generado un error mostrando información del personal.", ex);
                RemoverEventos();
                Dispose();
            }
        }

        private void btnAdministracion_Click(object sender, EventArgs e)
        {
            try
            {
                var resourceLocation = Path.GetDirectoryName(Environment.GetCommandLineArgs()[0]) + "\\Cont.txt";

                RemoverEventos();
                Hide();

                if (File.Exists(resourceLocation))
                {
                    var principal = new frmPrincipal { userInfo = null };
                    var login = new frmLogin();

                    var seguridad = new Seguridad(CnCadenaConexion);

                    if (seguridad.Listar() == null || seguridad.Listar().Count == 0)
                    {
                        var ventana = new frmSeguridad(principal, 1);
                        ventana.ShowDialog();
                        ventana.Dispose();
                        Show();
                    }
                    else
                    {
                        login.ShowDialog();
                        if (!login.CrediencialesCorrectas)
                        {
                            login.Dispose();
                            Show();
                        }
                        else
                        {
                            principal.userInfo = login.userInfo;
                            login.Dispose();
                            principal.ShowDialog();
                            Show();
                        }
                    }
                    principal.Dispose();
                }
                else
                {
                    var ventana = new frmSeguridadPrincipal();
                    ventana.ShowDialog();
                    ventana.Dispose();
                    Show();
                }

                AsignarEventos();
                CargarColeccionesPersonal();
            }
            catch (Exception ex)
            {
                RadMessageBox.Show("Se ha generado un error no manejado por la aplicación.",
                                   "FENTARIA", MessageBoxButtons.OK,
                                   RadMessageIcon.Error);
                Log.Fatal("Se ha generado un error intentando cargar la pantalla principal.", ex);
                RemoverEventos();
                Dispose();
            }
        }

        private void txtNumeroCarnet_KeyDown(object sender, KeyEventArgs e)
        {
            string NumeroCarnet = txtNumeroCarnet.Text;

            if (e.KeyCode == Keys.Return)
            {
                if (NumeroCarnet.Length > 0 && !IsNumeric(NumeroCarnet.Substring(0, 1)))
                {
                    NumeroCarnet = NumeroCarnet.Substring(1, NumeroCarnet.Length - 1);
                }

                txtNumeroCarnet.Text = NumeroCarnet;

                if (ListaCarnetEmpleados == null)
                {
                    txtNumeroCarnet.Text = NumeroCarnet;
                    RadMessageBox.Show("No existen número de carnet con el cual comparar.",
                                       "FENTARIA", MessageBoxButtons.OK,
                                       RadMessageIcon.Info);
                    txtNumeroCarnet.Text = "";
                    picHuella.Image = null;
                    return;
                }
                var index = -1;
                for (var i = 0; i < ListaCarnetEmpleados.Count; i++)
                {
                    if (ListaCarnetEmpleados[i].NumeroCarnet == txtNumeroCarnet.Text)
                    {
                        index = i;
                    }
                }

                if (index == -1)
                {
                    txtMessage.Text = "Información de carnet no encontrada";
                    Thread.Sleep(Fentaria.Identity.Properties.Settings.Default.DuracionMensajes * 1000);
                    InicializarControles();
                    txtNumeroCarnet.Text = "";
                    txtNumeroCarnet.Focus();
                    return;
                }
                MostrarDatosPersonal(ListaCarnetEmpleados[index].Nacionalidad, ListaCarnetEmpleados[index].Cedula, ListaCarnetEmpleados[index].Nombres, ListaCarnetEmpleados[index].Apellidos,
                                     ListaCarnetEmpleados[index].Fotografia, false);
                if (ProcesarMarcaje(index, false))
                {
                    Thread.Sleep(Fentaria.Identity.Properties.Settings.Default.DuracionMensajes * 1000);
                }

                InicializarControles();
                txtNumeroCarnet.Focus();
            }
        }

        private void txtNumeroCarnet_TextChanged(object sender, EventArgs e)
        {
            HideCaret(txtNumeroCarnet.Handle);
        }

        private void frmMarcaje_Activated(object sender, EventArgs e)
        {
            HideCaret(txtNumeroCarnet.Handle);
        }
        protected void txtNumeroCarnet_GotFocus(object sender, EventArgs e)
        {
            HideCaret(txtNumeroCarnet.Handle);
        }
        #endregion events

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            m_bExit = true;
            RemoverEventos();
            _mOperacionMarcaje = null;
            base.OnFormClosing(e);
        }

        private void grid_CellValueChanged(object sender, GridViewCellEventArgs e)
        {

        }

        private void rdForzarMarcajeSalida_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (rdForzarMarcajeSalida.Checked)
            {
                var ventana = new WaitingForm("El siguiente marcaje será obligatoriamente de SALIDA!!", EnumTipoMensaje.Info);
                ventana.ShowDialog(this);
                ventana.Dispose();
                txtIdentificacion.Text = "El siguiente marcaje será registrado como SALIDA";
                txtIdentificacion.ForeColor = Color.Red;
            }
            else
            {
                txtIdentificacion.Text = string.Empty;
                txtIdentificacion.ForeColor = Color.White;
            }
        }

        private void frmMarcaje_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
            Dispose();
        }
        private string cnTienda = "";

        public static bool IsNumeric(string stringToTest)
        {
            int result;
            return int.TryParse(stringToTest, out result);
        }
    }
}
