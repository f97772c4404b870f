/*
 * Maintains report definitions: a module, display and file names, a stored-procedure call, a
 * values string derived from it, and a FastReport layout kept as text. Searching loads a saved
 * definition from ConsultaFacade into the fields. The function and parameter dialogs fill the
 * procedure and values boxes. The design button runs the values string against the database, binds
 * the rows as "ds1" and opens the FastReport designer. Saving sends every field to MaestroFacade.
 * Layout XML is held with each double quote swapped for '$' and swapped back before loading, and
 * _id ties the fields to a stored record, 0 meaning none yet.
 */
using System;
using System.Data;
using System.Configuration;
using System.Windows.Forms;
using System.Data.SqlClient;
using Fentaria.Identity;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CapaServicio.Abstracta;
using CapaServicio.Facade;
using FastReport;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Ve.Fentaria.Util.DTO;

namespace CapaPresentacion.Formularios
{
    public partial class frmReporteador : RadForm
    {
        #region StringConnection
        readonly ConexionReporte _conexionReporte = new ConexionReporte();
        #endregion

        #region Variables de trabajo
        /// <summary>
        /// Assigned inside btnReporte_Click's try block so its catch can dispose a half-built
        /// report.
        /// </summary>
        Report Reporte;
        /// <summary>
        /// Rebuilt from the fields on each save and passed by ref, so the Id the facade writes back
        /// can be read from it.
        /// </summary>
        ReporteDto _reporteDto;
        MaestroFacade _maestroFacade;
        ConsultaFacade _consultaFacade;
        /// <summary>
        /// Id of the report being edited. Limpiar resets it to 0, search and save set it, and
        /// frmReporteParametro receives it as IdReporte.
        /// </summary>
        int _id;
        /// <summary>
        /// Holds the selected catalog Id only while btnBuscar_Click copies the matching record,
        /// then goes back to 0.
        /// </summary>
        int _idBusqueda;
        /// <summary>
        /// Procedure text as it was loaded by search, or empty. btnSql_Click compares against it to
        /// decide whether the values string still matches.
        /// </summary>
        String _temporalFuncion = "";
        String Path = "";
        String NombreReporte = "";
        #endregion

        #region Controles
        /// <summary>
        /// Disposed by the Dispose override when the form is disposed.
        /// </summary>
        private IContainer components;
        private RadCheckBox chkTipoListado;
        private RadCheckBox chkImpresora;
        private RadLabel lblReporte2;
        private RadTextBoxControl txtStringValores;
        private RadLabel lblStringValores;
        private RadCheckBox chkEdicion;
        private RadButton btnSql;
        private RadButton btnParametros;
        private RadTextBoxControl txtRuta;
        private RadLabel lblRuta;
        private RadButton btnCargarArchivo;
        private RadLabel lblXml;
        private RadLabel radLabel2;
        private RadTextBoxControl txtNombre;
        private RadLabel radLabel1;
        private RadTextBoxControl txtNombreFisico;
        private RadTextBoxControl txtSql;
        private RadLabel lblModulo;
        private RadDropDownList cmbModulo;
        private RadLabel lblStringSql;
        private Button btnReporte;
        private RadLabel lblDescripción;
        private RadTextBoxControl txtXml;
        private RadTextBoxControl txtDescripcion;
        private RadButton btnEliminarXml;
        private RadCheckBox chkEdicionXml;
        private RadMenu menu;
        protected RadMenuItem btnNuevo;
        protected RadMenuItem btnBuscar;
        protected RadMenuItem btnGuardar;
        protected RadMenuItem btnCancelar;
        protected RadMenuItem btnEliminar;
        protected RadMenuItem btnImprimir;
        protected RadMenuItem btnSalir;
        protected ErrorProvider errorProvider;
        #endregion

        #region Inicio
        public frmReporteador()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rethrows any failure, so a facade error here reaches the caller of the Load event
        /// instead of showing a message.
        /// </summary>
        private void frmReporteador_Load(object sender, EventArgs e)
        {
            try
            {
                _consultaFacade = new ConsultaFacade();
                _maestroFacade = new MaestroFacade();

                btnImprimir.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
                btnGuardar.Enabled = false;
                btnEliminar.Enabled = false;

                cmbModulo.DataSource = _consultaFacade.ListarReporteadorModulo();
                cmbModulo.DisplayMember = "NombreDescriptivo";
                cmbModulo.ValueMember = "Id";
                // "<Seleccione>" works as the no-module marker: btnGuardar_Click rejects it and
                // Limpiar puts it back.
                cmbModulo.Text = "<Seleccione>";
            }
            catch (Exception)
            {
                throw;
            }
        }

        #region Eventos
        /// <summary>
        /// Needs the values string, not the procedure text, because it is what gets executed.
        /// Parentheses become spaces, so "EXECUTE sp(1,2)" runs as "EXECUTE sp 1,2 ". Any failure,
        /// including SQL errors or designer errors, disposes the report, shows the data-source
        /// message and focuses txtSql.
        /// </summary>
        private void btnReporte_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtStringValores.Text.Length == 0)
                {
                    errorProvider.SetError(txtStringValores, "Campo no puede estar vacio.");
                    return;
                }

                Reporte = new Report();

                DataSet Ds = new DataSet();
                SqlDataAdapter DaReporte = new SqlDataAdapter();
                ConexionReporte Con = new ConexionReporte();
                // The connection and command are disposed when the block ends. Fill has already
                // copied the rows into Ds by then.
                using (SqlConnection Cn = Con.AbrirConexion())
                using (SqlCommand Cmd = new SqlCommand(txtStringValores.Text.Trim().Replace("(", " ").Replace(")", " "), Cn))
                {
                    Cmd.CommandType = CommandType.Text;

                    DaReporte.SelectCommand = Cmd;
                    DaReporte.Fill(Ds, "ds1");
                }
                // Registers the data under the same name as the filled table, so layouts refer to
                // it as "ds1".
                Reporte.RegisterData(Ds, "ds1");

                // With no stored XML the designer opens an empty report. Loading one also injects
                // the BD_MARCAJE connection string as the "cadenaConexion" parameter.
                if (txtXml.Text.Trim().Length > 0)
                {
                    Reporte.LoadFromString(txtXml.Text.Replace('$', '\"'));
                    Reporte.SetParameterValue("cadenaConexion", ConfigurationManager.ConnectionStrings["BD_MARCAJE"].ToString());
                }
                
                Reporte.Design();
                // The designed layout is read back after Design returns and re-encoded with '$'
                // for storage.
                txtXml.Text = Reporte.SaveToString().Replace('\"', '$');

                // Set only when the layout was saved to or opened from a file. The path is split
                // at its last backslash: "C:\Rep\a.frx" gives the folder "C:\Rep" followed by two
                // backslashes and the name "a.frx".
                if (Reporte.FileName.Length > 0)
                {
                    txtRuta.Text = "";
                    txtRuta.Text = Reporte.FileName.Substring(0, Reporte.FileName.LastIndexOf('\\')) + "\\\\";
                    txtNombreFisico.Text = Reporte.FileName.Substring(Reporte.FileName.LastIndexOf('\\') + 1, Reporte.FileName.Length - Reporte.FileName.LastIndexOf('\\') - 1);
                }

                Reporte.Dispose();
            }
            catch (Exception)
            {
                if (Reporte != null) Reporte.Dispose();
                RadMessageBox.Show("Debe corregir el origen de datos.", "FENTARIA", MessageBoxButtons.OK, RadMessageIcon.Info);
                txtSql.Focus();
            }
        }

        /// <summary>
        /// Reloads the full report list on each search and shows only NombreMostrar in the catalog
        /// grid. The other columns are hidden by name, so they must exist in ReporteDto's binding.
        /// </summary>
        private void btnBuscar_Click(object sender, EventArgs e)
        {
            try
            {
                _consultaFacade = new ConsultaFacade();
                List<ReporteDto> total = _consultaFacade.ListarReporte();

                var catalogo = new frmCatalogo { gridBusqueda = { DataSource = total } };

                catalogo.gridBusqueda.MasterTemplate.Columns["Id"].IsVisible = false;
                catalogo.gridBusqueda.MasterTemplate.Columns["Descripcion"].IsVisible = false;
                catalogo.gridBusqueda.MasterTemplate.Columns["Estatus"].IsVisible = false;
                catalogo.gridBusqueda.MasterTemplate.Columns["Ruta"].IsVisible = false;
                catalogo.gridBusqueda.MasterTemplate.Columns["IdModulo"].IsVisible = false;
                catalogo.gridBusqueda.MasterTemplate.Columns["Xml"].IsVisible = false;
                catalogo.gridBusqueda.MasterTemplate.Columns["StringSql"].IsVisible = false;
                catalogo.gridBusqueda.MasterTemplate.Columns["NombreReporte"].IsVisible = false;
                catalogo.gridBusqueda.MasterTemplate.Columns["NombreMostrar"].IsVisible = true;
                catalogo.gridBusqueda.MasterTemplate.Columns["funcion"].IsVisible = false;
                catalogo.gridBusqueda.MasterTemplate.Columns["ParametroFuncion"].IsVisible = false;
                catalogo.gridBusqueda.MasterTemplate.Columns["ParametroFuncionTipo"].IsVisible = false;
                catalogo.gridBusqueda.MasterTemplate.Columns["StringSqlValores"].IsVisible = false;
                catalogo.gridBusqueda.MasterTemplate.Columns["ImpImpresora"].IsVisible = false;
                catalogo.gridBusqueda.MasterTemplate.Columns["TipoListado"].IsVisible = false;
                catalogo.gridBusqueda.MasterTemplate.Columns["Modulo"].IsVisible = false;

                GridViewTextBoxColumn Nombre = (GridViewTextBoxColumn)catalogo.gridBusqueda.MasterTemplate.Columns["NombreMostrar"];
                Nombre.HeaderText = "Reporte";
                Nombre.AllowFiltering = true;
                Nombre.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
                Nombre.AllowFiltering = true;
                Nombre.Width = 897;
                Nombre.ReadOnly = true;

                catalogo.ShowDialog();

                // Closing the catalog without a choice leaves the current fields untouched.
                if (catalogo.IsSelect == false)
                {
                    catalogo.Dispose();
                    Show();
                    return;
                }

                _idBusqueda = Convert.ToInt32(catalogo.gridBusqueda.CurrentRow.Cells["Id"].Value);

                // Copies every record with the chosen Id into the fields. If several share it, the
                // last one's values remain.
                foreach (var item in total.Where(x => x.Id == _idBusqueda))
                {
                    _id = item.Id;
                    txtXml.Text = item.Xml;
                    txtDescripcion.Text = item.Descripcion;
                    txtNombre.Text = item.NombreMostrar;
                    txtNombreFisico.Text = item.NombreReporte;
                    txtSql.Text = item.StringSql;
                    _temporalFuncion = item.StringSql;
                    txtStringValores.Text = item.StringSqlValores;
                    txtRuta.Text = item.Ruta;
                    cmbModulo.SelectedValue = item.IdModulo;
                    chkImpresora.IsChecked = item.ImpImpresora;
                    chkTipoListado.IsChecked = item.TipoListado;
                    // Iniciar runs after the fields are filled. It enables editing but not the
                    // procedure or values boxes, which stay behind chkEdicion.
                    Iniciar();
                    btnEliminar.Enabled = true;
                    btnImprimir.Enabled = true;
                    btnParametros.Enabled = true;
                    btnSql.Enabled = true;
                    chkEdicion.Enabled = true;
                }

                _idBusqueda = 0;
                catalogo.Dispose();
            }
            catch (Exception)
            {
                RadMessageBox.Show("Hubo un error inesperado.", "FENTARIA", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Cancelar();
        }

        /// <summary>
        /// The procedure text must start with "EXECUTE"; the length check keeps Substring from
        /// throwing on short text. The argument list is handed to frmReporteParametro while this
        /// form is hidden. The values string is rebuilt only when that dialog reports an update
        /// through ActualizoL.
        /// </summary>
        private void btnParametros_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtSql.Text.Length == 0)
                {
                    errorProvider.SetError(txtSql, "Debe insertar el correpondiente procedimiento asociado al reporte.");
                    return;
                }

                if (txtSql.Text.Length < 7 || txtSql.Text.Substring(0, 7).Trim() != "EXECUTE")
                {
                    errorProvider.SetError(txtSql, "Procedimiento no coincide con la respectiva configuración.");
                    return;
                }

                String parametros = PasarParametrosDetalles(txtSql.Text.Trim());
                Visible = false;

                frmReporteParametro frmParametro = new frmReporteParametro
                {
                    Parametros = parametros
                };

                // Tells the parameter dialog whether a values string already exists for this
                // report.
                if (txtStringValores.Text.Length > 0)
                {
                    frmParametro.CambiarFuncion = true;
                }
                else
                {
                    frmParametro.CambiarFuncion = false;
                }

                frmParametro.IdReporte = _id;
                frmParametro.ShowDialog();

                if (frmParametro.ActualizoL)
                {
                    SustituirParametrosxValores();
                }

                Visible = true;
                errorProvider.Clear();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Forces typed characters of the display name to upper case. Pasted text is not affected.
        /// </summary>
        private void txtNombre_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = char.ToUpper(e.KeyChar);
        }

        /// <summary>
        /// The chosen function comes back through Modulo.ValorGenerico after the dialog closes; an
        /// empty value leaves txtSql unchanged.
        /// </summary>
        private void btnSql_Click(object sender, EventArgs e)
        {
            try
            {
                Visible = false;

                var frmFunciones = new frmVariablesFunciones { Origen = "REPORTE" };
                frmFunciones.ShowDialog();

                if (!string.IsNullOrEmpty(Modulo.ValorGenerico))
                {
                    txtSql.Text = Modulo.ValorGenerico;
                    errorProvider.Clear();

                    // A procedure different from the loaded one invalidates the saved values
                    // string, so it is cleared and must be rebuilt through the parameter dialog.
                    if (txtSql.Text.Trim() != _temporalFuncion.Trim())
                    {
                        txtStringValores.Text = "";
                    }
                }

                errorProvider.Clear();
                Visible = true;
            }
            catch (Exception)
            {
                RadMessageBox.Show("Hubo un error inesperado.", "FENTARIA", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
            }
        }

        /// <summary>
        /// Uses IsChecked as it stands when the handler runs. False warns the user, then unlocks
        /// the procedure and values boxes; true locks them again.
        /// </summary>
        private void chkEdicion_Click(object sender, EventArgs e)
        {
            if (!chkEdicion.IsChecked)
            {
                RadMessageBox.Show("Para editar estos datos debe tener conocimientos, sino quedará inutilizado el reporte correspondiente.", "FENTARIA", MessageBoxButtons.OK, RadMessageIcon.Exclamation);

                txtStringValores.Enabled = true;
                txtSql.Enabled = true;
            }
            else
            {
                txtStringValores.Enabled = false;
                txtSql.Enabled = false;
            }
        }

        /// <summary>
        /// Only .frx files are offered. The folder is the full name minus the file name and its
        /// separator, then one backslash: "C:\Rep\a.frx" (12 chars) minus "a.frx" plus 1 (6 chars)
        /// gives "C:\Rep\". Exceptions are swallowed, leaving whatever was set before the throw.
        /// </summary>
        private void btnCargarArchivo_Click(object sender, EventArgs e)
        {
            try
            {
                var M_Ruta = new OpenFileDialog();
                M_Ruta.InitialDirectory = @"c:\";
                M_Ruta.Filter = "Imagen (*.frx)|*.frx";
                M_Ruta.FilterIndex = 4;
                M_Ruta.FileName = "   ";
                M_Ruta.RestoreDirectory = true;
                M_Ruta.ShowDialog();

                if (M_Ruta.FileName.Length > 0)
                {
                    txtRuta.Text = M_Ruta.FileName.Remove(M_Ruta.FileName.Length - (M_Ruta.SafeFileName.Length + 1)) + "\\";
                }

                txtNombreFisico.Text = M_Ruta.SafeFileName;
            }
            catch { }
        }

        /// <summary>
        /// Clearing the XML makes the next design start from a blank report instead of the stored
        /// layout.
        /// </summary>
        private void btnEliminarXml_Click(object sender, EventArgs e)
        {
            txtXml.Text = "";
        }

        /// <summary>
        /// Same pattern as chkEdicion_Click, but for the layout box and read through Checked.
        /// </summary>
        private void chkEdicionXml_Click(object sender, EventArgs e)
        {
            if (!chkEdicionXml.Checked)
            {
                txtXml.Enabled = true;
            }
            else
            {
                txtXml.Enabled = false;
            }
        }

        /// <summary>
        /// Only enables controls and does not clear fields; Cancelar is what resets them, and
        /// Iniciar disables this button while editing.
        /// </summary>
        private void btnNuevo_Click_1(object sender, EventArgs e)
        {
            Iniciar();
            txtNombre.Focus();
        }

        /// <summary>
        /// Name, procedure and module are required, each check stopping at the first empty field.
        /// Estatus is always sent as 1. _id is 0 for a new report; after RegistrarReporte it holds
        /// the Id returned in the DTO, so a later save in the same session sends that Id.
        /// </summary>
        private void btnGuardar_Click_1(object sender, EventArgs e)
        {
            try
            {
                if (txtNombre.Text.Length == 0)
                {
                    errorProvider.SetError(txtNombre, "Campo no puede estar vacio.");
                    return;
                }

                if (txtSql.Text.Length == 0)
                {
                    errorProvider.SetError(txtSql, "Campo no puede estar vacio.");
                    return;
                }

                if (cmbModulo.Text == "<Seleccione>")
                {
                    errorProvider.SetError(cmbModulo, "Campo no puede estar vacio.");
                    return;
                }

                _reporteDto = new ReporteDto();
                _reporteDto.Id = _id;
                _reporteDto.Ruta = txtRuta.Text.Trim();
                _reporteDto.Descripcion = txtDescripcion.Text.Trim();
                _reporteDto.StringSql = txtSql.Text.Trim();
                _reporteDto.StringSqlValores = txtStringValores.Text.Trim();
                _reporteDto.NombreReporte = txtNombreFisico.Text.Trim();
                _reporteDto.NombreMostrar = txtNombre.Text.Trim();
                _reporteDto.Xml = txtXml.Text.Trim();
                _reporteDto.IdModulo = Convert.ToInt32(cmbModulo.SelectedValue);
                _reporteDto.ImpImpresora = chkImpresora.IsChecked;
                _reporteDto.TipoListado = chkTipoListado.IsChecked;
                _reporteDto.Estatus = 1;

                // Printer option is locked before the call and stays locked even if saving fails.
                chkImpresora.Enabled = false;
                errorProvider.Clear();

                _maestroFacade.RegistrarReporte(ref _reporteDto);
                _id = _reporteDto.Id;

                RadMessageBox.Show("Se ha guardado satisfactoriamente.", "FENTARIA", MessageBoxButtons.OK, RadMessageIcon.Info);
            }
            catch (Exception)
            {
                RadMessageBox.Show("No es posible almacenar el reporte. Por favor verifique sus datos.", "FENTARIA", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            // Disposing the form closes it without any unsaved-changes check.
            Dispose();
        }
        #endregion

        #region Metodos

        /// <summary>
        /// Clears all fields and returns to the idle state, where only btnNuevo is enabled among
        /// these controls.
        /// </summary>
        private void Cancelar()
        {
            Limpiar();
            btnNuevo.Enabled = true;
            btnGuardar.Enabled = false;
            btnEliminar.Enabled = false;
            btnImprimir.Enabled = false;
            txtDescripcion.Enabled = false;
            txtSql.Enabled = false;
            txtNombre.Enabled = false;
            txtNombreFisico.Enabled = false;
            txtRuta.Enabled = false;
            cmbModulo.Enabled = false;
            btnReporte.Enabled = false;
            btnCargarArchivo.Enabled = false;
            btnParametros.Enabled = false;
            btnSql.Enabled = false;
            chkImpresora.Enabled = false;
            btnSql.Enabled = false;
            chkEdicion.Enabled = false;
            chkTipoListado.Enabled = false;
            btnCargarArchivo.Enabled = false;
            btnSql.Enabled = false;
            btnEliminarXml.Enabled = false;
            chkEdicionXml.Enabled = false;
        }

        /// <summary>
        /// Enables editing controls but leaves txtSql, txtStringValores and txtXml as they are;
        /// those open only through the two edit check boxes.
        /// </summary>
        private void Iniciar()
        {
            btnNuevo.Enabled = false;
            btnGuardar.Enabled = true;
            btnEliminar.Enabled = true;
            btnImprimir.Enabled = false;
            txtDescripcion.Enabled = true;
            txtNombre.Enabled = true;
            btnParametros.Enabled = true;
            cmbModulo.Enabled = true;
            btnReporte.Enabled = true;
            btnCargarArchivo.Enabled = true;
            chkImpresora.Enabled = true;
            btnSql.Enabled = true;
            chkEdicion.Enabled = true;
            chkTipoListado.Enabled = true;
            btnCargarArchivo.Enabled = true;
            btnSql.Enabled = true;
            btnEliminarXml.Enabled = true;
            chkEdicionXml.Enabled = true;
        }

        /// <summary>
        /// Resetting _id to 0 makes the next save a new record, and clearing _temporalFuncion means
        /// any chosen procedure counts as changed.
        /// </summary>
        private void Limpiar()
        {
            _id = 0;
            txtXml.Text = "";
            txtDescripcion.Text = "";
            txtSql.Text = "";
            cmbModulo.Text = "<Seleccione>";
            txtNombre.Text = "";
            txtNombreFisico.Text = "";
            chkEdicion.IsChecked = false;
            txtRuta.Text = "";
            txtStringValores.Text = "";
            _temporalFuncion = "";
            lblReporte2.Text = "";
            chkImpresora.IsChecked = false;
            chkTipoListado.IsChecked = false;
            chkEdicionXml.IsChecked = false;
        }

        /// <summary>
        /// Returns the text between the first "(" and the final character, which is expected to be
        /// ")": "EXECUTE sp(a,b)" (15 chars, "(" at 10) gives Substring(11, 3) = "a,b".
        /// </summary>
        private string PasarParametrosDetalles(string Str)
        {
            return Str.Substring(Str.IndexOf("(") + 1, Str.Length - Str.IndexOf("(") - 2);
        }

        /// <summary>
        /// Keeps the call up to the first parenthesis: "EXECUTE sp(a,b)" becomes "EXECUTE sp". The
        /// parameter dialog is relied on for the argument values.
        /// </summary>
        private void SustituirParametrosxValores()
        {
            txtStringValores.Text = txtSql.Text.Trim();
            // A procedure without parentheses is kept whole.
            txtStringValores.Text = txtStringValores.Text.IndexOf("(") < 0 ? txtStringValores.Text : txtStringValores.Text.Substring(0, txtStringValores.Text.IndexOf("("));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #endregion
    }
}
