/*
 * Checks that Licencia.VerificaLicencia returns false when Validation.txt is missing or holds
 * unreadable text. Tests in the same "Licencia" collection never run in parallel, so they do not
 * race over the file.
 */
using System.IO;
using Fentaria.Identity;
using Fentaria.Identity.Variado;
using Xunit;

namespace Fentaria.Identity.Tests
{
    // The licence check reads Validation.txt from ModuloU.path; these tests only ever make it fail.
    [Collection("Licencia")]
    public class LicenciaTests
    {
        private static string Archivo => Path.Combine(ModuloU.path, "Validation.txt");

        [Fact]
        public void SinArchivoDeValidacionLaLicenciaNoEstaActiva()
        {
            // File.Delete does not throw when the file is already absent.
            File.Delete(Archivo);
            Assert.False(new Licencia().VerificaLicencia());
        }

        [Fact]
        public void UnArchivoDeValidacionIlegibleSeRechaza()
        {
            try
            {
                File.WriteAllLines(Archivo, new[] { "no", "es", "una", "licencia" });
                Assert.False(new Licencia().VerificaLicencia());
            }
            finally
            {
                // Deleted in finally, so a failed assertion leaves no file behind for later tests.
                File.Delete(Archivo);
            }
        }
    }
}
