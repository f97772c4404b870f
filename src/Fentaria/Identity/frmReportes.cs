/*
 * A Telerik form that lets the user choose a stored report, enter a worker's document number and a
 * date range, and then preview or print the report with FastReport. While Load binds the report
 * list, a flag is set so that the binding does not load a report. Choosing a report calls
 * CargaValue, which keeps the report's layout XML, its SQL template and its direct-print flag in
 * fields. Printing needs that step first. CambiaValoresSqlImprime writes the entered values into
 * _sql in place, and ImprimirReporte runs that SQL, restores the template from _sqlOld, and shows
 * or prints the result.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Configuration;
using System.Data.SqlClient;
using Fentaria.Identity.Business;
using log4net;
using FastReport;
using Ve.Fentaria.Util.DTO;
using CapaServicio.Facade;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using System.Windows.Forms;
using CapaServicio.Abstracta;
using System.Collections.Generic;


namespace Fentaria.Identity
{
    public partial class frmReportes : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// Logger for this form's type; failures in loading or printing a report are written to it
        /// as Fatal entries.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        public string CnCadenaConexion;
        public List<DatosControlAcceso> ListaControlAcceso;
        private ConsultaFacade _consultaFacade;
        private bool _primerValorSelectReporte;
        private bool _imprimirDirecto;
        private int _idContratacion;
        int IdReporte;
        string _sql;
        string _xml;
        DateTime FechaInicio;
        DateTime FechaHasta;
        private System.ComponentModel.IContainer components;
        private Telerik.WinControls.UI.RadMenuItem rdImprimir;
        private Telerik.WinControls.UI.RadMenuItem rdLimpiar;
        private Telerik.WinControls.UI.RadMenuItem rdPersonalSalir;
        private System.Windows.Forms.ErrorProvider errProvider;
        private Telerik.WinControls.UI.RadMenu rdPersonal;
        private Telerik.WinControls.UI.RadGroupBox grupoInfo;
        private Telerik.WinControls.UI.RadLabel lblDoc;
        private Telerik.WinControls.UI.RadTextBoxControl txtDoc;
        private Telerik.WinControls.UI.RadLabel lblNombre;
        private Telerik.WinControls.UI.RadTextBoxControl txtNombre;
        private Telerik.WinControls.UI.RadButton btnBuscarTrabajador;
        private Telerik.WinControls.UI.RadDateTimePicker fechaHasta;
        private Telerik.WinControls.UI.RadDateTimePicker fechaDesde;
        private Telerik.WinControls.UI.RadLabel lblDesde;
        private FastReport.DevComponents.DotNetBar.Wizard wizard1;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox1;
        private Telerik.WinControls.UI.RadLabel lblReporte;
        private Telerik.WinControls.UI.RadDropDownList cmbReporte;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem1;
        string path = Application.StartupPath + @"\TxtXml.txt";
        /// <summary>
        /// Holds the SQL template with its placeholders, so the template can be put back into _sql
        /// after each substitution.
        /// </summary>
        private string _sqlOld = "";
        private readonly ConexionReporte _conexionReporte = new ConexionReporte();
        public frmReportes()
        {
            InitializeComponent();
            // ToString on ConnectionStringSettings returns the connection string; the worker
            // search uses it, and so does the report's cadenaConexion parameter.
            this.CnCadenaConexion = ConfigurationManager.ConnectionStrings["BD_MARCAJE"].ToString();
        }

        private void rdImprimir_Click(object sender, EventArgs e)
        {
            // "<Seleccione>" is the prompt text that Load puts in the combo when no report is
            // chosen.
            if (cmbReporte.Text == @"<Seleccione>")
            {
                RadMessageBox.Show("Debe escoger un reporte.", @"FENTARIA", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                cmbReporte.Focus();
                return;
            }

            // Fills the document number and both dates into _sql; the template stays in _sqlOld.
            CambiaValoresSqlImprime();
            // No SQL (the report could not be loaded): nothing to print.
            if (string.IsNullOrEmpty(_sql))
                return;

            ImprimirReporte();




        }

        private void cmbReporte_SelectedValueChanged(object sender, EventArgs e)
        {
            // This event is also raised while Load sets the data source and index; CargaValue
            // ignores it while _primerValorSelectReporte is set.
            CargaValue();

        }

        private void rdPersonalSalir_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }

        private void rdLimpiar_Click(object sender, EventArgs e)
        {
            txtDoc.Text = "";
            txtNombre.Text = "";
            this.fechaDesde.Value = DateTime.Now;
            this.fechaHasta.Value = DateTime.Now;
        }

        private void btnBuscarTrabajador_Click(object sender, EventArgs e)
        {
            // Loads the workers over this form's connection string; a null list ends the search
            // without opening the dialog.
            Personal personal = new Personal(CnCadenaConexion);
            var Lista = personal.Listar();

            if (Lista == null)
                return;

            var frmCatalogo = new frmCatalogo()
            {
                gridBusqueda =
                {
                    DataSource = Lista
                }
            };


            // Columns are looked up by name, so each name here must be a property of the items in
            // the bound list.
            frmCatalogo.gridBusqueda.MasterTemplate.Columns["IdPersonal"].IsVisible = false;
            frmCatalogo.gridBusqueda.MasterTemplate.Columns["FechaIngreso"].IsVisible = false;
            frmCatalogo.gridBusqueda.MasterTemplate.Columns["FechaNacimiento"].IsVisible = false;
            frmCatalogo.gridBusqueda.MasterTemplate.Columns["Direccion"].IsVisible = false;
            frmCatalogo.gridBusqueda.MasterTemplate.Columns["Telefono"].IsVisible = false;
            frmCatalogo.gridBusqueda.MasterTemplate.Columns["Celular"].IsVisible = false;
            frmCatalogo.gridBusqueda.MasterTemplate.Columns["UsaCarnet"].IsVisible = false;

            frmCatalogo.gridBusqueda.MasterTemplate.Columns["Fotografia"].IsVisible = false;
            frmCatalogo.gridBusqueda.MasterTemplate.Columns["FechaUltimaEntrada"].IsVisible = false;
            frmCatalogo.gridBusqueda.MasterTemplate.Columns["FechaUltimaSalida"].IsVisible = false;
            frmCatalogo.gridBusqueda.MasterTemplate.Columns["NumeroCarnet"].IsVisible = false;
            frmCatalogo.gridBusqueda.MasterTemplate.Columns["Nacionalidad"].IsVisible = false;

            frmCatalogo.gridBusqueda.MasterTemplate.Columns["Activo"].IsVisible = false;
            frmCatalogo.gridBusqueda.MasterTemplate.Columns["Cargo"].IsVisible = false;
            frmCatalogo.gridBusqueda.MasterTemplate.Columns["Patron"].IsVisible = false;
            frmCatalogo.gridBusqueda.MasterTemplate.Columns["UsuarioAplicacion"].IsVisible = false;
            frmCatalogo.gridBusqueda.MasterTemplate.Columns["SeguridadInfo"].IsVisible = false;
            frmCatalogo.gridBusqueda.MasterTemplate.Columns["MarcajeInterdiario"].IsVisible = false;

            frmCatalogo.gridBusqueda.MasterTemplate.Columns["Cedula"].Width = 200;
            frmCatalogo.gridBusqueda.MasterTemplate.Columns["Nombres"].Width = 200;
            frmCatalogo.gridBusqueda.MasterTemplate.Columns["Apellidos"].Width = 150;
            

            frmCatalogo.ShowDialog();

            // IsSelect is false when the dialog closes without a row being chosen; both text boxes
            // then keep their values.
            if (frmCatalogo.IsSelect == false)
                return;

            // The document box gets the row's Cedula, and the name box gets Nombres and Apellidos
            // joined by a space.
            this.txtDoc.Text = frmCatalogo.gridBusqueda.CurrentRow.Cells["Cedula"].Value.ToString();
            this.txtNombre.Text = frmCatalogo.gridBusqueda.CurrentRow.Cells["Nombres"].Value.ToString() + " " + frmCatalogo.gridBusqueda.CurrentRow.Cells["Apellidos"].Value.ToString();

        }

        private void frmReportes_Load(object sender, EventArgs e)
        {



            var consulta = new ConsultaFacade();
            this.fechaDesde.Value = DateTime.Now;
            this.fechaHasta.Value = DateTime.Now;

            // Setting DataSource and SelectedIndex raises SelectedValueChanged; this flag makes
            // CargaValue return at once until binding is done.
            _primerValorSelectReporte = true;
            this.cmbReporte.DataSource = consulta.ListarReporte();
            this.cmbReporte.DisplayMember = "NombreMostrar";
            this.cmbReporte.ValueMember = "Id";
            this.cmbReporte.Text = "<Seleccione>";
            // An index of -1 leaves no report selected, so the combo keeps showing the prompt.
            this.cmbReporte.SelectedIndex = -1;

            _primerValorSelectReporte = false;

        }

        private void CambiaValoresSqlImprime()
        {
            try
            {
                // Keeps the template so that ImprimirReporte can restore it whether the query
                // succeeds or fails.
                this._sqlOld = this._sql;

                // Removes "@" and the closing parenthesis and turns "(" into a space, so "EXEC
                // r(@Id, @FechaDesde)" becomes "EXEC r Id, FechaDesde" before the names are
                // replaced.
                _sql = _sql.Replace("@", "").Replace("(", " ").Replace(")", "");
                long idDocumento;
                // Keeps only the digits of the document box, so "V-12.345.678" gives 12345678.
                // With no digits, or too many to fit in a long, it writes "0". The replace is
                // ordinal and case-sensitive and matches "Id" anywhere in the text.
                _sql = _sql.Replace("Id", long.TryParse(new string(txtDoc.Text.Where(Char.IsDigit).ToArray()), out idDocumento) ? idDocumento.ToString() : "0");
                // yyyyMMdd is read the same way whatever the server's date format.
                _sql = _sql.Replace("FechaDesde", "'" + fechaDesde.Value.ToString("yyyyMMdd") + "'");
                // Each date is written in quotes as eight digits, year then month then day; the
                // time of day is dropped.
                _sql = _sql.Replace("FechaHasta", "'" + fechaHasta.Value.ToString("yyyyMMdd") + "'");
            }
            catch (Exception erro)
            {

                // Shows the exception message together with the SQL text as it stood when the
                // error happened.
                System.Windows.Forms.MessageBox.Show(erro.Message +"   "+ _sql);
            }

        }

        private void ImprimirReporte()
        {

            try
            {
                // Both the connection and the report are disposed when the block ends, including
                // when an exception leaves it.
                using (var conexion = _conexionReporte.AbrirConexion())
                using (Report report = new Report())
                {
                    var data = new DataSet();
                    var adapter = new SqlDataAdapter();
                    var comand = new SqlCommand(_sql, conexion);
                    comand.CommandType = CommandType.Text;
                    adapter.SelectCommand = comand;
                    // The result table is named "ds1", the same name under which the DataSet is
                    // registered with the report below.
                    adapter.Fill(data, "ds1");
                    // Puts the template back as soon as the query has run, so the next print
                    // substitutes the current values again.
                    _sql = _sqlOld;
                    // Tables[0] is the "ds1" table filled above; when it has no rows, only a
                    // message is shown.
                    if (data.Tables[0].Rows.Count > 0)
                    {
                        report.RegisterData(data, "ds1");
                        // The stored layout uses "$" where double quotes belong, and they are
                        // turned back before FastReport parses the layout.
                        report.LoadFromString(_xml.Replace("$", "\""));

                        report.SetParameterValue("cadenaConexion", ConfigurationManager.ConnectionStrings["BD_MARCAJE"].ToString());

                        // The flag comes from the report's ImpImpresora: false opens a preview
                        // window, true sends the report straight to the printer.
                        if (_imprimirDirecto == false)
                        {
                            this.BringToFront();
                            report.Show();
                            this.BringToFront();
                        }
                        else
                        {
                            report.Print();
                        }

                        report.Dispose();
                    }
                    else
                    {
                        RadMessageBox.Show("Reporte sin data para mostrar.", @"FENTARIA", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                    }

                    conexion.Close();


                }
            }
            catch (Exception ex)
            {
                // Restores the template when the query or the report fails, so a later print
                // starts again from the placeholders.
                _sql = _sqlOld;
                Log.Fatal("Se ha generado un error imprimiendo el reporte.", ex);
                RadMessageBox.Show("Hubo problema con la configuración del reporte, debe corregirla.", @"FENTARIA", MessageBoxButtons.OK, RadMessageIcon.Error);
            }

        }

        private void CargaValue()
        {
            try
            {
                if (_primerValorSelectReporte)
                    return;

                // Clearing these first means a failed lookup leaves _sql empty, and
                // rdImprimir_Click then stops before printing.
                _xml = "";
                _sql = "";
                _imprimirDirecto = false;
                // SelectedValue is the report's Id, because the combo's ValueMember is "Id".
                int id = Convert.ToInt32(cmbReporte.SelectedValue);
                _consultaFacade = new ConsultaFacade();
                var reporte = _consultaFacade.BuscarReporte(id);

                this._xml = reporte.Xml;
                this._sql = reporte.StringSql;
                // The template is stored twice: _sql gets overwritten at print time, and _sqlOld
                // keeps the original.
                this._sqlOld = this._sql;
                this._imprimirDirecto = reporte.ImpImpresora;
            }
            catch (Exception exc)
            {
                Log.Fatal("Se ha generado un error cargando el reporte seleccionado.", exc);
                RadMessageBox.Show("No es posible cargar el reporte seleccionado.", @"FENTARIA", MessageBoxButtons.OK, RadMessageIcon.Error);
                return;
            }

        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container before the base form releases its own
            // resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
