using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Fentaria.Identity.Business;
using Telerik.WinControls.UI;
using Xunit;

namespace Fentaria.Identity.Tests
{
    [Collection("BaseDatos")]
    public class PrincipalTests
    {
        public PrincipalTests()
        {
            Bd.Iniciar();
        }

        [Fact]
        public void LaConexionSeCompruebaContraBdMarcaje()
        {
            Assert.True(Program.ConexionDisponible());

            // The entry is changed in memory only: the config file stays as it is.
            ConnectionStringSettings entrada = ConfigurationManager.ConnectionStrings["BD_MARCAJE"];
            string original = entrada.ConnectionString;
            typeof(ConfigurationElement).GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                .Single(f => f.FieldType == typeof(bool) && f.Name.ToLowerInvariant().Contains("readonly")).SetValue(entrada, false);
            try
            {
                entrada.ConnectionString = original.Replace(",1433", ",1");
                Assert.False(Program.ConexionDisponible());
            }
            finally
            {
                entrada.ConnectionString = original;
            }
        }

        private static frmPrincipal Menu(string tipo, DatosSeguridad usuario)
        {
            Util.Tipo = tipo;
            var menu = new frmPrincipal { userInfo = usuario };
            menu.Show();
            Util.Tipo = "NORMAL";
            return menu;
        }

        private static bool[] Activos(frmPrincipal menu)
        {
            return new[] { "rltPersonal", "rltCargos", "rltMarcajes", "rltReporteador", "rltRegistro" }
                .Select(n => Formularios.Campo<RadLiveTileElement>(menu, n).Enabled).ToArray();
        }

        [Fact]
        public void ElSupervisorVeTodosLosMosaicosYLaBarraMuestraBaseEquipoEIp()
        {
            using (frmPrincipal menu = Menu("NORMAL", new DatosSeguridad { UserName = "JEFE", Rol = EnumRol.Supervisor }))
            {
                Assert.Equal(new[] { true, true, true, true, true }, Activos(menu));
                Assert.Equal("JEFE", Formularios.Campo<Control>(menu, "btnUserInfo").Text);

                var cadena = new SqlConnectionStringBuilder(Bd.Cadena);
                IPAddress ip = Dns.GetHostEntry(Dns.GetHostName()).AddressList.First(a => a.AddressFamily == AddressFamily.InterNetwork);
                Assert.Equal(new[] { cadena.DataSource + "\\" + cadena.InitialCatalog, Dns.GetHostName(), ip.ToString() },
                    new[] { "lblBd2", "lblPc2", "lblIp2" }.Select(n => Formularios.Campo<RadLabelElement>(menu, n).Text));
            }
        }

        [Fact]
        public void OtroTipoQuitaCargosYReportesYSoloElSupervisorTieneRegistro()
        {
            using (frmPrincipal menu = Menu("OTRO", new DatosSeguridad { UserName = "ADMIN", Rol = EnumRol.Administrador }))
                Assert.Equal(new[] { true, false, false, false, false }, Activos(menu));
            using (frmPrincipal menu = Menu("NORMAL", new DatosSeguridad { UserName = "SIS", Rol = EnumRol.Sistema }))
                Assert.Equal(new[] { true, true, true, true, false }, Activos(menu));
            using (frmPrincipal menu = Menu("NORMAL", null))
                Assert.False(Formularios.Campo<Control>(menu, "btnUserInfo").Visible);
        }

        [Fact]
        public void AcercaDeMuestraProductoVersionYCopyrightDelEnsamblado()
        {
            using (var acerca = new frmAcerca())
            {
                acerca.Show();
                Assert.Equal(new[] { "Fentaria Identity", "Versión 1.0.0.0", "Copyright © Fentaria" },
                    new[] { "lblProducto", "lblVersion", "lblCopyright" }.Select(n => Formularios.Campo<Control>(acerca, n).Text));
            }
        }
    }

    // Drives the modal forms a handler opens: a form `atender` gives an action for gets it, run after
    // the timer tick (so the boxes it opens are answered too); any other is answered OK and closed.
    internal static class Modales
    {
        public static List<string> Atender(Action accion, Func<Form, Action> atender)
        {
            var textos = new List<string>();
            var vistos = new HashSet<Form>();
            Exception fallo = null;
            using (var reloj = new Timer { Interval = 100 })
            {
                reloj.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && vistos.Add(f)).ToList())
                    {
                        Action a = atender(f);
                        if (a != null)
                        {
                            f.BeginInvoke(new Action(() =>
                            {
                                try { a(); }
                                catch (Exception ex) { fallo = ex; }
                                if (!f.IsDisposed && f.Visible) f.Close();
                            }));
                            continue;
                        }
                        textos.Add(f.Text + ": " + Texto(f));
                        f.DialogResult = DialogResult.OK;
                        f.Close();
                    }
                };
                reloj.Start();
                accion();
            }
            if (fallo != null) throw new Exception("Fallo atendiendo una ventana", fallo);
            return textos;
        }

        private static string Texto(Control control)
        {
            return string.Join(" ", control.Controls.Cast<Control>().Select(h => (h.Text + " " + Texto(h)).Trim()).Where(t => t.Length > 0));
        }

        /// <summary>Runs a form's save handler; when the form stays open, returns the error marks and closes it.</summary>
        public static string Guardar(Form form, string manejador, string proveedor)
        {
            Formularios.Clic(form, manejador);
            if (form.IsDisposed) return null;
            var errores = Formularios.Campo<ErrorProvider>(form, proveedor);
            string texto = string.Join(" ", Todos(form).Select(c => errores.GetError(c)).Where(t => t.Length > 0));
            form.Close();
            return texto;
        }

        private static IEnumerable<Control> Todos(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(h => new[] { h }.Concat(Todos(h)));
        }
    }
}
