/*
 * Runs the setup wizard frmInstalacion in a separate AppDomain and then checks what it wrote to
 * disk. The test writes a connection file in a temporary folder and copies the program's
 * configuration, pointing it at that file. UsarAsistente then runs inside the new domain through
 * DoCallBack. The result comes back only as a string in the domain's data slot, and an exception
 * thrown there is appended to that string instead of escaping. After the run, the saved
 * configuration is reopened to check its protected connection strings and rewritten settings.
 */
using System;
using System.Configuration;
using System.IO;
using Fentaria.Identity.Wizard;
using Xunit;
using static Fentaria.Identity.Tests.Formularios;

namespace Fentaria.Identity.Tests
{
    // The setup wizard saves into the configuration of its application domain and then restarts the
    // program. It runs here in a domain of its own whose configuration is a copy of the program's,
    // pointed at a settings file of the test; with no entry assembly there, Application.Restart
    // refuses instead of starting the test runner again.
    [Collection("BaseDatos")]
    public class InstalacionTests
    {
        /// <summary>
        /// Static, so the callback carries no test instance into the other domain.
        /// </summary>
        private static void UsarAsistente()
        {
            var resultado = "";
            try
            {
                using (var asistente = new frmInstalacion())
                {
                    asistente.Show();
                    resultado += string.Join(" ", Ctl(asistente, "txtServidor").Text, Ctl(asistente, "txtBaseDatosTienda").Text, Ctl(asistente, "txtUsuario").Text, Ctl(asistente, "txtPassword").Text);
                    resultado += " | " + string.Concat(Responder(() => Clic(asistente, "btnVerificar_Click")));
                    // Pressing install is expected to throw NotSupportedException, the refused
                    // restart. The messages shown before the throw are kept in guardado.
                    string guardado = string.Concat(Responder(() => Assert.Throws<NotSupportedException>(() => Clic(asistente, "btnInstalar_Click"))));
                    resultado += " | reinicio " + guardado;
                }
            }
            catch (Exception ex)
            {
                resultado += ex.ToString();
            }
            // The value is stored in this domain's data; the test reads it with GetData on the
            // domain object.
            AppDomain.CurrentDomain.SetData("resultado", resultado);
        }

        [Fact]
        public void ElAsistenteLeeElArchivoDeConexionVerificaYGuardaLaConexionProtegida()
        {
            // A random folder name keeps separate runs from sharing files.
            string carpeta = Path.Combine(Path.GetTempPath(), "fentaria-instalacion-" + Path.GetRandomFileName());
            Directory.CreateDirectory(carpeta);
            AppDomain dominio = null;
            try
            {
                string archivo = Path.Combine(carpeta, "Conexion.txt"), config = Path.Combine(carpeta, "Fentaria.Identity.exe.config");
                File.WriteAllLines(archivo, new[] { "SPDV", "127.0.0.1,1433", "1", "fentaria", UtilTests.Cifrar("fentaria") }, System.Text.Encoding.Default);
                // Three rewrites are made: the Conexion.txt value becomes the absolute path of the
                // test file, "NORMAL" becomes "X", and ResetConnectionString is turned on, so the
                // wizard starts from a reset state.
                File.WriteAllText(config, File.ReadAllText(ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).FilePath)
                    .Replace("value=\"Conexion.txt\"", "value=\"" + archivo + "\"").Replace("value=\"NORMAL\"", "value=\"X\"").Replace("\"ResetConnectionString\" value=\"false\"", "\"ResetConnectionString\" value=\"true\""));

                // Same ApplicationBase as the test, so the program's assemblies load in the new
                // domain; only the configuration file differs.
                dominio = AppDomain.CreateDomain("Instalacion", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
                dominio.DoCallBack(UsarAsistente);
                string resultado = (string)dominio.GetData("resultado");
                Assert.StartsWith("127.0.0.1,1433 SPDV fentaria fentaria | ", resultado);
                Assert.Contains("correctamente la conexion a Base de Datos del Sistema", resultado);
                Assert.Contains("reinicio Fentaria : Se ha guardado correctamente la conexion a Base de Datos de la Aplicacion", resultado);

                Configuration guardada = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = config }, ConfigurationUserLevel.None);
                // The connectionStrings section must be written encrypted; the last assertion
                // confirms the password no longer appears as plain text in the file.
                Assert.True(guardada.ConnectionStrings.SectionInformation.IsProtected);
                Assert.Equal("Data Source=127.0.0.1,1433;Initial Catalog=SPDV;Integrated Security=False;User ID=fentaria;Password=fentaria",
                    guardada.ConnectionStrings.ConnectionStrings["SPDV"].ConnectionString);
                // BD_MARCAJE is saved with the same server and credentials but with no Initial
                // Catalog.
                Assert.Equal("Data Source=127.0.0.1,1433;Integrated Security=False;User ID=fentaria;Password=fentaria",
                    guardada.ConnectionStrings.ConnectionStrings["BD_MARCAJE"].ConnectionString);
                // The wizard itself rewrote the "X" value to "OTRO" and turned
                // ResetConnectionString off again.
                Assert.Equal(("OTRO", "false"), (guardada.AppSettings.Settings["Tipo"].Value, guardada.AppSettings.Settings["ResetConnectionString"].Value));
                Assert.DoesNotContain("Password=fentaria", File.ReadAllText(config));
            }
            finally
            {
                // The domain is unloaded only if it was created, and the folder is removed even
                // when an assertion failed.
                if (dominio != null) AppDomain.Unload(dominio);
                Directory.Delete(carpeta, true);
            }
        }
    }
}
