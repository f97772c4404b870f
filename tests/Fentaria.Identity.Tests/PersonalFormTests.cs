/*
 * Drives the staff list frmPersonal, its detail form frmDetallePersonal and the position screen
 * frmCargos through their event handlers, then checks the grids bound to business objects. Ficha
 * opens the detail form from a list handler and lets the test fill it. It then presses save and
 * returns the errorProvider text for the named controls, which is null when the save went through.
 * Dispose removes the worker, the user "U" plus the cédula, and every position whose description
 * ends in a space and the cédula.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Fentaria.Identity.Business;
using Telerik.WinControls.UI;
using Xunit;
using static Fentaria.Identity.Tests.Formularios;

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

        private void Llenar(frmDetallePersonal ficha, object idCargo, bool carnet, bool usuario)
        {
            // Pairs of control name and text. The lower-case "u" in the user name comes back
            // upper-cased after the save.
            string[] valores = { "txtCedula", _cedula, "txtNombres", "Juan", "txtApellidos", "Perez", "txtDireccion", "Calle 1",
                                 "txtCelular", "61234567", "txtUserName", "u" + _cedula, "txtPassword", "clave" };
            for (int i = 0; i < valores.Length; i += 2)
                Ctl(ficha, valores[i]).Text = valores[i + 1];
            // A position id of 0 is passed when a test needs no real position.
            Campo<RadDropDownList>(ficha, "rdCargo").SelectedValue = idCargo;
            Campo<RadCheckBox>(ficha, "rdUtilizaCarnet").Checked = carnet;
            Campo<RadCheckBox>(ficha, "rdTieneAccesoAplicacion").Checked = usuario;
        }

        // Opens frmDetallePersonal with the list's handler, changes it and saves; returns the errors when refused.
        private static string Ficha(frmPersonal lista, string manejador, Action<frmDetallePersonal> cambiar)
        {
            string error = "sin abrir";
            // The selector returns an action only for a frmDetallePersonal and null for any other
            // form. error stays "sin abrir" if no detail form opened.
            Atender(() => Clic(lista, manejador), f => f is frmDetallePersonal ficha ? () =>
            {
                cambiar(ficha);
                error = Guardar(ficha, "rdPersonalGuardar_Click", "errorProvider", "txtCedula", "txtCelular", "txtUserName", "rdCargo");
            } : (Action)null);
            return error;
        }

        [Fact]
        public void UnTrabajadorSeAgregaSinRepetirCarnetNiUsuarioYSeEditaDesdeLaLista()
        {
            var cargo = new DatosCargo { Descripcion = "OPERADOR " + _cedula };
            Assert.True(new Cargo(Bd.Cadena).Guardar(cargo));
            using (var lista = new frmPersonal())
            {
                lista.Show();
                var grid = Campo<RadGridView>(lista, "gridPersonal");
                Func<DatosPersonal> listado = () => ((IEnumerable<DatosPersonal>)grid.DataSource).Single(p => p.Cedula == _cedula);

                // A save the database refuses leaves the form open, with empty credentials; those typed afterwards are stored.
                Assert.Null(Ficha(lista, "rdNuevo_Click", ficha =>
                {
                    Llenar(ficha, cargo.IdCargo, true, false);
                    Ctl(ficha, "txtUserName").Text = Ctl(ficha, "txtPassword").Text = "";
                    Ctl(ficha, "txtDireccion").Text = new string('X', 501);
                    Clic(ficha, "rdPersonalGuardar_Click");
                    // The refused save leaves the same form open, so the next Llenar refills it
                    // and Ficha's own save then stores it.
                    Assert.False(ficha.IsDisposed);
                    Llenar(ficha, cargo.IdCargo, true, true);
                }));
                DatosPersonal nuevo = listado();
                Assert.Equal(("JUAN", "PEREZ", cargo.IdCargo, true, true), (nuevo.Nombres, nuevo.Apellidos, nuevo.Cargo.IdCargo, nuevo.UsaCarnet, nuevo.UsuarioAplicacion));
                // Names are upper-cased, the password is stored encrypted and the role is
                // Administrador.
                Assert.Equal(("U" + _cedula, Crypto.EncryptString("clave"), EnumRol.Administrador),
                    (nuevo.SeguridadInfo.UserName, nuevo.SeguridadInfo.Password, nuevo.SeguridadInfo.Rol));
                // Another one with the same user name, or the same cédula (the badge number), is refused.
                Assert.Contains("en uso", Ficha(lista, "rdNuevo_Click", ficha => Llenar(ficha, 0, false, true)));
                Assert.Contains("Carnet ya existe", Ficha(lista, "rdNuevo_Click", ficha => Llenar(ficha, 0, true, false)));
                // No position picked in the list.
                Assert.Contains("Especifique el cargo", Ficha(lista, "rdNuevo_Click", ficha =>
                {
                    Llenar(ficha, 0, false, false);
                    // SelectedIndex -1 clears the selection that Llenar set.
                    Campo<RadDropDownList>(ficha, "rdCargo").SelectedIndex = -1;
                }));

                // The current row tells rdEditar_Click which worker to open.
                grid.CurrentRow = grid.Rows.Single(r => ((DatosPersonal)r.DataBoundItem).Cedula == _cedula);
                Assert.Null(Ficha(lista, "rdEditar_Click", ficha =>
                {
                    Ctl(ficha, "txtApellidos").Text = "Gomez";
                    // Position id 0 leaves the worker with no position, as the final check shows.
                    Campo<RadDropDownList>(ficha, "rdCargo").SelectedValue = 0;
                }));
                // The worker has no photo: the silhouette shown on the form is not stored.
                Assert.Equal((nuevo.IdPersonal, "GOMEZ", (DatosCargo)null, (byte[])null), (listado().IdPersonal, listado().Apellidos, listado().Cargo, listado().Fotografia));
            }
        }

        [Fact]
        public void UnCargoSeAgregaYSeEditaEnSuPantalla()
        {
            using (var cargos = new frmCargos())
            {
                cargos.Show();
                Control descripcion = Ctl(cargos, "txtDescripcion");
                var grid = Campo<RadGridView>(cargos, "gridCargos");
                // The leading space is trimmed on save; the row is then found without it.
                descripcion.Text = " ANALISTA " + _cedula;
                Clic(cargos, "rdGuardar_Click");
                grid.CurrentRow = grid.Rows.Single(r => ((DatosCargo)r.DataBoundItem).Descripcion == "ANALISTA " + _cedula);
                int id = ((DatosCargo)grid.CurrentRow.DataBoundItem).IdCargo;

                Clic(cargos, "rdEditar_Click");
                Assert.Equal("ANALISTA " + _cedula, descripcion.Text);
                descripcion.Text = "JEFE " + _cedula;
                Clic(cargos, "rdGuardar_Click");
                // Exactly one row matches the id or the cédula suffix, and it carries the new
                // text: the edit changed the row in place instead of adding a second one.
                Assert.Equal(new[] { "JEFE " + _cedula }, grid.Rows.Select(r => (DatosCargo)r.DataBoundItem)
                    .Where(c => c.IdCargo == id || c.Descripcion.EndsWith(_cedula)).Select(c => c.Descripcion));
            }
        }
    }
}
