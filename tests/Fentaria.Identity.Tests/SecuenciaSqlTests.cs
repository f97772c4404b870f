using System.IO;
using System.Linq;
using Fentaria.Identity.Business;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Xunit;

namespace Fentaria.Identity.Tests
{
    [Collection("BaseDatos")]
    public class SecuenciaSqlTests
    {
        [Fact]
        public void UnScriptSeEjecutaPorLotesEnLaBaseDeDatosIndicada()
        {
            string tabla = "prueba_script_" + Bd.NuevaCedula();
            string script = Path.GetTempFileName();
            try
            {
                // Batches end at GO and the USE line applies to the batches after it, so the table is
                // made in SPDV through a connection to BD_MARCAJE. (The SQL Server stand-in splits a
                // batch into statements only at semicolons.)
                File.WriteAllLines(script, new[]
                {
                    "USE [#DATABASENAME#]",
                    "GO",
                    "CREATE TABLE " + tabla + " (id int, nombre varchar(50))",
                    "GO",
                    "INSERT INTO " + tabla + " (id, nombre) VALUES (1, '#DATABASENAME#');",
                    "INSERT INTO " + tabla + " (id, nombre) VALUES (2, 'dos')",
                    "go"
                });
                Assert.True(Util.EjecutarSecuenciaSql(script, new SqlDatabase(Bd.Cadena), "SPDV"));
                var filas = Bd.Consultar(Bd.CadenaSpdv, "SELECT id, nombre FROM " + tabla + " ORDER BY id").Rows.Cast<System.Data.DataRow>();
                Assert.Equal(new[] { "1 SPDV", "2 dos" }, filas.Select(f => f[0] + " " + f[1]));

                // A last batch without GO runs too, in the database of the USE line.
                File.WriteAllLines(script, new[] { "USE [#DATABASENAME#]", "DROP TABLE " + tabla });
                Assert.True(Util.EjecutarSecuenciaSql(script, new SqlDatabase(Bd.Cadena), "SPDV"));
                Assert.Equal(0, Bd.Consultar(Bd.CadenaSpdv, "SELECT 1 FROM information_schema.tables WHERE table_name = @p0", tabla).Rows.Count);
            }
            finally
            {
                File.Delete(script);
                Bd.Consultar(Bd.CadenaSpdv, "DROP TABLE IF EXISTS " + tabla);
            }
        }
    }
}
