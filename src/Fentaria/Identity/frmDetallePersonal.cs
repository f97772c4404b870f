/*
 * Shows an employee record for entry or editing and saves it through the business layer. The
 * constructor reads the BD_MARCAJE connection string and fills the position list. The Load handler
 * resets every control and, when _datopersonal is already set, copies that record into them. The
 * save handler checks the fields one by one, checks that the user name is unique for new records,
 * copies the controls back into _datopersonal, and attaches the photo bytes. It then checks the
 * badge number and calls Personal.Guardar, closing the window only when that call reports success.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Configuration;
using System.Collections.Generic;
using System.Text.RegularExpressions;


using Telerik.WinControls.UI;
using Telerik.WinControls;

using Fentaria.Identity.Business;
using Fentaria.Identity.Properties;
using System.Drawing.Drawing2D;

namespace Fentaria.Identity
{
    public partial class frmDetallePersonal : RadForm
    {
        #region Fields (7) 

        /// <summary>
        /// Record being edited; when it is null the form treats the entry as a new employee, and
        /// saving creates the object.
        /// </summary>
        public DatosPersonal _datopersonal;
        public Cargo _cargo;
        public string CnCadenaConexion = string.Empty;
        public List<DatosCargo> _listaCargo;
        /// <summary>
        /// Path of a photo file picked in this session; the empty string means none was picked, and
        /// saving then keeps the stored photo (a new record falls back to the image in picFoto).
        /// </summary>
        public string _imagePath;
        public Personal _personal;
        /// <summary>
        /// Only created when saving a new record that has application access, to check the user
        /// name.
        /// </summary>
        public Seguridad _seguridad;
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #endregion Fields 

        #region Constructors (1) 
        public frmDetallePersonal()
        {
            // Must run first, because the steps below use rdCargo and the other designer controls.
            InitializeComponent();
            //cargar cadena de conexion
            CnCadenaConexion = ConfigurationManager.ConnectionStrings["BD_MARCAJE"].ToString();

            //cargar cargo
            _cargo = new Cargo(CnCadenaConexion);
            _listaCargo = _cargo.Listar();

            rdCargo.DataSource = _listaCargo;
            // Extra entry with value 0 meaning no position; loading selects 0 when the record has
            // no Cargo, and saving maps 0 back to a null Cargo.
            rdCargo.Items.Add(new RadListDataItem { Text = "SIN DEFINIR", Value = 0 }); //agregar un item 
            // IdCargo is the value member so that SelectedValue can be set from
            // _datopersonal.Cargo.IdCargo when loading.
            rdCargo.ValueMember = "IdCargo";
            rdCargo.DisplayMember = "Descripcion";

            //Poner foco
            txtNombres.Focus();

        }
        #endregion Constructors 

        #region Methods (6) 

        // Private Methods (6) 

        private void frmDetallePersonal_Load(object sender, EventArgs e)
        {
            // Defaults are set first and then overwritten from the record, so a new entry starts
            // with today's dates, Activo checked and the credentials panel disabled; any exception
            // is shown to the user, logged as fatal and closes the form.
            try
            {
                //inicializar
                rdFechaNacimiento.Value = DateTime.Now;
                rdFechaIngreso.Value = DateTime.Now;
                txtNombres.Text = String.Empty;
                txtApellidos.Text = String.Empty;
                txtCedula.Text = String.Empty;
                txtDireccion.Text = String.Empty;
                txtTelefono.Text = String.Empty;
                txtCelular.Text = String.Empty;
                _imagePath = String.Empty;
                rdActivo.Checked = true;
                rdTieneAccesoAplicacion.Checked = false;
                rdCredenciales.Enabled = false;
                rdMarcajeInterdiario.Checked = false;


                if (_datopersonal != null)
                {
                    txtNombres.Text = _datopersonal.Nombres;
                    txtApellidos.Text = _datopersonal.Apellidos;
                    txtCedula.Text = _datopersonal.Cedula;
                    txtTelefono.Text = _datopersonal.Telefono;
                    txtCelular.Text = _datopersonal.Celular;
                    txtDireccion.Text = _datopersonal.Direccion;
                    rdCargo.SelectedValue = _datopersonal.Cargo != null ? _datopersonal.Cargo.IdCargo : 0;

                    // Missing dates fall back to today, so saving unchanged would store today's
                    // date for them.
                    rdFechaNacimiento.Value = _datopersonal.FechaNacimiento.HasValue ? _datopersonal.FechaNacimiento.Value : DateTime.Now;
                    rdFechaIngreso.Value = _datopersonal.FechaIngreso.HasValue ? _datopersonal.FechaIngreso.Value : DateTime.Now;

                    rdUtilizaCarnet.Checked = _datopersonal.UsaCarnet;
                    rdActivo.Checked = _datopersonal.Activo;

                    // A record with no photo shows the bundled silhouette; both branches scale to
                    // 153x152 so the preview is always that size.
                    picFoto.Image = _datopersonal.Fotografia == null ? (Util.ResizeImage(Resources.Silueta, new Size(153, 152))) : ImageHelper.GetImageFromData(_datopersonal.Fotografia, 153, 152);

                    // Changing Checked here can raise the toggle handler, which decides whether
                    // the credentials panel is enabled for this record.
                    rdTieneAccesoAplicacion.Checked = _datopersonal.UsuarioAplicacion;
                    txtUserName.Text = _datopersonal.SeguridadInfo == null ? string.Empty : _datopersonal.SeguridadInfo.UserName;
                    txtPassword.Text = _datopersonal.SeguridadInfo == null ? string.Empty : _datopersonal.SeguridadInfo.Password;
                    rdMarcajeInterdiario.Checked = _datopersonal.MarcajeInterdiario;
                    
                    // ocultar panel den crendiales enecaso de que el usuario ya tenga asignadas 
                    if (_datopersonal.SeguridadInfo != null && _datopersonal.SeguridadInfo.UserName.Length > 0 && _datopersonal.SeguridadInfo.Password.Length > 0)
                    {
                        // Complete credentials, meaning both user name and password are non-empty,
                        // cannot be edited from this form.
                        rdCredenciales.Enabled = false;
                    }                                     
                }

                //setear el foco al payer campo
                txtNombres.Focus();
            }
            catch (Exception ex)
            {
                RadMessageBox.Show("Se ha generado un error no manejado por la aplicación.", "FENTARIA", MessageBoxButtons.OK, RadMessageIcon.Error);
                Log.Fatal("Se ha generado un error mostrando el detalle del personal.", ex);
                this.Dispose();
            }
        }

        private void rdBrowse_ValueChanged(object sender, EventArgs e)
        {
            // Only the path is kept here; saving reads the file's original bytes, while the
            // preview gets a 153x152 resized copy centred in the box.
            _imagePath = rdBrowse.Value;
            if (_imagePath != null)
            {

                using (var original = new Bitmap(_imagePath))
                    picFoto.Image = Util.ResizeImage(original, new Size(153, 152));
                picFoto.SizeMode = PictureBoxSizeMode.CenterImage;
            }
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }

        private void rdTieneAccesoAplicacion_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {

            // For a new record the panel keeps the state Load gave it.
            if (_datopersonal == null)
                return; //si es un nuevo registro retornar y salir 

            //si no tiene seguridad asignada 
            if (_datopersonal.SeguridadInfo == null)
            {
                rdCredenciales.Enabled = rdTieneAccesoAplicacion.Checked;
                if (rdCredenciales.Enabled)
                    txtUserName.Focus();
            }
            else
            {
                //si tiene usuario y cluvabe 
                if (_datopersonal.SeguridadInfo.UserName.Length > 0 && _datopersonal.SeguridadInfo.Password.Length > 0)
                {
                    // Existing user name and password lock the panel regardless of the checkbox.
                    rdCredenciales.Enabled = false;
                }
                else //no tiene usuario y clave
                {
                    // Record has security info but incomplete credentials, so the panel follows
                    // the checkbox.
                    rdCredenciales.Enabled = rdTieneAccesoAplicacion.Checked;
                    if (rdCredenciales.Enabled)
                        txtUserName.Focus();
                }
            }
        }


        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, marking only that control
        /// with a blinking icon. A new record always gets a DatosSeguridad built from the
        /// credential boxes, even when access is unchecked, while an existing one keeps its
        /// security info unchanged unless its credentials are incomplete.
        /// </summary>
        private void rdPersonalGuardar_Click(object sender, EventArgs e)
        {
            // Whole-string match of 1 to 15 digits: "61234567" passes, while "6123-4567" and an
            // empty box fail, so the mobile number is required. The phone field is not checked.
            var numeros = @"^[0-9]{1,15}$";

            errorProvider.Clear();
            errorProvider.BlinkStyle = ErrorBlinkStyle.AlwaysBlink;
            if (txtNombres.Text.Length == 0)
            {
                errorProvider.SetError(txtNombres, "Campo no puede estar vacio");
                return;
            }

            if (txtApellidos.Text.Length == 0)
            {
                errorProvider.SetError(txtApellidos, "Campo no puede estar vacio");
                return;
            }

            if (txtCedula.Text.Length == 0)
            {
                errorProvider.SetError(txtCedula, "Campo no puede estar vacio o el formato es incorrecto.");
                return;
            }

            if (rdCargo.SelectedItem == null)
            {
                errorProvider.SetError(rdCargo, "Especifique el cargo del trabajador");
                return;
            }
            if (txtDireccion.Text.Length == 0)
            {
                errorProvider.SetError(txtDireccion, "Campo no puede estar vacio");
                return;
            }
            if (!Regex.Match(txtCelular.Text, numeros).Success)
            {
                errorProvider.SetError(txtCelular, "Campo no puede estar vacio o el formato es incorrecto.");
                return;
            }


            // Trim makes a value of only spaces count as empty; credentials are required only when
            // access is checked.
            if (rdTieneAccesoAplicacion.Checked && txtUserName.Text.Trim().Length == 0)
            {
                errorProvider.SetError(txtUserName, "Campo no puede estar vacio.");
                return;
            }

            if (rdTieneAccesoAplicacion.Checked && txtPassword.Text.Trim().Length == 0)
            {
                errorProvider.SetError(txtPassword, "Campo no puede estar vacio.");
                return;
            }

            if (_datopersonal == null && rdTieneAccesoAplicacion.Checked)
            {
                //Verificar que el nombre de usuario no exista. 
                _seguridad = new Seguridad(CnCadenaConexion);
                // Compared in upper case, matching how the user name is stored below; existing
                // records skip this check.
                if (_seguridad.BuscarPorUserName(txtUserName.Text.ToUpperInvariant()))
                {
                    errorProvider.SetError(txtUserName, "Nombre de usuario ya se encuentra en uso. Por favor verifique...");
                    return;
                }
            }


            //si la instancia es nula creo el objeto
            if (_datopersonal == null)
                _datopersonal = new DatosPersonal();

            // Names and address are stored upper-cased, while the ID number is kept as typed and
            // reused as the badge number.
            _datopersonal.Nombres = txtNombres.Text.ToUpper();
            _datopersonal.Apellidos = txtApellidos.Text.ToUpper();
            _datopersonal.Cedula = txtCedula.Text;
            _datopersonal.Telefono = txtTelefono.Text;
            _datopersonal.Celular = txtCelular.Text;
            _datopersonal.Direccion = txtDireccion.Text.ToUpper();
            // Value 0 is the "SIN DEFINIR" entry; any other value stores the DatosCargo object
            // bound to the selected item.
            _datopersonal.Cargo = ((int)rdCargo.SelectedValue) == 0 ? null :(DatosCargo) rdCargo.SelectedItem.DataBoundItem;
            _datopersonal.FechaNacimiento = rdFechaNacimiento.Value;
            _datopersonal.FechaIngreso = rdFechaIngreso.Value;
            _datopersonal.UsaCarnet = rdUtilizaCarnet.Checked;
            _datopersonal.NumeroCarnet = txtCedula.Text;
            _datopersonal.Activo = rdActivo.Checked;
            // Nationality is always set to Panameña, whatever the record held before.
            _datopersonal.Nacionalidad = EnumNacionalidad.Panameña;
            _datopersonal.UsuarioAplicacion = rdTieneAccesoAplicacion.Checked;
            _datopersonal.MarcajeInterdiario = rdMarcajeInterdiario.Checked;

            //si tiene asignada seguridad completa no se modifica
            if (_datopersonal.SeguridadInfo == null)
            {
                //Instanciar los datos de seguridad en caso de que los tenga
                _datopersonal.SeguridadInfo = new DatosSeguridad()
                {
                    UserName = txtUserName.Text.ToUpperInvariant(),
                    Password = txtPassword.Text,
                };
            }
            else if (_datopersonal.SeguridadInfo.UserName.Length == 0 || _datopersonal.SeguridadInfo.Password.Length == 0)
            {
                // Incomplete credentials are editable (see the toggle handler), so the typed ones are kept.
                _datopersonal.SeguridadInfo.UserName = txtUserName.Text.ToUpperInvariant();
                _datopersonal.SeguridadInfo.Password = txtPassword.Text;
            }
            

            // A newly picked file is stored byte for byte as read from disk, not as the resized
            // preview.
            if (_imagePath != String.Empty)
            {
                //se carga la foto atravez del path
                byte[] photo;
                using (var fs = new FileStream(_imagePath, FileMode.Open, FileAccess.Read))
                {
                    var length = fs.Length;


                    photo = new byte[length];
                    // The array is sized to the file length and filled from a single Read call.
                    fs.Read(photo, 0, Convert.ToInt32(length));
                }

                //buscar arreglo de la imagen 
                _datopersonal.Fotografia = photo;
            }
            else if (_datopersonal.IdPersonal == 0)
            {
                // For a new record with no file picked, Load never set an image, so this is null
                // and no photo is stored. When editing, the stored photo is kept as it is, since
                // the image on screen is only its 153x152 preview (or the silhouette).
                if (picFoto.Image != null)
                {
                    var bmp = new Bitmap(picFoto.Image);
                    var imgConverter = new ImageConverter();

                    _datopersonal.Fotografia = (byte[])imgConverter.ConvertTo(bmp, typeof(byte[]));

                }
                else
                {
                    _datopersonal.Fotografia = null;
                }
            }

            _personal = new Personal(CnCadenaConexion);

            // Runs after the record is filled because the whole record is passed; the error goes
            // on the ID field since the badge number is copied from it.
            if (rdUtilizaCarnet.Checked && !_personal.VerificarNumeroCarnet(_datopersonal))
            {
                errorProvider.SetError(txtCedula, "Número de Carnet ya existe. Por favor verifique su número de identificación.");
                return;
            }

            // The form closes only on success; on failure it stays open with the entries intact.
            if (_personal.Guardar(_datopersonal))
            {
                this.Dispose();
            }
            else
            {
                // Gives the message box the same theme as the form.
                RadMessageBox.SetThemeName(ThemeName);
                RadMessageBox.Show("No es posible almacenar la informacion del Personal por favor verifique su datos", "FENTARIA", MessageBoxButtons.OK);

            }
        }

        private void rdPersonalSalir_Click(object sender, EventArgs e)
        {
             // Closes without saving.
             this.Dispose();
        }

        #endregion Methods 



    }
}
