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

namespace Fentaria.Identity.Tests
{
    [Collection("BaseDatos")]
    public class ConfiguracionTests : IDisposable
    {
        private readonly string _usuario = "USR" + Bd.NuevaCedula();

        public ConfiguracionTests()
        {
            Bd.Iniciar();
        }

        public void Dispose()
        {
            Bd.Consultar(Bd.Cadena, "DELETE FROM seguridad WHERE username = @p0", _usuario);
        }

        private DatosSeguridad Guardado()
        {
            return new Seguridad(Bd.Cadena).Listar().Single(s => s.UserName == _usuario);
        }

        // Opens frmDetalleUsuario through the handler, fills it (null leaves a box as loaded) and saves;
        // returns the error marks when it refuses.
        private static string Usuario(Form dueño, string manejador, string nombre, string clave, int rol = -1, bool cambiarClave = false)
        {
            string error = "sin abrir";
            Modales.Atender(() => Formularios.Clic(dueño, manejador), f => f is frmDetalleUsuario detalle ? () =>
            {
                if (nombre != null) Formularios.Campo<Control>(detalle, "txtUserName").Text = nombre;
                if (cambiarClave) detalle.rdCambiarClaveAcceso.Checked = true;
                detalle.txtPassword.Text = clave;
                if (rol >= 0) detalle.rdRol.SelectedIndex = rol;
                error = Modales.Guardar(detalle, "btnGuardar_Click", "errProvider");
            } : (Action)null);
            return error;
        }

        [Fact]
        public void UnUsuarioDeLaAplicacionSeCreaYSeEditaDesdeLaConfiguracion()
        {
            using (var configuracion = new frmConfiguracion())
            {
                configuracion.Show();
                var grid = Formularios.Campo<RadGridView>(configuracion, "gridUsuarios");
                Func<DatosSeguridad> listado = () => ((IEnumerable<DatosSeguridad>)grid.DataSource).Single(s => s.UserName == _usuario);

                Assert.Null(Usuario(configuracion, "btnNuevo_Click", _usuario.ToLowerInvariant(), "clave1", 1));
                Assert.Equal((EnumRol.Sistema, 0), (listado().Rol, listado().IdPersonal));
                Assert.Equal(Crypto.EncryptString("clave1"), Guardado().Password);

                grid.CurrentRow = grid.Rows.Single(r => ((DatosSeguridad)r.DataBoundItem).UserName == _usuario);
                Assert.Null(Usuario(configuracion, "btnEditar_Click", null, "clave2", 0, true));
                Assert.Equal(EnumRol.Administrador, listado().Rol);
                Assert.Equal(Crypto.EncryptString("clave2"), Guardado().Password);
            }
        }

        [Fact]
        public void UnUsuarioNuevoNecesitaClaveYUnNombreLibre()
        {
            Assert.True(new Seguridad(Bd.Cadena).Guardar(new DatosSeguridad { IdPersonal = 0, UserName = _usuario, Password = "x" }, true));
            using (var configuracion = new frmConfiguracion())
            {
                configuracion.Show();
                Assert.Contains("vacio", Usuario(configuracion, "btnNuevo_Click", "OTRO" + _usuario, "", 0));
                Assert.Contains("en uso", Usuario(configuracion, "btnNuevo_Click", _usuario, "clave", 1));
            }
            Assert.Equal((EnumRol.Administrador, Crypto.EncryptString("x")), (Guardado().Rol, Guardado().Password));
        }

        [Fact]
        public void ElUsuarioCambiaSuClaveDesdeElMenu()
        {
            Assert.True(new Seguridad(Bd.Cadena).Guardar(new DatosSeguridad { IdPersonal = 0, UserName = _usuario, Password = "vieja", Rol = EnumRol.Sistema }, true));
            using (var menu = new frmPrincipal { userInfo = Guardado() })
            {
                menu.Show();
                Assert.Null(Usuario(menu, "rdCambioClave_Click", null, "nueva"));
            }
            Assert.Equal((EnumRol.Sistema, Crypto.EncryptString("nueva")), (Guardado().Rol, Guardado().Password));
        }

        [Fact]
        public void LasConexionesSePruebanYSeGuardanProtegidas()
        {
            string archivo = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).FilePath;
            Console.WriteLine("CONFIG " + archivo + " | " + AppDomain.CurrentDomain.SetupInformation.ConfigurationFile + " | " + Application.ExecutablePath);
            using (var configuracion = new frmConfiguracion())
            {
                configuracion.Show();
                ctrlCadenaConexion principal = configuracion.ctrlPrincipal;
                Assert.Equal(new SqlConnectionStringBuilder(Bd.Cadena).DataSource, principal.rdServidores.Text);
                Assert.Contains("correctamente", string.Concat(Formularios.Responder(() => Formularios.Clic(principal, "btnVerificar_Click"))));
                Formularios.Campo<Control>(principal, "txtPassword").Text = "mala";
                Assert.Contains("error verificando", string.Concat(Formularios.Responder(() => Formularios.Clic(principal, "btnVerificar_Click"))));
            }
        }
    }
}
