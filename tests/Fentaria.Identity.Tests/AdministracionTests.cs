/*
 * Tests the administration button of frmMarcaje and the master password that guards the main menu,
 * driving the program's forms through Conducir and answering their message boxes. The first test
 * creates the master password file (Cont.txt) through the create-password window, then logs in
 * with a saved user and reaches frmPrincipal; the second writes the file beforehand and checks
 * that only the matching password opens the menu from frmSeguridad. The constructor moves any
 * existing Cont.txt to a temporary path so each test starts without it, and Dispose deletes what
 * the test wrote, puts the saved file back and removes the test user.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Fentaria.Identity.Business;
using Telerik.WinControls.UI;
using Xunit;
using static Fentaria.Identity.Tests.Escaner;
using static Fentaria.Identity.Tests.Formularios;

namespace Fentaria.Identity.Tests
{
    [Collection("BaseDatos")]
    public class AdministracionTests : IDisposable
    {
        // The master password file, beside the running executable (here xunit.console.exe).
        private static readonly string Cont = Path.GetDirectoryName(Environment.GetCommandLineArgs()[0]) + @"\Cont.txt";
        /// <summary>
        /// A fresh name for each test instance, so the cleanup in Dispose removes only the row this
        /// test created.
        /// </summary>
        private readonly string _usuario = "ADMIN" + Bd.NuevaCedula();
        /// <summary>
        /// GetTempFileName creates the file, so the constructor deletes it; afterwards its
        /// existence tells Dispose whether a Cont.txt was set aside and must be moved back.
        /// </summary>
        private readonly string _guardado = Path.GetTempFileName();

        public AdministracionTests()
        {
            Bd.Iniciar();
            Conectar();
            File.Delete(_guardado);
            if (File.Exists(Cont))
                File.Move(Cont, _guardado);
        }

        public void Dispose()
        {
            // The test's own Cont.txt is deleted first, because File.Move throws when the
            // destination already exists.
            File.Delete(Cont);
            if (File.Exists(_guardado))
                File.Move(_guardado, Cont);
            Bd.Consultar(Bd.Cadena, "DELETE FROM seguridad WHERE username = @p0", _usuario);
        }

        // Runs the action: each program window it opens modally goes once to 'usar'; message boxes are
        // closed and their texts returned.
        private static List<string> Conducir(Action accion, Action<Form> usar)
        {
            // Only windows in the same namespace as frmLogin go to 'usar'; any other modal form,
            // such as a message box, is answered with OK by Atender and its caption and texts are
            // returned.
            return Atender(accion, f => f.GetType().Namespace == typeof(frmLogin).Namespace ? () => usar(f) : (Action)null);
        }

        private static void Escribir(Form formulario, string caja, string texto) => Campo<RadTextBox>(formulario, caja).Text = texto;

        [Fact]
        public void ElBotonDeAdministracionCreaLaClaveMaestraYLuegoEntraConUsuario()
        {
            Assert.True(new Seguridad(Bd.Cadena).Guardar(new DatosSeguridad { UserName = _usuario, Password = "Clave.2026", Rol = EnumRol.Supervisor }, true));
            var pantalla = new frmMarcaje();
            try
            {
                // Showing the screen must open no message box at all.
                Assert.Empty(Responder(() => pantalla.Show()));

                // No Cont.txt yet: the two entries must match.
                List<string> textos = Conducir(() => Clic(pantalla, "btnAdministracion_Click"), clave =>
                {
                    Escribir(clave, "txtCont1", "MAESTRA1");
                    Escribir(clave, "txtCont2", "MAESTRA2");
                    // The first save with differing entries must give the mismatch box; the second
                    // entry is then corrected and saved again, which creates the file.
                    Clic(clave, "btnGuardar_Click");
                    Escribir(clave, "txtCont2", "MAESTRA1");
                    Clic(clave, "btnGuardar_Click");
                });
                Assert.Collection(textos, t => Assert.Contains("Contraseñas no coinciden.", t), t => Assert.Contains("Contraseña creada", t));
                // Cont.txt must hold exactly one line, the encrypted master password.
                Assert.Equal("MAESTRA1", Crypto.DecryptString(File.ReadAllLines(Cont).Single()));

                // With Cont.txt and users: the login, then the main menu.
                frmPrincipal menu = null;
                textos = Conducir(() => Clic(pantalla, "btnAdministracion_Click"), ventana =>
                {
                    // The callback runs once for each program window: first the login, then the
                    // main menu, which is captured and closed without further input.
                    if ((menu = ventana as frmPrincipal) != null)
                    {
                        ventana.Close();
                        return;
                    }
                    Escribir(ventana, "txtUserName", _usuario);
                    // The password with a lower-case first letter must be refused, so the login
                    // compares passwords case-sensitively; the correct one follows.
                    Escribir(ventana, "txtPassword", "clave.2026");
                    Clic(ventana, "btnAceptar_Click");
                    Escribir(ventana, "txtPassword", "Clave.2026");
                    Clic(ventana, "btnAceptar_Click");
                });
                Assert.Collection(textos, t => Assert.Contains("Usuario y/o Password no existen. Por favor verifique", t));
                // The null-conditional makes the assertion fail, rather than throw, when the menu
                // never opened.
                Assert.Equal(_usuario, menu?.userInfo.UserName);
                // A successful login must record the time of the last access.
                Assert.NotNull(new Seguridad(Bd.Cadena).Listar().Single(s => s.UserName == _usuario).FechaUltimoAcceso);
                // The marking screen must stay visible after the menu closes.
                Assert.True(pantalla.Visible);
            }
            finally
            {
                Cerrar(pantalla);
            }
        }

        [Fact]
        public void LaClaveMaestraDesbloqueaElMenuYOtraNo()
        {
            // The master file is written ahead, so frmSeguridad asks for the password instead of
            // creating one.
            File.WriteAllLines(Cont, new[] { Crypto.EncryptString("MAESTRA9") });
            bool menu = false;
            List<string> textos = Conducir(() => new frmSeguridad(new frmPrincipal { userInfo = null }, 1).ShowDialog(), ventana =>
            {
                if (ventana is frmPrincipal)
                {
                    menu = true;
                    ventana.Close();
                    return;
                }
                // An empty box gives "Debe insertar contraseña.", a wrong password gives
                // "Contraseña errada", and the right one opens frmPrincipal, which the branch
                // above marks and closes.
                Clic(ventana, "btnEntrar_Click");
                Escribir(ventana, "txtCont", "MAESTRA1");
                Clic(ventana, "btnEntrar_Click");
                Escribir(ventana, "txtCont", "MAESTRA9");
                Clic(ventana, "btnEntrar_Click");
                ventana.Close();
            });
            Assert.Collection(textos, t => Assert.Contains("Debe insertar contraseña.", t), t => Assert.Contains("Contraseña errada", t));
            Assert.True(menu);
        }
    }
}
