/*
 * Exercises Personal directly against the database. It saves a new worker together with a position
 * and an application user, reads the worker back, checks badge numbers and edits the record. It
 * also checks that a failed user insert leaves no worker behind. Each test uses a fresh cédula and
 * the user name "EMP" plus that cédula. Dispose deletes the worker, the seguridad row and, if the
 * test created one, the position.
 */
using System;
using System.Linq;
using Fentaria.Identity.Business;
using Xunit;

namespace Fentaria.Identity.Tests
{
    [Collection("BaseDatos")]
    public class PersonalBdTests : IDisposable
    {
        private readonly string _cedula = Bd.NuevaCedula();
        private readonly string _usuario;
        private readonly Personal _personal;
        /// <summary>
        /// Set only by the test that creates a position; left null otherwise, so Dispose skips the
        /// cargo delete.
        /// </summary>
        private DatosCargo _cargo;

        public PersonalBdTests()
        {
            Bd.Iniciar();
            _usuario = "EMP" + _cedula;
            _personal = new Personal(Bd.Cadena);
        }

        public void Dispose()
        {
            Bd.BorrarPersonal(Bd.Cadena, _cedula);
            Bd.Consultar(Bd.Cadena, "DELETE FROM seguridad WHERE username = @p0", _usuario);
            if (_cargo != null)
                Bd.Consultar(Bd.Cadena, "DELETE FROM cargo WHERE idcargo = @p0", _cargo.IdCargo);
        }

        // As frmDetallePersonal fills it for a new worker who is also a user of the program.
        private DatosPersonal Nuevo(string usuario)
        {
            return new DatosPersonal
            {
                Cedula = _cedula, Nombres = "ANA", Apellidos = "PEREZ", Telefono = "2220000", Celular = "66660000",
                Direccion = "CALLE 1", FechaIngreso = new DateTime(2020, 1, 2), FechaNacimiento = new DateTime(1990, 3, 4),
                Cargo = _cargo, UsaCarnet = true, NumeroCarnet = _cedula, Activo = true,
                Nacionalidad = EnumNacionalidad.Panameña, UsuarioAplicacion = true,
                SeguridadInfo = new DatosSeguridad { UserName = usuario, Password = "Clave1" }
            };
        }

        [Fact]
        public void UnTrabajadorNuevoSeGuardaConSuCargoYSuUsuarioYSeEdita()
        {
            _cargo = new DatosCargo { Descripcion = "CARGO " + _cedula };
            Assert.True(new Cargo(Bd.Cadena).Guardar(_cargo));
            // Before the save, no one holds this badge number.
            Assert.True(_personal.VerificarNumeroCarnet(Nuevo(_usuario)));

            Assert.True(_personal.Guardar(Nuevo(_usuario)));

            DatosPersonal listado = _personal.Listar().Single(p => p.Cedula == _cedula);
            Assert.Equal("ANA", listado.Nombres);
            Assert.Equal(new DateTime(1990, 3, 4), listado.FechaNacimiento);
            Assert.Equal(_cargo.Descripcion, listado.Cargo.Descripcion);
            // The stored badge number comes from GenerarNumeroCarnet applied to the cédula, not
            // from the NumeroCarnet passed in.
            Assert.Equal(_personal.GenerarNumeroCarnet("", _cedula), listado.NumeroCarnet);
            Assert.True(listado.UsuarioAplicacion && listado.Activo && listado.UsaCarnet);
            // The user row is saved in the same transaction and linked to the new worker.
            Assert.Equal(_usuario, listado.SeguridadInfo.UserName);
            // The stored password is the Crypto.EncryptString result, and the saved role is
            // Administrador.
            Assert.Equal(Crypto.EncryptString("Clave1"), listado.SeguridadInfo.Password);
            Assert.Equal(EnumRol.Administrador, listado.SeguridadInfo.Rol);
            Assert.Equal(listado.IdPersonal, new Seguridad(Bd.Cadena).BuscarPorId(listado.IdPersonal).IdPersonal);

            // Badge check: another new worker with the same digits clashes; the worker itself does not.
            Assert.False(_personal.VerificarNumeroCarnet(new DatosPersonal { Cedula = "V-" + _cedula }));
            // The saved worker does not clash with its own badge number.
            Assert.True(_personal.VerificarNumeroCarnet(listado));
            Assert.Contains(_personal.ListarCarnetPersonal(), p => p.IdPersonal == listado.IdPersonal && p.NumeroCarnet == listado.NumeroCarnet);

            // Edit (frmDetallePersonal with the worker from Listar(id)).
            DatosPersonal editado = _personal.Listar(listado.IdPersonal.ToString());
            Assert.Equal(_cargo.IdCargo, editado.Cargo.IdCargo);
            editado.Nombres = "ANA MARIA";
            editado.Cargo = null;
            editado.UsaCarnet = false;
            editado.UsuarioAplicacion = true;
            editado.SeguridadInfo = new DatosSeguridad { UserName = _usuario, Password = "Otra" };
            // The worker leaves the position, stops using a badge and gets a new password for the
            // same user.
            Assert.True(_personal.Guardar(editado));
            editado = _personal.Listar(listado.IdPersonal.ToString());
            Assert.Equal("ANA MARIA", editado.Nombres);
            Assert.Null(editado.Cargo);
            // With UsaCarnet off, the worker drops out of ListarCarnetPersonal; ?? covers a null
            // list.
            Assert.DoesNotContain(_personal.ListarCarnetPersonal() ?? new System.Collections.Generic.List<DatosPersonal>(), p => p.IdPersonal == listado.IdPersonal);
            // Editing keeps the stored password of the existing user: it is still the encrypted
            // "Clave1", not "Otra".
            Assert.Equal(Crypto.EncryptString("Clave1"), new Seguridad(Bd.Cadena).BuscarPorId(listado.IdPersonal).Password);
        }

        [Fact]
        public void SiElUsuarioNoSePuedeGuardarTampocoQuedaElTrabajador()
        {
            // The user name does not fit its column: the user insert fails and the whole save is undone.
            string largo = _usuario + new string('X', 60);
            Assert.False(_personal.Guardar(Nuevo(largo)));
            // No personal row remains after the rollback.
            Assert.Equal(0, Bd.Consultar(Bd.Cadena, "SELECT idpersonal FROM personal WHERE cedula = @p0", _cedula).Rows.Count);

            // A cédula already used is refused.
            Bd.NuevoPersonal(_cedula);
            Assert.False(_personal.Guardar(Nuevo(_usuario)));
            // The second refused save did not create the user either.
            Assert.False(new Seguridad(Bd.Cadena).BuscarPorUserName(_usuario));
        }
    }
}
