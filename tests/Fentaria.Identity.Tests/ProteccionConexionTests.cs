/*
 * Checks that Util's private ToggleConnectionStringProtection encrypts and decrypts the
 * connectionStrings section of a given program's config file. The test copies the runner's own
 * config next to an empty file named like the program, in a fresh temp folder. It then calls the
 * method through reflection: protect, protect again, unprotect. After each step it reads the file
 * text, or reopens it with OpenExeConfiguration, to check the stored and decrypted values.
 */
using System.Configuration;
using System.IO;
using System.Reflection;
using Fentaria.Identity.Business;
using Xunit;

namespace Fentaria.Identity.Tests
{
    public class ProteccionConexionTests
    {
        // Util.ProtectConnectionString/UnprotectConnectionString toggle the config of
        // Application.ExecutablePath, which here is the test runner's; the same toggle is run on a
        // copy of the program's config.
        private static void Alternar(string exe, bool proteger)
        {
            // Invoke passes exe and proteger positionally; any exception thrown inside reaches the
            // test wrapped in a TargetInvocationException.
            typeof(Util).GetMethod("ToggleConnectionStringProtection", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { exe, proteger });
        }

        [Fact]
        public void LaSeccionDeConexionesSeCifraYSeDescifra()
        {
            string carpeta = Path.Combine(Path.GetTempPath(), "fentaria-proteccion-" + Path.GetRandomFileName());
            Directory.CreateDirectory(carpeta);
            try
            {
                string exe = Path.Combine(carpeta, "Fentaria.Identity.exe");
                // OpenExeConfiguration(string) needs the exe path to exist, and an empty file is
                // enough for it to find exe + ".config".
                File.WriteAllBytes(exe, new byte[0]);
                File.Copy(ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).FilePath, exe + ".config");
                // The expected value comes from the runner's config, which is the file that was
                // just copied.
                string original = ConfigurationManager.ConnectionStrings["BD_MARCAJE"].ConnectionString;

                Alternar(exe, true);
                string texto = File.ReadAllText(exe + ".config");
                Assert.Contains("EncryptedData", texto);
                // Once the section is encrypted, the password no longer appears as plain text
                // anywhere in the file.
                Assert.DoesNotContain("Password=fentaria", texto);
                // Only the connection strings are encrypted; the appSettings section is still
                // written in the clear.
                Assert.Contains("<appSettings>", texto);
                Configuration protegida = ConfigurationManager.OpenExeConfiguration(exe);
                Assert.True(protegida.ConnectionStrings.SectionInformation.IsProtected);
                Assert.Equal(original, protegida.ConnectionStrings.ConnectionStrings["BD_MARCAJE"].ConnectionString);

                // Protecting a section that is already protected must leave it readable with the
                // same value.
                Alternar(exe, true);
                Assert.Equal(original, ConfigurationManager.OpenExeConfiguration(exe).ConnectionStrings.ConnectionStrings["BD_MARCAJE"].ConnectionString);

                Alternar(exe, false);
                // After unprotecting, the full original connection string is back in the file as
                // plain text.
                Assert.Contains(original, File.ReadAllText(exe + ".config"));
                Assert.False(ConfigurationManager.OpenExeConfiguration(exe).ConnectionStrings.SectionInformation.IsProtected);
            }
            finally
            {
                // Deleted recursively in finally, so the exe, its config and the folder go even
                // when an assert fails.
                Directory.Delete(carpeta, true);
            }
        }
    }
}
