/*
 * Tests user administration and connection settings in frmConfiguracion, and the password change
 * offered by frmPrincipal. Usuario opens frmDetalleUsuario through a private handler, fills its
 * boxes, runs its save handler through Formularios.Guardar and returns null when the save closed
 * the form, or "rechazado:" with the error marks of the name, password and role fields when it
 * stayed open. Each test works on a user name of its own, read back from the database by Guardado
 * and deleted in Dispose. The connection test edits the config file of the test run and puts the
 * original text back in its finally block.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Fentaria.Identity.Business;
using Telerik.WinControls.UI;
using Xunit;
using static Fentaria.Identity.Tests.Formularios;

namespace Fentaria.Identity.Tests
{
    [Collection("BaseDatos")]
    public class ConfiguracionTests : IDisposable
    {
        /// <summary>
        /// A unique name, so the delete in Dispose and the Single lookups touch only this test's
        /// user.
        /// </summary>
        private readonly string _usuario = "USR" + Bd.NuevaCedula();

        public ConfiguracionTests()
        {
            Bd.Iniciar();
        }

        public void Dispose()
        {
            Bd.Consultar(Bd.Cadena, "DELETE FROM seguridad WHERE username = @p0", _usuario);
        }

        /// <summary>
        /// Single throws when the user is missing or listed twice, so a failed or doubled save
        /// shows up here.
        /// </summary>
        private DatosSeguridad Guardado()
        {
            return new Seguridad(Bd.Cadena).Listar().Single(s => s.UserName == _usuario);
        }

        // Opens frmDetalleUsuario through the handler, fills it (null leaves a box as loaded) and saves;
        // returns the error marks when it refuses.
        private static string Usuario(Form dueño, string manejador, string nombre, string clave, int rol = -1, bool cambiarClave = false, string rolEscrito = null)
        {
            // Stays "sin abrir" when no frmDetalleUsuario appears, which makes the callers' null
            // and Contains checks fail.
            string error = "sin abrir";
            // Only the detail form gets the filling action; any message box raised meanwhile is
            // answered with OK.
            Atender(() => Clic(dueño, manejador), f => f is frmDetalleUsuario detalle ? () =>
            {
                if (nombre != null) Ctl(detalle, "txtUserName").Text = nombre;
                if (cambiarClave) detalle.rdCambiarClaveAcceso.Checked = true;
                if (clave != null) detalle.txtPassword.Text = clave;
                if (rol >= 0) detalle.rdRol.SelectedIndex = rol;
                if (rolEscrito != null) detalle.rdRol.Text = rolEscrito;
                // Guardar returns null once the save handler has closed and disposed the form.
                error = Guardar(detalle, "btnGuardar_Click", "errProvider", "txtUserName", "txtPassword", "rdRol");
            } : (Action)null);
            return error;
        }

        [Fact]
        public void UnUsuarioDeLaAplicacionSeCreaSeEditaYSuNombreNoSeRepite()
        {
            using (var configuracion = new frmConfiguracion())
            {
                configuracion.Show();
                var grid = Campo<RadGridView>(configuracion, "gridUsuarios");
                // An empty password must be refused with a mark containing "vacio".
                Assert.Contains("vacio", Usuario(configuracion, "btnNuevo_Click", _usuario, "", 1));
                // A role typed instead of picked from the list.
                Assert.Contains("vacio", Usuario(configuracion, "btnNuevo_Click", _usuario, "clave1", rolEscrito: "JEFE"));
                // The lower-case name is accepted; the next line finds it under the upper-case
                // _usuario, and role index 1 is stored as Sistema with IdPersonal 0 and the
                // encrypted password.
                Assert.Null(Usuario(configuracion, "btnNuevo_Click", _usuario.ToLowerInvariant(), "clave1", 1));
                Assert.Equal((EnumRol.Sistema, 0, Crypto.EncryptString("clave1")), (Guardado().Rol, Guardado().IdPersonal, Guardado().Password));
                // The same name again in upper case must be refused as "en uso".
                Assert.Contains("en uso", Usuario(configuracion, "btnNuevo_Click", _usuario, "clave", 0));

                // Editing works on the grid's current row, so the test user's row is selected
                // first.
                grid.CurrentRow = grid.Rows.Single(r => ((DatosSeguridad)r.DataBoundItem).UserName == _usuario);
                // Role index 0 with "cambiar clave" checked stores Administrador and the new
                // encrypted password.
                Assert.Null(Usuario(configuracion, "btnEditar_Click", null, "clave2", 0, true));
                // The grid's data source must already show the new role after the save.
                Assert.Equal(EnumRol.Administrador, ((IEnumerable<DatosSeguridad>)grid.DataSource).Single(s => s.UserName == _usuario).Rol);
                Assert.Equal(Crypto.EncryptString("clave2"), Guardado().Password);
                // Without "cambiar clave" the stored password stays as it is.
                grid.CurrentRow = grid.Rows.Single(r => ((DatosSeguridad)r.DataBoundItem).UserName == _usuario);
                // Role index 1 turns the user back into Sistema while the password box is left as
                // loaded.
                Assert.Null(Usuario(configuracion, "btnEditar_Click", null, null, 1));
                Assert.Equal((EnumRol.Sistema, Crypto.EncryptString("clave2")), (Guardado().Rol, Guardado().Password));
            }
        }

        [Fact]
        public void ElUsuarioCambiaSuClaveDesdeElMenu()
        {
            // The password is given plainly here; after the change it must be stored encrypted.
            Assert.True(new Seguridad(Bd.Cadena).Guardar(new DatosSeguridad { IdPersonal = 0, UserName = _usuario, Password = "vieja", Rol = EnumRol.Sistema }, true));
            using (var menu = new frmPrincipal { userInfo = Guardado() })
            {
                menu.Show();
                // The handler opens the detail form for the logged user, and only the password is
                // filled in.
                Assert.Null(Usuario(menu, "rdCambioClave_Click", null, "nueva"));
            }
            // The role stays Sistema; only the password changes.
            Assert.Equal((EnumRol.Sistema, Crypto.EncryptString("nueva")), (Guardado().Rol, Guardado().Password));
        }

        [Fact]
        public void LasConexionesSePruebanYSeGuardanProtegidas()
        {
            // The save writes the config file OpenExeConfiguration opens: the test assembly's copy of App.config.
            string archivo = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).FilePath, copia = File.ReadAllText(archivo), cadena;
            // The finally block writes the original text back and refreshes the cached section, so
            // later tests read the original connection strings.
            try
            {
                using (var configuracion = new frmConfiguracion())
                {
                    configuracion.Show();
                    ctrlCadenaConexion principal = configuracion.ctrlPrincipal;
                    // The server box is loaded from the data source of the current BD_MARCAJE
                    // connection string.
                    Assert.Equal(new SqlConnectionStringBuilder(Bd.Cadena).DataSource, principal.rdServidores.Text);
                    // The texts of all boxes are joined, so the check holds wherever the word
                    // appears.
                    Assert.Contains("correctamente", string.Concat(Responder(() => Clic(principal, "btnVerificar_Click"))));
                    Ctl(principal, "txtPassword").Text = "mala";
                    Assert.Contains("error verificando", string.Concat(Responder(() => Clic(principal, "btnVerificar_Click"))));
                    // The database list of a server that refuses the login.
                    Assert.Contains("error verificando", string.Concat(Responder(() => Clic(principal, "rdBaseDatos_Click"))));
                    // Integrated security needs no user or password: the connection itself is tried.
                    Campo<RadCheckBox>(principal, "chkSeguridadIntegrada").Checked = true;
                    // The chained assignment clears both the user and the password box.
                    Ctl(principal, "txtUsuario").Text = Ctl(principal, "txtPassword").Text = "";
                    // Only that some box appears is checked, since whether the integrated login
                    // works depends on the machine.
                    Assert.NotEmpty(Responder(() => Clic(principal, "btnVerificar_Click")));
                    Campo<RadCheckBox>(principal, "chkSeguridadIntegrada").Checked = false;
                    // The server search, clicked twice while it runs; here it fails (Mono has no enumerator) and says so.
                    var busqueda = Campo<System.ComponentModel.BackgroundWorker>(principal, "worker");
                    // The wait on IsBusy keeps the run inside Responder until the background
                    // search ends, so the box it raises is answered and counted here.
                    Assert.Contains("error buscando los servidores", string.Concat(Responder(() =>
                    {
                        Clic(principal, "rdServidores_Click");
                        Clic(principal, "rdServidores_Click");
                        Escaner.Esperar(() => !busqueda.IsBusy);
                    })));
                    // Saving the application connection must report that a restart is needed.
                    Assert.Contains("reinicie", string.Concat(Responder(() => Clic(configuracion.ctrlAplicacion, "btnGuardar_Click"))));
                    // Kept for comparison after the form is disposed.
                    cadena = configuracion.ctrlAplicacion.CreateConnectionString();
                }
                // The section is opened again from disk, so the checks see what the save wrote.
                ConnectionStringsSection seccion = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).ConnectionStrings;
                Assert.True(seccion.SectionInformation.IsProtected);
                Assert.Equal(cadena, seccion.ConnectionStrings["SPDV"].ConnectionString);
                Assert.Contains("Catalog=SPDV", cadena);
                // The raw file must not contain the catalog name, which shows the section was
                // stored encrypted while the decrypted value matches.
                Assert.DoesNotContain("Catalog=SPDV", File.ReadAllText(archivo));
            }
            finally
            {
                File.WriteAllText(archivo, copia);
                // Without the refresh, ConfigurationManager would keep serving the section it had
                // cached.
                ConfigurationManager.RefreshSection("connectionStrings");
            }
        }
    }
}
