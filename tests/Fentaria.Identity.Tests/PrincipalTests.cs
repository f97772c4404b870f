/*
 * Exercises the main menu and the about box of the program against the test database. The
 * connection check passes on the real BD_MARCAJE entry and fails once that entry's port is broken
 * in memory. The menu is opened through a helper that sets Util.Tipo before showing the form and
 * restores it afterwards. The helper then reports which of four tiles are enabled, so each role
 * and Tipo combination reduces to one bool array. The status bar and the about labels are compared
 * against values taken from the connection string, the host and the assembly.
 */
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
using static Fentaria.Identity.Tests.Formularios;

namespace Fentaria.Identity.Tests
{
    /// <summary>
    /// The "BaseDatos" collection makes xUnit run these tests one after another with the other
    /// database test classes, never in parallel with them.
    /// </summary>
    [Collection("BaseDatos")]
    public class PrincipalTests
    {
        public PrincipalTests()
        {
            // xUnit builds a new instance for every test, so Bd.Iniciar runs before each one.
            Bd.Iniciar();
        }

        [Fact]
        public void LaConexionSeCompruebaContraBdMarcaje()
        {
            Assert.True(Program.ConexionDisponible());

            // The entry is changed in memory only: the config file stays as it is.
            ConnectionStringSettings entrada = ConfigurationManager.ConnectionStrings["BD_MARCAJE"];
            string original = entrada.ConnectionString;
            // The lookup finds ConfigurationElement's private bool field whose name contains
            // "readonly" and clears it. Otherwise setting ConnectionString on the loaded element
            // throws. Single fails if no such field exists, or if more than one matches.
            typeof(ConfigurationElement).GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                .Single(f => f.FieldType == typeof(bool) && f.Name.ToLowerInvariant().Contains("readonly")).SetValue(entrada, false);
            try
            {
                // Changing the port ",1433" to ",1" points the connection at a port with nothing
                // listening, and Connect Timeout=2 makes the failed check return within about two
                // seconds.
                entrada.ConnectionString = original.Replace(",1433", ",1") + ";Connect Timeout=2";
                Assert.False(Program.ConexionDisponible());
            }
            finally
            {
                // Restored in finally so that later tests in the same process see the real
                // connection string even when the assert fails.
                entrada.ConnectionString = original;
            }
        }

        // Opens the menu as the login does (Tipo read on load) and returns which tiles are enabled.
        private static bool[] Mosaicos(string tipo, string usuario, EnumRol rol = EnumRol.Administrador, Action<frmPrincipal> ver = null)
        {
            // The menu reads Util.Tipo while it loads, so the value must be set before Show and
            // can be put back to "NORMAL" right after.
            Util.Tipo = tipo;
            using (var menu = new frmPrincipal { userInfo = usuario == null ? null : new DatosSeguridad { UserName = usuario, Rol = rol } })
            {
                menu.Show();
                Util.Tipo = "NORMAL";
                ver?.Invoke(menu);
                // The names are read in a fixed order (cargos, marcajes, reporteador, registro),
                // so each caller compares arrays position by position.
                return new[] { "rltCargos", "rltMarcajes", "rltReporteador", "rltRegistro" }.Select(n => Campo<RadLiveTileElement>(menu, n).Enabled).ToArray();
            }
        }

        [Fact]
        public void ElMenuMuestraLosMosaicosSegunRolYTipoYLaBarraDeEstado()
        {
            var cadena = new SqlConnectionStringBuilder(Bd.Cadena);
            // First throws if the host has no IPv4 address, which fails the test before the menu
            // is opened.
            IPAddress ip = Dns.GetHostEntry(Dns.GetHostName()).AddressList.First(a => a.AddressFamily == AddressFamily.InterNetwork);
            Assert.Equal(new[] { true, true, true, true }, Mosaicos("NORMAL", "JEFE", EnumRol.Supervisor, menu => Assert.Equal(
                new[] { "JEFE", cadena.DataSource + "\\" + cadena.InitialCatalog, Dns.GetHostName(), ip.ToString() },
                new[] { Ctl(menu, "btnUserInfo").Text }.Concat(new[] { "lblBd2", "lblPc2", "lblIp2" }.Select(n => Campo<RadLabelElement>(menu, n).Text)))));
            // Another Tipo loses positions and reports; only the Supervisor has Registro; no user, no user button.
            Assert.Equal(new[] { false, false, false, false }, Mosaicos("OTRO", "ADMIN"));
            // The Sistema role gets every tile except Registro.
            Assert.Equal(new[] { true, true, true, false }, Mosaicos("NORMAL", "SIS", EnumRol.Sistema));
            Mosaicos("NORMAL", null, ver: menu => Assert.False(Ctl(menu, "btnUserInfo").Visible));
        }

        [Fact]
        public void AcercaDeMuestraProductoVersionYCopyrightDelEnsamblado()
        {
            using (var acerca = new frmAcerca())
            {
                acerca.Show();
                Assert.Equal(new[] { "Fentaria Identity", "Versión 1.0.0.0", "Copyright © Fentaria" },
                    new[] { "lblProducto", "lblVersion", "lblCopyright" }.Select(n => Ctl(acerca, n).Text));
            }
        }
    }
}
