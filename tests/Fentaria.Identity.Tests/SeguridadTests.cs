using System;
using System.Linq;
using Fentaria.Identity.Business;
using Xunit;

namespace Fentaria.Identity.Tests
{
    [Collection("BaseDatos")]
    public class SeguridadTests : IDisposable
    {
        private readonly string _usuario = "PRUEBA" + Bd.NuevaCedula();
        private readonly Seguridad _seguridad;

        public SeguridadTests()
        {
            Bd.Iniciar();
            _seguridad = new Seguridad(Bd.Cadena);
        }

        public void Dispose()
        {
            Bd.Consultar(Bd.Cadena, "DELETE FROM seguridad WHERE username = @p0", _usuario);
        }

        // frmLogin: the user typed and the typed password, encrypted, must match a listed user.
        private DatosSeguridad Entrar(string usuario, string clave)
        {
            string cifrada = Crypto.EncryptString(clave.Trim());
            return _seguridad.Listar().SingleOrDefault(d => d.UserName == usuario && d.Password == cifrada);
        }

        [Fact]
        public void UnUsuarioGuardadoEntraConSuClaveYQuedaRegistradoSuAcceso()
        {
            Assert.True(_seguridad.Guardar(new DatosSeguridad { IdPersonal = 0, UserName = _usuario.ToLowerInvariant(), Password = "Clave.2026", Rol = EnumRol.Supervisor }, true));

            DatosSeguridad usuario = Entrar(_usuario, "Clave.2026");
            Assert.NotNull(usuario);
            Assert.Equal(EnumRol.Supervisor, usuario.Rol);
            Assert.NotEqual("Clave.2026", usuario.Password);
            Assert.Null(usuario.FechaUltimoAcceso);
            Assert.Null(Entrar(_usuario, "clave.2026"));
            Assert.True(_seguridad.BuscarPorUserName(_usuario.ToLowerInvariant()));
            Assert.False(_seguridad.BuscarPorUserName(_usuario + "X"));

            Assert.True(_seguridad.ActualizarUltimoAcceso(_usuario));
            DateTime? acceso = Entrar(_usuario, "Clave.2026").FechaUltimoAcceso;
            Assert.True(acceso.HasValue && Math.Abs((acceso.Value - DateTime.Now).TotalMinutes) < 2, "FechaUltimoAcceso: " + acceso);
        }

        [Fact]
        public void AlEditarUnUsuarioSoloCambiaLaClaveSiSePide()
        {
            var datos = new DatosSeguridad { UserName = _usuario, Password = "Primera", Rol = EnumRol.Administrador };
            Assert.True(_seguridad.Guardar(datos, true));
            // A second user with the same name is refused.
            Assert.False(_seguridad.Guardar(new DatosSeguridad { UserName = _usuario, Password = "Otra", Rol = EnumRol.Sistema }, true));

            // frmDetalleUsuario edits the listed user: the password changes only with "cambiar clave".
            DatosSeguridad editado = Entrar(_usuario, "Primera");
            editado.Password = "Segunda";
            Assert.True(_seguridad.Guardar(editado, true));
            Assert.Null(Entrar(_usuario, "Primera"));

            editado = Entrar(_usuario, "Segunda");
            editado.Rol = EnumRol.Sistema;
            Assert.True(_seguridad.Guardar(editado, false));
            Assert.Equal(EnumRol.Sistema, Entrar(_usuario, "Segunda").Rol);
        }
    }
}
