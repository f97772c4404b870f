/*
 * Checks that Util reads a line-based connection file, whose password is stored in an encoded form
 * that Cifrar reproduces. The same file must also yield a full connection string, and a missing
 * file must give null.
 */
using System.IO;
using System.Linq;
using System.Text;
using Fentaria.Identity.Business;
using Xunit;

namespace Fentaria.Identity.Tests
{
    public class UtilTests
    {
        // The settings file stores the password as the decimal code of each character, written
        // with the symbols £¶¤¢®µ»©Åæ for 0..9 and ended by '?'.
        internal static string Cifrar(string texto)
        {
            const string simbolos = "£¶¤¢®µ»©Åæ";
            // Each UTF-8 byte is written as its decimal digits, each digit replaced by the symbol
            // at that index, followed by '?'. For "A", byte 65 gives the symbols at 6 and 5, then
            // '?'. A non-ASCII character produces one group per byte.
            return string.Concat(Encoding.UTF8.GetBytes(texto).Select(b => string.Concat(b.ToString().Select(d => simbolos[d - '0'])) + "?"));
        }

        [Fact]
        public void ConfiguracionBaseDatosLeeElArchivoDeConexion()
        {
            string archivo = Path.GetTempFileName();
            try
            {
                // The lines are the database, the server with its port, "1", the user and the
                // encoded password, written in Encoding.Default.
                File.WriteAllLines(archivo, new[] { "BD_MARCAJE", "127.0.0.1,1433", "1", "fentaria", Cifrar("fentaria") }, Encoding.Default);
                BaseDatosInfo info = Util.ConfiguracionBaseDatos(archivo);
                Assert.Equal("BD_MARCAJE", info.BaseDatos);
                Assert.Equal("127.0.0.1,1433", info.Servidor);
                Assert.Equal("fentaria", info.Usuario);
                Assert.Equal("fentaria", info.Password);
                Assert.False(info.SeguridadIntegrada);

                // With SeguridadIntegrada false, the string carries User Id and Password, and each
                // key ends with a semicolon.
                Assert.Equal("Data Source=127.0.0.1,1433;Initial Catalog=BD_MARCAJE;User Id=fentaria;Password=fentaria;",
                    Util.ObtenerCadenaConexionTienda(archivo));
            }
            finally
            {
                File.Delete(archivo);
            }
            // Once the file is deleted, ConfiguracionBaseDatos returns null instead of throwing.
            Assert.Null(Util.ConfiguracionBaseDatos(archivo));
        }
    }
}
