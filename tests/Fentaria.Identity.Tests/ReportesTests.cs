/*
 * Drives the two report forms against the database. The first test saves one clock-in mark for
 * each of two new workers and registers a report over the marks. It then prints from frmReportes
 * for the worker with dashes, picked from the catalogue, and reads the printed output from a temp
 * folder. The second test builds a report in frmReporteador through its function picker, parameter
 * editor, designer and file dialog, saves it, and reopens it in a fresh form to check what was
 * stored. Helpers from Formularios click handlers by name. They also collect message-box texts
 * (Responder) and act on each dialog that opens (Atender).
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CapaPresentacion.Formularios;
using CapaServicio.Facade;
using Fentaria.Identity.Business;
using Telerik.WinControls.UI;
using Ve.Fentaria.Util.DTO;
using Xunit;
using static Fentaria.Identity.Tests.Formularios;

namespace Fentaria.Identity.Tests
{
    // The report screens: frmReportes prints a report of the clock-in marks, frmReporteador defines one.
    [Collection("BaseDatos")]
    public class ReportesTests : IDisposable
    {
        /// <summary>
        /// Insert(5) runs before Insert(1) so that the first dash does not shift the second
        /// position. For example, "8123456" becomes "81234-56" and then "8-1234-56".
        /// </summary>
        private readonly string _cedula = Bd.NuevaCedula(), _guiones = Bd.NuevaCedula().Insert(5, "-").Insert(1, "-");
        /// <summary>
        /// A Guid in the folder name keeps each test instance's printed output and design file
        /// apart.
        /// </summary>
        private readonly string _carpeta = Path.Combine(Path.GetTempPath(), "fentaria-reportes-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Llamada is the call with its parameter list; Funcion is the same text up to the opening
        /// parenthesis.
        /// </summary>
        private const string Llamada = "EXECUTE dbo.ReporteMarcajes(@Id,@FechaDesde,@FechaHasta)", Funcion = "EXECUTE dbo.ReporteMarcajes";

        public ReportesTests()
        {
            Bd.Iniciar();
            // Output printed while this variable is set lands in _carpeta, where the first test
            // reads it back.
            Environment.SetEnvironmentVariable(FastReport.Report.PrinterFolderVariable, _carpeta);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable(FastReport.Report.PrinterFolderVariable, null);
            // The LIKE pattern matches every name that ends in a space and this instance's cédula,
            // which covers both "MARCAJES …" and "ASISTENCIA …".
            Bd.Consultar(Bd.Cadena, "DELETE FROM reporte WHERE nombremostrar LIKE @p0", "% " + _cedula);
            Bd.BorrarPersonal(Bd.Cadena, _cedula);
            Bd.BorrarPersonal(Bd.Cadena, _guiones);
            // The folder exists only if printing or the second test created it.
            if (Directory.Exists(_carpeta)) Directory.Delete(_carpeta, true);
        }

        /// <summary>
        /// The returned action selects the one grid row whose bound item passes the filter, then
        /// presses Aceptar. Single throws if no row matches, or if several do.
        /// </summary>
        private static Action Elegir(frmCatalogo catalogo, Func<object, bool> fila)
        {
            return () =>
            {
                catalogo.gridBusqueda.CurrentRow = catalogo.gridBusqueda.Rows.Single(r => fila(r.DataBoundItem));
                Clic(catalogo, "btnAceptar_Click");
            };
        }

        [Fact]
        public void ElReporteDeMarcajesSeImprimeParaElTrabajadorElegidoDelCatalogo()
        {
            // The chosen worker's cédula has dashes (as the staff screen stores it); another worker has marks too.
            // The screen runs with day-first dates: the range starts on a 13th.
            DateTime entrada = new DateTime(DateTime.Today.Year - 1, 1, 20, 8, 0, 0);
            CultureInfo cultura = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES");
            foreach (string cedula in new[] { _cedula, _guiones })
            {
                var tipo = EnumTipoMarcaje.ENTRADA;
                // Each worker gets a single ENTRADA mark; Guardar returns true once it is saved.
                Assert.True(new ControlAcceso(Bd.Cadena).Guardar(new DatosControlAcceso { IdPersonal = Bd.NuevoPersonal(cedula), Fecha = entrada }, ref tipo, false));
            }
            // Saved as frmReporteador saves a report: '$' for the quotes of the layout.
            var reporte = new ReporteDto
            {
                NombreMostrar = "MARCAJES " + _cedula, IdModulo = 1, Estatus = 1, StringSql = Llamada, StringSqlValores = Funcion, ImpImpresora = true,
                Xml = "<Report Title=$Marcajes$><Column Name=$Cedula$ /><Column Name=$Apellidos$ /><Column Name=$HoraEntrada$ Format=$yyyy-MM-dd HH:mm$ /></Report>"
            };
            new MaestroFacade().RegistrarReporte(ref reporte);

            using (var reportes = new frmReportes())
            {
                reportes.Show();
                Action imprimir = () => Clic(reportes, "rdImprimir_Click");
                // Printing with no report chosen only shows this message.
                Assert.Contains("Debe escoger un reporte.", string.Concat(Responder(imprimir)));
                Campo<RadDropDownList>(reportes, "cmbReporte").SelectedValue = reporte.Id;
                // The click opens the catalogue, and Elegir picks the worker whose stored cédula
                // has dashes.
                Atender(() => Clic(reportes, "btnBuscarTrabajador_Click"),
                    f => f is frmCatalogo catalogo ? Elegir(catalogo, p => ((DatosPersonal)p).Cedula == _guiones) : null);
                Assert.Equal((_guiones, "PRUEBA T" + _guiones), (Ctl(reportes, "txtDoc").Text, Ctl(reportes, "txtNombre").Text));
                // With the form's default start date, the mark falls outside the range and the
                // report comes back empty.
                Assert.Contains("Reporte sin data para mostrar.", string.Concat(Responder(imprimir)));
                Campo<RadDateTimePicker>(reportes, "fechaDesde").Value = entrada.AddDays(-7);
                // No message box means the report printed.
                Assert.Empty(Responder(imprimir));
            }
            Thread.CurrentThread.CurrentCulture = cultura;

            // Single requires exactly one printed file in the folder.
            string impreso = File.ReadAllText(Directory.GetFiles(_carpeta).Single());
            // Columns are separated by two spaces, and HoraEntrada uses the layout's format
            // string. The line for the dashed worker is the one expected.
            Assert.Contains(_guiones + "  T" + _guiones + "  " + entrada.ToString("yyyy-MM-dd HH:mm"), impreso);
            // One row means the other worker's mark was left out of the report.
            Assert.Contains("1 filas", impreso);
        }

        [Fact]
        public void UnReporteSeDefineConSuFuncionParametrosYDisenoYSeEncuentraAlBuscarlo()
        {
            string nombre = "ASISTENCIA " + _cedula, diseno = Path.Combine(_carpeta, "Asistencia.frx");
            Directory.CreateDirectory(_carpeta);
            File.WriteAllText(diseno, "<Report />");
            // Cleared first, so a null afterwards comes from this double-click and not from an
            // earlier test.
            Modulo.ValorGenerico = null;
            using (var variables = new frmVariablesFunciones { Origen = "VARIABLE" })
            {
                // Nothing lists variables: a double-click on the empty grid picks nothing.
                variables.Show();
                Llamar(variables, "grid_DoubleClick", variables, EventArgs.Empty);
                Assert.Null(Modulo.ValorGenerico);
            }
            using (var reporteador = new frmReporteador())
            {
                reporteador.Show();
                // The form starts a new, empty report before any field is filled.
                Clic(reporteador, "btnNuevo_Click_1");
                Ctl(reporteador, "txtNombre").Text = nombre;
                Campo<RadDropDownList>(reporteador, "cmbModulo").SelectedValue = 1;

                Atender(() => Clic(reporteador, "btnSql_Click"), f => f is frmVariablesFunciones funciones ? () =>
                {
                    var grid = Campo<RadGridView>(funciones, "grid");
                    // Cell 9 holds the function text. The one row starting with Funcion followed
                    // by "(" is picked, and its double-click fills txtSql with the full call.
                    grid.CurrentRow = grid.Rows.Single(r => Convert.ToString(r.Cells[9].Value).StartsWith(Funcion + "("));
                    Llamar(funciones, "grid_DoubleClick", grid, EventArgs.Empty);
                } : (Action)null);
                Assert.Equal(Llamada, Ctl(reporteador, "txtSql").Text);

                // Parámetros: a row with the type int and a default value.
                int tipoInt = new ConsultaFacade().ListarTipoC().Single(t => t.Nombre == "int").Id;
                object[] fila = null, dependencia = null;
                Atender(() => Clic(reporteador, "btnParametros_Click"), f => f is frmReporteParametro parametros ? () =>
                {
                    Campo<RadDropDownList>(parametros, "cmbTipo").SelectedValue = tipoInt;
                    Clic(parametros, "chkValorParametro_Click");
                    Ctl(parametros, "txtValor").Text = "12";
                    Clic(parametros, "btnAgregar_Click");
                    var gridTablas = Campo<RadGridView>(parametros, "gridTablas");
                    // Cells 4, 5 and 13 of the added row hold the type name, the type Id and the
                    // default value.
                    fila = new[] { 4, 5, 13 }.Select(i => gridTablas.Rows.Last().Cells[i].Value).ToArray();
                    // A row with a dependency, opened with a double-click and updated, keeps its type and text.
                    gridTablas.Rows.Last().Cells[6].Value = "App.";
                    gridTablas.Rows.Last().Cells[7].Value = "IdModulo";
                    gridTablas.CurrentRow = gridTablas.Rows.Last();
                    Clic(parametros, "gridTablas_DoubleClick");
                    Clic(parametros, "btnActualizar_Click");
                    dependencia = new[] { 6, 7 }.Select(i => gridTablas.Rows.Last().Cells[i].Value).ToArray();
                    Clic(parametros, "btnGuardar_Click");
                } : (Action)null);
                Assert.Equal(new object[] { "int", tipoInt, "12" }, fila);
                Assert.Equal(new object[] { "App.", "IdModulo" }, dependencia);
                // Saving the parameters puts into txtStringValores the call without its parameter
                // list. Here "EXECUTE dbo.ReporteMarcajes(@Id,@FechaDesde,@FechaHasta)" becomes
                // "EXECUTE dbo.ReporteMarcajes".
                Assert.Equal(Funcion, Ctl(reporteador, "txtStringValores").Text);

                // The designer stand-in starts from the function's columns; Aceptar keeps that layout.
                Assert.Empty(Atender(() => Clic(reporteador, "btnReporte_Click"),
                    f => f.Name == "ReportDesigner" ? () => ((Button)f.Controls.Find("Accept", true)[0]).PerformClick() : (Action)null));
                // The layout kept after Aceptar includes the HoraEntrada column of the function's
                // output.
                Assert.Contains("<Column Name=$HoraEntrada$", Ctl(reporteador, "txtXml").Text);

                // Mono's open-file dialog: the file name typed in its box, then Open.
                Atender(() => Clic(reporteador, "btnCargarArchivo_Click"), f => f.GetType().Name == "DialogForm" ? () =>
                {
                    // The single combo box with the DropDown style is the file-name box.
                    f.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = diseno;
                    f.Controls.OfType<Button>().Single(b => b.Text == "Open").PerformClick();
                } : (Action)null);
                // A procedure without parentheses keeps its whole text when the parameters are saved.
                Ctl(reporteador, "txtSql").Text = Funcion;
                Atender(() => Clic(reporteador, "btnParametros_Click"), f => f is frmReporteParametro parametros ? () => Clic(parametros, "btnGuardar_Click") : (Action)null);
                // Saving the parameters again leaves the report form open.
                Assert.Equal((Funcion, true), (Ctl(reporteador, "txtStringValores").Text, reporteador.Visible));
                Ctl(reporteador, "txtSql").Text = Llamada;
                // A name longer than the database takes: the save fails and says so.
                Ctl(reporteador, "txtNombre").Text = new string('X', 201);
                Assert.Contains("No es posible almacenar el reporte", string.Concat(Responder(() => Clic(reporteador, "btnGuardar_Click_1"))));
                Ctl(reporteador, "txtNombre").Text = nombre;
                // With the name restored, the same save succeeds and its message says so.
                Assert.Contains("guardado", string.Concat(Responder(() => Clic(reporteador, "btnGuardar_Click_1"))));
            }

            // A fresh form holds nothing from the first one, so every field below comes from the
            // saved row.
            using (var reporteador = new frmReporteador())
            {
                reporteador.Show();
                Atender(() => Clic(reporteador, "btnBuscar_Click"),
                    f => f is frmCatalogo catalogo ? Elegir(catalogo, r => ((ReporteDto)r).NombreMostrar == nombre) : null);
                // txtNombreFisico keeps only the file name, without the temp folder it was loaded
                // from.
                Assert.Equal(new[] { Llamada, Funcion, "Asistencia.frx" }, new[] { "txtSql", "txtStringValores", "txtNombreFisico" }.Select(n => Ctl(reporteador, n).Text));
                Assert.Contains("<Column Name=$HoraEntrada$", Ctl(reporteador, "txtXml").Text);
            }
        }
    }
}
