/*
 * Drives the report catalogue through the service facades, with no forms involved. A report is
 * registered, found in the list, edited and read back. Its parameters are then inserted as XML and
 * listed with their type names, and finally it is deleted. The report's Id is kept in a field so
 * that Dispose can remove the row if the test stops midway. The worker tied to the fresh cédula is
 * deleted in Dispose as well.
 */
using System;
using System.Linq;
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
        /// <summary>
        /// A new cédula for each test instance, used to make report names unique and to clean up
        /// afterwards.
        /// </summary>
        private readonly string _cedula = Bd.NuevaCedula();
        private ReporteDto _reporte;

        public ReportesDatosTests()
        {
            Bd.Iniciar();
        }

        public void Dispose()
        {
            // _reporte stays null when Registrar never ran, so nothing is deleted by Id in that
            // case.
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
            // RegistrarReporte takes the DTO by ref and fills in the new Id; a zero Id afterwards
            // means the insert did not happen.
            new MaestroFacade().RegistrarReporte(ref _reporte);
            Assert.NotEqual(0, _reporte.Id);
        }

        [Fact]
        public void UnReporteSeRegistraSeEditaConSusParametrosYSeElimina()
        {
            var consulta = new ConsultaFacade();
            // Module 1 must exist as "CONTROL DE ACCESO" before a report is attached to it.
            Assert.Contains(consulta.ListarReporteadorModulo(), m => m.Id == 1 && m.NombreDescriptivo == "CONTROL DE ACCESO");
            Registrar("EXECUTE dbo.ReporteMarcajes(@Id,@FechaDesde,@FechaHasta)");
            Assert.Contains(consulta.ListarReporte(), r => r.Id == _reporte.Id && r.IdModulo == 1 && r.TipoListado);

            _reporte.NombreMostrar = "EDITADO " + _cedula;
            _reporte.IdModulo = 2;
            _reporte.ImpImpresora = true;
            // With Id already set, the same call changes the existing row; BuscarReporte below
            // shows the new name, module and printer flag.
            new MaestroFacade().RegistrarReporte(ref _reporte);
            ReporteDto buscado = consulta.BuscarReporte(_reporte.Id);
            Assert.Equal("EDITADO " + _cedula, buscado.NombreMostrar);
            Assert.Equal(2, buscado.IdModulo);
            Assert.True(buscado.ImpImpresora);
            Assert.Equal(_reporte.StringSql, buscado.StringSql);

            // Parameters come as XML (as frmReporteParametro writes it, with its declaration) and their
            // type is one of the listed types.
            TipoCDto fecha = consulta.ListarTipoC().Single(t => t.Nombre == "datetime");
            // The datetime type Id is looked up by name rather than fixed. The first parameter
            // sets Opcional and DeSistema; the second sets neither and has Valor="0".
            string xml = "<?xml version=\"1.0\" encoding=\"ISO-8859-15\"?><ROOT>" +
                         "<PARAMETRO Secuencia=\"0\" Etiqueta=\"Desde\" IdTipoC=\"" + fecha.Id + "\" Opcional=\"false\" DeSistema=\"true\" />" +
                         "<PARAMETRO Secuencia=\"1\" Etiqueta=\"Cédula\" IdTipoC=\"4\" Valor=\"0\" /></ROOT>";
            new MaestroFacade().InsertarReporteParametro(new ReporteParametroDto { IdReporte = _reporte.Id }, xml);
            var parametros = new DaoConsultas().BuscarListaReporteDetalle(_reporte.Id, 0);
            // Each entry is label, type name and Desistema, in Secuencia order. The second
            // parameter had no DeSistema attribute, and it comes back False.
            Assert.Equal(new[] { "Desde datetime True", "Cédula string False" }, parametros.Select(p => p.Etiqueta + " " + p.TipoC + " " + p.Desistema));

            new MaestroFacade().EliminarReporte(_reporte);
            Assert.DoesNotContain(consulta.ListarReporte(), r => r.Id == _reporte.Id);
            // After deletion the report is gone from the list, and looking it up by Id throws
            // instead of returning null.
            Assert.ThrowsAny<Exception>(() => consulta.BuscarReporte(_reporte.Id));
        }
    }
}
