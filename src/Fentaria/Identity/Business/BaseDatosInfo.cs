/*
 * Reads database settings from a five-line text file with a symbol-encoded password, runs SQL
 * script files batch by batch, switches encryption of the executable's connectionStrings section,
 * and resizes images. ConfiguracionBaseDatos and ObtenerCadenaConexionTienda read the same line
 * layout and both decode the password through DesencriptarConexion. That method turns each
 * '?'-ended group into one byte via SimbolToNumber. BaseDatosInfo only carries the values read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Configuration;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Drawing;

namespace Fentaria.Identity.Business
{
    /// <summary>
    /// Holds what ConfiguracionBaseDatos reads: server, database, user, decoded password and the
    /// integrated-security flag.
    /// </summary>
    public class BaseDatosInfo
    {
        public string Servidor { get; set; }
        public string BaseDatos { get; set; }
        public string Usuario { get; set; }
        public string Password { get; set; }
        public bool SeguridadIntegrada { get; set; }
    }

    public class Util
	{
		#region Variables
		/// <summary>
		/// Process-wide values shared by all callers; they start empty and zero, and nothing here
		/// changes them.
		/// </summary>
		public static string Tipo = "";
		public static int CantMaxMarcajeDiaria = 0;
		#endregion

		#region Funciones

		/// <summary>
		/// Expects groups that each end in '?', every group encoding one byte as decimal digits
		/// written in list symbols. Each byte is decoded alone as UTF-8, so only values below 128
		/// return as themselves. An empty input returns an empty string, and a last group without
		/// '?' makes Substring get -1 and throw.
		/// </summary>
		public static string DesencriptarConexion(string CadenaCifrada)
        {
            string Conexion = string.Empty;
            // The query source is the original string, but where and select read the variable
            // CadenaCifrada, which the loop shortens after each item. Each step therefore takes
            // the text before the first '?' of what remains, and steps stop yielding once the
            // remainder is empty. For x?y? it yields x, then y.
            IEnumerable<string> numerosCifrados =
                from caracter in CadenaCifrada
                where !CadenaCifrada.Length.Equals(0)
                select CadenaCifrada.Substring(0, CadenaCifrada.IndexOf("?", 0));
            foreach (var item in numerosCifrados)
            {
                CadenaCifrada = CadenaCifrada.Substring(CadenaCifrada.IndexOf("?", 0) + 1);
                string caracter = Encoding.UTF8.GetString(new[] { Convert.ToByte(SimbolToNumber(item)) });
                Conexion = string.Format("{0}{1}", Conexion, caracter);
            }
            return Conexion;
        }
        /// <summary>
        /// Turns each symbol into its index in the list and joins the indexes as decimal text, so
        /// symbols at positions 7 and 2 give "72". The caller's Convert.ToByte then reads that
        /// number and throws for results above 255.
        /// </summary>
        private static string SimbolToNumber(string CadenaCifrada)
        {
            var Caracteres = new List<char> { '£', '¶', '¤', '¢', '®', 'µ', '»', '©', 'Å', 'æ' };
            return (from Caracter in CadenaCifrada
                    select Caracteres.IndexOf(Caracter)).Aggregate(string.Empty, (current, Posicion) => current + Posicion.ToString());
        }
        /// <summary>
        /// Builds a SQL Server connection string from the file's entries: entry 1 is the server,
        /// entry 0 the database, entry 3 the user and entry 4 the encoded password, while entry 2
        /// is not used. A missing file gives an empty string. A file with fewer than five lines
        /// throws ArgumentOutOfRangeException at the list index.
        /// </summary>
        public static string ObtenerCadenaConexionTienda(string ArchivoConfiguracion)
        {
            if (!File.Exists(ArchivoConfiguracion))
                return string.Empty;
            else
            {
                using (StreamReader archivoconfiguraciontienda = new StreamReader(ArchivoConfiguracion, Encoding.Default))
                {
                    string Linea;
                    var ListaConfiguracionTienda = new List<string>();
                    while ((Linea = archivoconfiguraciontienda.ReadLine()) != null)
                    {
                        ListaConfiguracionTienda.Add(Linea);
                    }
                    return string.Format("Data Source={0};Initial Catalog={1};User Id={2};Password={3};",
                        ListaConfiguracionTienda[1], ListaConfiguracionTienda[0], ListaConfiguracionTienda[3], Util.DesencriptarConexion(ListaConfiguracionTienda[4]));
                }

            }
        }
        /// <summary>
        /// Reads the same layout into a BaseDatosInfo and also uses entry 2: the text "0" sets
        /// SeguridadIntegrada true, anything else false. A missing file returns null, and fewer
        /// than five lines throws.
        /// </summary>
        public static BaseDatosInfo ConfiguracionBaseDatos(string ArchivoConfiguracion)
        {
            if (!File.Exists(ArchivoConfiguracion))
                return null;
            else
            {
                using (StreamReader archivoconfiguraciontienda = new StreamReader(ArchivoConfiguracion, Encoding.Default))
                {
                    string Linea;
                    var ListaConfiguracion = new List<string>();
                    while ((Linea = archivoconfiguraciontienda.ReadLine()) != null)
                    {
                        ListaConfiguracion.Add(Linea);
                    }
                    return new BaseDatosInfo
                            {
                                Servidor = ListaConfiguracion[1].ToString(CultureInfo.InvariantCulture),
                                BaseDatos = ListaConfiguracion[0].ToString(CultureInfo.InvariantCulture),
                                Usuario = ListaConfiguracion[3].ToString(CultureInfo.InvariantCulture),
                                Password = Util.DesencriptarConexion(ListaConfiguracion[4]),
                                SeguridadIntegrada = ListaConfiguracion[2] == "0"
                            };

                }

            }
        }
        /// <summary>
        /// Splits the script into batches at lines that read GO in any letter case, after replacing
        /// #DATABASENAME# with BaseDatosInstalacion on every line. A line starting with the exact
        /// text USE is held apart and put in front of each batch run after it. Lines USE A, X, GO,
        /// Y run as USE A with X, then USE A with Y after the loop. Execution errors propagate;
        /// otherwise it returns true.
        /// </summary>
        public static bool EjecutarSecuenciaSql(string FileScript, Database BaseDatos, string BaseDatosInstalacion)
        {
            using (StreamReader srScript = new StreamReader(FileScript))
            {
                var strComandoSQL = new StringBuilder();
                // Stays true while nothing is pending since the last GO, so a script ending in GO,
                // or an empty script, runs no extra final batch.
                bool comandoSQLFinal = true;
                string Comando = "";
                while (!srScript.EndOfStream)
                {
                    string linea = srScript.ReadLine().Replace("#DATABASENAME#", BaseDatosInstalacion);
                    if (linea.Length >= 3 && linea.Substring(0, 3) == "USE")
                        Comando = linea;
                    else
                        if (linea.Trim().ToUpper().Equals("GO"))
                        {
                            comandoSQLFinal = true;
                            var queryString = Comando + " " + strComandoSQL.ToString();
                            BaseDatos.ExecuteNonQuery(CommandType.Text, queryString);
                            strComandoSQL.Length = 0;
                        }
                        else
                        {
                            comandoSQLFinal = false;
                            strComandoSQL.AppendLine(linea);
                        }
                }
                if (!comandoSQLFinal)
                    BaseDatos.ExecuteNonQuery(CommandType.Text, Comando + " " + strComandoSQL.ToString());
                return true;
            }
        }
        /// <summary>
        /// Encrypts the connectionStrings section in the running executable's configuration file.
        /// </summary>
        public static void ProtectConnectionString()
        {
            ToggleConnectionStringProtection(Application.ExecutablePath, true);
        }

        // Removes encryption for the connectionStrings section from 
        // the specified configuration file.
        public static void UnprotectConnectionString()
        {
            ToggleConnectionStringProtection(Application.ExecutablePath, false);
        }

        // Performs protection or unprotection of the connectionStrings
        // section for the specified configuration file.
        private static void ToggleConnectionStringProtection(string pathName, bool protect)
        {
            // Open the specified configuration file.
            Configuration config = null;
            ConnectionStringsSection section = null;

            try
            {
                // Open the specified configuration file.
                config = ConfigurationManager.OpenExeConfiguration(pathName);

                // Set a value that indicates if saving is
                // required.
                bool saveRequired = false;

                // Get the connectionStrings section.
                section =
                    config.GetSection("connectionStrings")
                    as ConnectionStringsSection;
                // Without a connectionStrings section nothing happens. A locked section or element
                // is skipped too, which leaves saveRequired false so the file is not written.
                if (section != null)
                {
                    // Toggle encryption.
                    if (section.ElementInformation.IsLocked == false &&
                        section.SectionInformation.IsLocked == false)
                    {
                        if (protect)
                        {
                            if (section.SectionInformation.IsProtected == false)
                            {
                                saveRequired = true;
                                // Encrypt the section.
                                section.SectionInformation.ProtectSection(
                                    "DataProtectionConfigurationProvider");
                            }
                        }
                        else
                        {
                            if (section.SectionInformation.IsProtected == true)
                            {
                                saveRequired = true;
                                // Remove encryption.
                                section.SectionInformation.UnprotectSection();
                            }
                        }
                    }
                    // If needed, save the configuration file.
                    if (saveRequired == true)
                    {
                        // ForceSave writes the section even when it counts as unmodified, and Full
                        // mode writes all of its properties.
                        section.SectionInformation.ForceSave = true;
                        config.Save(ConfigurationSaveMode.Full);
                    }
                }
            }
            catch (Exception err)
            {
                throw err;
            }
        }
        /// <summary>
        /// Fits the image inside size while keeping its proportions, by using the smaller of the
        /// two ratios. For 400x200 into 100x100 the ratios are 0.25 and 0.5, so 0.25 gives 100x50;
        /// sides are truncated to whole pixels. A side truncated to 0 makes the Bitmap constructor
        /// throw. The caller owns the returned Bitmap.
        /// </summary>
        public static Image ResizeImage(Image imgToResize, Size size)
        {
            int sourceWidth = imgToResize.Width;
            int sourceHeight = imgToResize.Height;

            float nPercent = 0;
            float nPercentW = 0;
            float nPercentH = 0;

            nPercentW = ((float)size.Width / (float)sourceWidth);
            nPercentH = ((float)size.Height / (float)sourceHeight);

            if (nPercentH < nPercentW)
                nPercent = nPercentH;
            else
                nPercent = nPercentW;

            int destWidth = (int)(sourceWidth * nPercent);
            int destHeight = (int)(sourceHeight * nPercent);

            Bitmap b = new Bitmap(destWidth, destHeight);
            Graphics g = Graphics.FromImage(b);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

            g.DrawImage(imgToResize, 0, 0, destWidth, destHeight);
            g.Dispose();

            return b;
        }

        /// <summary>
        /// Adds the setting and saves with Minimal mode, which writes only changed properties; the
        /// refresh afterward lets this process read the new entry.
        /// </summary>
        public static void AddAndSaveOneConnectionStringSettings(Configuration configuration,
  ConnectionStringSettings connectionStringSettings)
        {
            configuration.ConnectionStrings.ConnectionStrings.Add(connectionStringSettings);
            configuration.Save(ConfigurationSaveMode.Minimal);

            // Ensures that the named section is reloaded from the configuration file the next time it is accessed.        
            ConfigurationManager.RefreshSection("connectionStrings");
        }
        #endregion
    }
}
