using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Fentaria.Identity.Business;
using Telerik.WinControls.UI;
using Xunit;

namespace Fentaria.Identity.Tests
{
    [Collection("BaseDatos")]
    public class PersonalFormTests : IDisposable
    {
        private readonly string _cedula = Bd.NuevaCedula();

        public PersonalFormTests()
        {
            Bd.Iniciar();
        }

        public void Dispose()
        {
            Bd.BorrarPersonal(Bd.Cadena, _cedula);
            Bd.Consultar(Bd.Cadena, "DELETE FROM seguridad WHERE username = @p0", "U" + _cedula);
            Bd.Consultar(Bd.Cadena, "DELETE FROM cargo WHERE descripcion LIKE @p0", "% " + _cedula);
        }

        private static void Escribir(Control form, params string[] campoValor)
        {
            for (int i = 0; i < campoValor.Length; i += 2)
                Formularios.Campo<Control>(form, campoValor[i]).Text = campoValor[i + 1];
        }

        private void Llenar(frmDetallePersonal ficha, object idCargo, bool carnet, bool usuario)
        {
            Escribir(ficha, "txtCedula", _cedula, "txtNombres", "Juan", "txtApellidos", "Perez", "txtDireccion", "Calle 1",
                     "txtCelular", "61234567", "txtUserName", "u" + _cedula, "txtPassword", "clave");
            Formularios.Campo<RadDropDownList>(ficha, "rdCargo").SelectedValue = idCargo;
            Formularios.Campo<RadCheckBox>(ficha, "rdUtilizaCarnet").Checked = carnet;
            Formularios.Campo<RadCheckBox>(ficha, "rdTieneAccesoAplicacion").Checked = usuario;
        }

        private DatosPersonal Listado(frmPersonal lista)
        {
            return ((IEnumerable<DatosPersonal>)Formularios.Campo<RadGridView>(lista, "gridPersonal").DataSource).Single(p => p.Cedula == _cedula);
        }

        [Fact]
        public void UnTrabajadorSeAgregaYSeEditaDesdeLaListaDelPersonal()
        {
            var cargo = new DatosCargo { Descripcion = "OPERADOR " + _cedula };
            Assert.True(new Cargo(Bd.Cadena).Guardar(cargo));
            string error = "sin abrir";
            using (var lista = new frmPersonal())
            {
                lista.Show();
                Modales.Atender(() => Formularios.Clic(lista, "rdNuevo_Click"), f => f is frmDetallePersonal ficha ? () =>
                {
                    Llenar(ficha, cargo.IdCargo, true, true);
                    error = Modales.Guardar(ficha, "rdPersonalGuardar_Click", "errorProvider");
                } : (Action)null);
                Assert.Null(error);
                DatosPersonal nuevo = Listado(lista);
                Assert.Equal(("JUAN", "PEREZ", cargo.IdCargo, true, true), (nuevo.Nombres, nuevo.Apellidos, nuevo.Cargo.IdCargo, nuevo.UsaCarnet, nuevo.UsuarioAplicacion));
                Assert.Equal(("U" + _cedula, Crypto.EncryptString("clave"), EnumRol.Administrador),
                    (nuevo.SeguridadInfo.UserName, nuevo.SeguridadInfo.Password, nuevo.SeguridadInfo.Rol));

                var grid = Formularios.Campo<RadGridView>(lista, "gridPersonal");
                grid.CurrentRow = grid.Rows.Single(r => ((DatosPersonal)r.DataBoundItem).Cedula == _cedula);
                error = "sin abrir";
                Modales.Atender(() => Formularios.Clic(lista, "rdEditar_Click"), f => f is frmDetallePersonal ficha ? () =>
                {
                    Escribir(ficha, "txtApellidos", "Gomez");
                    Formularios.Campo<RadDropDownList>(ficha, "rdCargo").SelectedValue = 0;
                    error = Modales.Guardar(ficha, "rdPersonalGuardar_Click", "errorProvider");
                } : (Action)null);
                Assert.Null(error);
                DatosPersonal editado = Listado(lista);
                Assert.Equal((nuevo.IdPersonal, "GOMEZ", (DatosCargo)null), (editado.IdPersonal, editado.Apellidos, editado.Cargo));
            }
        }

        [Fact]
        public void LaFichaRechazaCelularInvalidoUsuarioEnUsoYCarnetRepetido()
        {
            Bd.NuevoPersonal(_cedula);
            Assert.True(new Seguridad(Bd.Cadena).Guardar(new DatosSeguridad { IdPersonal = 0, UserName = "U" + _cedula, Password = "x" }, true));
            using (var ficha = new frmDetallePersonal())
            {
                ficha.Show();
                var errores = Formularios.Campo<ErrorProvider>(ficha, "errorProvider");
                Llenar(ficha, 0, false, false);
                Escribir(ficha, "txtCelular", "6123-4567");
                Formularios.Clic(ficha, "rdPersonalGuardar_Click");
                Assert.Contains("formato", errores.GetError(Formularios.Campo<Control>(ficha, "txtCelular")));

                Llenar(ficha, 0, false, true);
                Formularios.Clic(ficha, "rdPersonalGuardar_Click");
                Assert.Contains("en uso", errores.GetError(Formularios.Campo<Control>(ficha, "txtUserName")));

                Llenar(ficha, 0, true, false);
                Formularios.Clic(ficha, "rdPersonalGuardar_Click");
                Assert.Contains("Carnet ya existe", errores.GetError(Formularios.Campo<Control>(ficha, "txtCedula")));
                Assert.False(ficha.IsDisposed);
            }
            Assert.Single(Bd.Consultar(Bd.Cadena, "SELECT idpersonal FROM personal WHERE cedula = @p0", _cedula).Rows);
        }

        [Fact]
        public void UnCargoSeAgregaYSeEditaEnSuPantalla()
        {
            using (var cargos = new frmCargos())
            {
                cargos.Show();
                var descripcion = Formularios.Campo<Control>(cargos, "txtDescripcion");
                var grid = Formularios.Campo<RadGridView>(cargos, "gridCargos");
                Func<int, string[]> conId = id => grid.Rows.Select(r => (DatosCargo)r.DataBoundItem).Where(c => c.IdCargo == id || c.Descripcion.EndsWith(_cedula)).Select(c => c.Descripcion).ToArray();

                descripcion.Text = "  ";
                Formularios.Clic(cargos, "rdGuardar_Click");
                Assert.NotEmpty(Formularios.Campo<ErrorProvider>(cargos, "errProvider").GetError(descripcion));

                descripcion.Text = " ANALISTA " + _cedula;
                Formularios.Clic(cargos, "rdGuardar_Click");
                Assert.Equal("", descripcion.Text);
                GridViewRowInfo fila = grid.Rows.Single(r => ((DatosCargo)r.DataBoundItem).Descripcion == "ANALISTA " + _cedula);
                int idCargo = ((DatosCargo)fila.DataBoundItem).IdCargo;

                grid.CurrentRow = fila;
                Formularios.Clic(cargos, "rdEditar_Click");
                Assert.Equal("ANALISTA " + _cedula, descripcion.Text);
                descripcion.Text = "JEFE " + _cedula;
                Formularios.Clic(cargos, "rdGuardar_Click");
                Assert.Equal(new[] { "JEFE " + _cedula }, conId(idCargo));
            }
        }
    }
}
