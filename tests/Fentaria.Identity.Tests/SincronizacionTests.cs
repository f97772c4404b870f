/*
 * Checks that Personal.SincronizarPersonal copies workers from the database named SPDV into the
 * main one, and updates them on a second run. A position and a worker are saved in SPDV with a
 * fresh cédula. After syncing, the copy must carry the name, the position description and the
 * interdiario flag. It must also carry the carnet that GenerarNumeroCarnet gives for that cédula.
 * Dispose deletes the worker and the position from both databases, since the sync puts them in
 * each.
 */
using System;
using System.Linq;
using Fentaria.Identity.Business;
using Xunit;

namespace Fentaria.Identity.Tests
{
    [Collection("BaseDatos")]
    public class SincronizacionTests : IDisposable
    {
        private readonly string _cedula = Bd.NuevaCedula();
        private readonly string _cargo;

        public SincronizacionTests()
        {
            Bd.Iniciar();
            // Built from the cédula, so the position description is unique to this test instance.
            _cargo = "CARGO SPDV " + _cedula;
        }

        public void Dispose()
        {
            foreach (string cadena in new[] { Bd.CadenaSpdv, Bd.Cadena })
            {
                Bd.BorrarPersonal(cadena, _cedula);
                Bd.Consultar(cadena, "DELETE FROM cargo WHERE descripcion = @p0", _cargo);
            }
        }

        [Fact]
        public void ElPersonalDeOtraBaseDeDatosSeCopiaYSeActualiza()
        {
            var cargo = new DatosCargo { Descripcion = _cargo };
            Assert.True(new Cargo(Bd.CadenaSpdv).Guardar(cargo));
            var origen = new Personal(Bd.CadenaSpdv);
            var trabajador = new DatosPersonal { Cedula = _cedula, Nombres = "LUIS", Apellidos = "GOMEZ", Activo = true, Cargo = cargo, MarcajeInterdiario = true };
            Assert.True(origen.Guardar(trabajador));

            var personal = new Personal(Bd.Cadena);
            // The source is named by its database, not by a connection string.
            Assert.True(personal.SincronizarPersonal("SPDV"));
            DatosPersonal copiado = personal.Listar().Single(p => p.Cedula == _cedula);
            Assert.Equal("LUIS", copiado.Nombres);
            Assert.Equal(_cargo, copiado.Cargo.Descripcion);
            Assert.True(copiado.MarcajeInterdiario);
            // The copied carnet equals the one GenerarNumeroCarnet gives directly for the same
            // cédula.
            Assert.Equal(personal.GenerarNumeroCarnet("", _cedula), copiado.NumeroCarnet);

            // A second run updates the worker already copied instead of adding another.
            trabajador.IdPersonal = origen.Listar().Single(p => p.Cedula == _cedula).IdPersonal;
            trabajador.Nombres = "LUIS ALBERTO";
            Assert.True(origen.Guardar(trabajador));
            Assert.True(personal.SincronizarPersonal("SPDV"));
            // Single fails on a second row, so this also proves the worker was not added again.
            Assert.Equal("LUIS ALBERTO", personal.Listar().Single(p => p.Cedula == _cedula).Nombres);

            // A database name that does not exist makes the sync return false.
            Assert.False(personal.SincronizarPersonal("NO_EXISTE_" + _cedula));
        }
    }
}
