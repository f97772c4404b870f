using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using CapaServicio.Abstracta;
using CapaServicio.Dao;
using CapaServicio.Dto;
using CapaServicio.Facade;
using Fentaria.Identity.Business;
using Ve.Fentaria.Util.DTO;
using Xunit;

namespace Fentaria.Identity.Tests
{
    [Collection("BaseDatos")]
    public class ReportesDatosTests : IDisposable
    {
        private readonly string _cedula = Bd.NuevaCedula();
        private ReporteDto _reporte;

        public ReportesDatosTests()
        {
            Bd.Iniciar();
        }

        public void Dispose()
        {
            if (_reporte != null)
                Bd.Consultar(Bd.Cadena, "DELETE FROM reporte WHERE id = @p0", _reporte.Id);
            Bd.BorrarPersonal(Bd.Cadena, _cedula);
        }

        private void Registrar(string stringSql)
        {
            _reporte = new ReporteDto
            {
                NombreMostrar = "PRUEBA " + _cedula, NombreReporte = "Prueba.frx", Descripcion = "Reporte de prueba",
                StringSql = stringSql, StringSqlValores = "EXECUTE dbo.ReporteMarcajes()", Xml = "<Report/>",
                IdModulo = 1, Estatus = 1, ImpImpresora = false, TipoListado = true
            };
            new MaestroFacade().RegistrarReporte(ref _reporte);
            Assert.NotEqual(0, _reporte.Id);
        }

        [Fact]
        public void UnReporteSeRegistraSeEditaConSusParametrosYSeElimina()
        {
            var consulta = new ConsultaFacade();
            Assert.Contains(consulta.ListarReporteadorModulo(), m => m.Id == 1 && m.NombreDescriptivo == "CONTROL DE ACCESO");
            Registrar("EXECUTE dbo.ReporteMarcajes(@Id,@FechaDesde,@FechaHasta)");
            Assert.Contains(consulta.ListarReporte(), r => r.Id == _reporte.Id && r.IdModulo == 1 && r.TipoListado);

            _reporte.NombreMostrar = "EDITADO " + _cedula;
            _reporte.IdModulo = 2;
            _reporte.ImpImpresora = true;
            new MaestroFacade().RegistrarReporte(ref _reporte);
            ReporteDto buscado = consulta.BuscarReporte(_reporte.Id);
            Assert.Equal("EDITADO " + _cedula, buscado.NombreMostrar);
            Assert.Equal(2, buscado.IdModulo);
            Assert.True(buscado.ImpImpresora);
            Assert.Equal(_reporte.StringSql, buscado.StringSql);

            // Parameters come as XML (as frmReporteParametro writes it, with its declaration) and their
            // type is one of the listed types.
            TipoCDto fecha = consulta.ListarTipoC().Single(t => t.Nombre == "datetime");
            string xml = "<?xml version=\"1.0\" encoding=\"ISO-8859-15\"?><ROOT>" +
                         "<PARAMETRO Secuencia=\"0\" Etiqueta=\"Desde\" IdTipoC=\"" + fecha.Id + "\" Opcional=\"false\" DeSistema=\"true\" />" +
                         "<PARAMETRO Secuencia=\"1\" Etiqueta=\"Cédula\" IdTipoC=\"4\" Valor=\"0\" /></ROOT>";
            new MaestroFacade().InsertarReporteParametro(new ReporteParametroDto { IdReporte = _reporte.Id }, xml);
            var parametros = new DaoConsultas().BuscarListaReporteDetalle(_reporte.Id, 0);
            Assert.Equal(new[] { "Desde datetime True", "Cédula string False" }, parametros.Select(p => p.Etiqueta + " " + p.TipoC + " " + p.Desistema));

            new MaestroFacade().EliminarReporte(_reporte);
            Assert.DoesNotContain(consulta.ListarReporte(), r => r.Id == _reporte.Id);
            Assert.ThrowsAny<Exception>(() => consulta.BuscarReporte(_reporte.Id));
        }

        [Fact]
        public void ElReporteDeMarcajesDevuelveLasMarcasDelTrabajador()
        {
            var consulta = new ConsultaFacade();
            Assert.Contains(consulta.ListarFuncionesReportesBD(), f => f.Funcion == "ReporteMarcajes");
            var parametros = consulta.ListarParametrosFuncionesReporteBD("ReporteMarcajes");
            Assert.Equal(new[] { "@Id bigint", "@FechaDesde datetime", "@FechaHasta datetime" }, parametros.Select(p => p.ParametroFuncion + " " + p.ParametroFuncionTipo));

            // The call text frmVariablesFunciones writes for the function, saved with the report.
            Registrar("EXECUTE dbo.ReporteMarcajes(" + string.Join(",", parametros.Select(p => p.ParametroFuncionTipo == "date" ? "'" + p.ParametroFuncion + "'" : p.ParametroFuncion)) + ")");

            int id = Bd.NuevoPersonal(_cedula);
            var accesos = new ControlAcceso(Bd.Cadena);
            DateTime entrada = DateTime.Today.AddDays(-1).AddHours(8);
            foreach (DateTime marca in new[] { entrada, entrada.AddHours(8.5) })
            {
                var tipo = EnumTipoMarcaje.ENTRADA;
                Assert.True(accesos.Guardar(new DatosControlAcceso { IdPersonal = id, Fecha = marca }, ref tipo, false));
            }

            Assert.Equal(new[] { "T" + _cedula + " " + entrada + " " + entrada.AddHours(8.5) + " 8.5" }, Ejecutar(_cedula, DateTime.Today.AddDays(-2), DateTime.Today)
                .Select(r => r["Apellidos"] + " " + r["HoraEntrada"] + " " + r["HoraSalida"] + " " + Convert.ToDecimal(r["HorasTrabajadas"]).ToString("0.0#", System.Globalization.CultureInfo.InvariantCulture)));
            Assert.Empty(Ejecutar(_cedula, DateTime.Today, DateTime.Today));
        }

        // frmReportes: CambiaValoresSqlImprime puts the worker and dates into the saved text, and
        // ImprimirReporte runs it on ConexionReporte's connection.
        private DataRow[] Ejecutar(string documento, DateTime desde, DateTime hasta)
        {
            string sql = new ConsultaFacade().BuscarReporte(_reporte.Id).StringSql;
            sql = sql.Replace("@", "").Replace("(", " ").Replace(")", "");
            long idDocumento;
            sql = sql.Replace("Id", long.TryParse(documento, out idDocumento) ? idDocumento.ToString() : "0");
            sql = sql.Replace("FechaDesde", "'" + desde.ToShortDateString() + "'");
            sql = sql.Replace("FechaHasta", "'" + hasta.ToShortDateString() + "'");

            using (SqlConnection conexion = new ConexionReporte().AbrirConexion())
            {
                var data = new DataSet();
                new SqlDataAdapter(new SqlCommand(sql, conexion) { CommandType = CommandType.Text }).Fill(data, "ds1");
                return data.Tables[0].Rows.Cast<DataRow>().ToArray();
            }
        }
    }
}
