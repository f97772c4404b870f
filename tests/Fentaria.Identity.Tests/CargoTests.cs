using System;
using System.Linq;
using Fentaria.Identity.Business;
using Xunit;

namespace Fentaria.Identity.Tests
{
    [Collection("BaseDatos")]
    public class CargoTests : IDisposable
    {
        private readonly Cargo _cargo;
        private readonly DatosCargo _datos = new DatosCargo { Descripcion = "  ANALISTA " + Bd.NuevaCedula() + " " };

        public CargoTests()
        {
            Bd.Iniciar();
            _cargo = new Cargo(Bd.Cadena);
        }

        public void Dispose()
        {
            Bd.Consultar(Bd.Cadena, "DELETE FROM cargo WHERE idcargo = @p0", _datos.IdCargo);
        }

        [Fact]
        public void UnCargoSeAgregaSeListaYSeEdita()
        {
            Assert.True(_cargo.Guardar(_datos));
            Assert.NotEqual(0, _datos.IdCargo);
            Assert.Equal(_datos.Descripcion.Trim(), _cargo.Listar(_datos.IdCargo).Descripcion);

            int id = _datos.IdCargo;
            _datos.Descripcion = "JEFE " + id;
            Assert.True(_cargo.Guardar(_datos));
            Assert.Equal(id, _datos.IdCargo);
            Assert.Equal("JEFE " + id, _cargo.Listar().Single(c => c.IdCargo == id).Descripcion);
        }

        [Fact]
        public void UnCargoSinDescripcionOInexistenteNoSeGuarda()
        {
            Assert.False(_cargo.Guardar(new DatosCargo { Descripcion = "  " }));
            Assert.False(_cargo.Guardar(new DatosCargo { IdCargo = int.MaxValue, Descripcion = "NO EXISTE" }));
            Assert.Null(_cargo.Listar(int.MaxValue));
        }
    }
}
