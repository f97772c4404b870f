using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using Fentaria.Identity.Business;
using Xunit;

namespace Fentaria.Identity.Tests
{
    // The database tests share static settings of the program (Util.Tipo, Modulo.CnCadenaConexion)
    // and one database, so they run one after another.
    [CollectionDefinition("BaseDatos")]
    public class BaseDatosCollection
    {
    }

    // Settings and data the database tests need: the connection strings from the program's config,
    // set the way Program.EntrarMarcaje sets them, unique cédulas, and plain SQL for cleanup.
    internal static class Bd
    {
        private static readonly Random Azar = new Random(Guid.NewGuid().GetHashCode());

        public static string Cadena => ConfigurationManager.ConnectionStrings["BD_MARCAJE"].ToString();
        public static string CadenaSpdv => ConfigurationManager.ConnectionStrings["SPDV"].ToString();

        public static void Iniciar()
        {
            Modulo.CnCadenaConexion = Cadena;
            Util.Tipo = ConfigurationManager.AppSettings["Tipo"];
        }

        /// <summary>A nine-digit number not used before (the cédula of a new worker).</summary>
        public static string NuevaCedula()
        {
            lock (Azar)
                return Azar.Next(100000000, 999999999).ToString();
        }

        public static DataTable Consultar(string cadena, string sql, params object[] valores)
        {
            using (var conexion = new SqlConnection(cadena))
            using (var comando = new SqlCommand(sql, conexion))
            {
                for (int i = 0; i < valores.Length; i++)
                    comando.Parameters.AddWithValue("@p" + i, valores[i] ?? DBNull.Value);
                var tabla = new DataTable();
                new SqlDataAdapter(comando).Fill(tabla);
                return tabla;
            }
        }

        /// <summary>Saves a new worker with Personal.Guardar and returns its IdPersonal.</summary>
        public static int NuevoPersonal(string cedula, bool marcajeInterdiario = false)
        {
            Assert.True(new Personal(Cadena).Guardar(new DatosPersonal
            {
                Cedula = cedula, Nombres = "PRUEBA", Apellidos = "T" + cedula, Activo = true, UsaCarnet = true,
                Nacionalidad = EnumNacionalidad.Panameña, MarcajeInterdiario = marcajeInterdiario
            }));
            return Convert.ToInt32(Consultar(Cadena, "SELECT idpersonal FROM personal WHERE cedula = @p0", cedula).Rows[0][0]);
        }

        /// <summary>Removes a worker with its marks, fingerprints and user from a database.</summary>
        public static void BorrarPersonal(string cadena, string cedula)
        {
            Consultar(cadena, "DELETE FROM controlacceso WHERE idpersonal IN (SELECT idpersonal FROM personal WHERE cedula = @p0)", cedula);
            Consultar(cadena, "DELETE FROM seguridad WHERE idpersonal IN (SELECT idpersonal FROM personal WHERE cedula = @p0)", cedula);
            Consultar(cadena, "DELETE FROM personal WHERE cedula = @p0", cedula);
        }
    }
}
