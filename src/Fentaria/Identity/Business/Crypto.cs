using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using log4net;
using Fentaria.Identity.Business;

namespace Fentaria.Identity
{
    /// <summary>
    /// Clase que permite cifrar y descifrar textos (claves de acceso de los usuarios y clave maestra
    /// de administracion). El cifrado es deterministico: un mismo texto produce siempre el mismo texto
    /// cifrado, lo que permite comparar claves cifradas al momento del login.
    /// </summary>
    public static class Crypto
    {
        /// <summary>
        /// Manejador de los logs del sistema
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger
            (System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Cantidad de iteraciones de la derivacion de la llave a partir de la semilla
        /// </summary>
        private const int Iteraciones = 1000;

        /// <summary>
        /// Metodo que cifra un texto con AES, con llave y vector derivados de Recursos.PasswordSeed
        /// (usando Recursos.SeedString como sal)
        /// </summary>
        /// <param name="Texto">Texto a cifrar</param>
        /// <returns>Texto cifrado en Base64</returns>
        public static string EncryptString(string Texto)
        {
            if (Texto == null)
                throw new ArgumentNullException("Texto");

            using (var aes = CrearAlgoritmo())
            using (var cifrador = aes.CreateEncryptor())
            {
                byte[] datos = Encoding.UTF8.GetBytes(Texto);
                return Convert.ToBase64String(cifrador.TransformFinalBlock(datos, 0, datos.Length));
            }
        }

        /// <summary>
        /// Metodo que descifra un texto generado por EncryptString
        /// </summary>
        /// <param name="TextoCifrado">Texto cifrado en Base64</param>
        /// <returns>Texto original, o null si el texto no es un texto cifrado valido</returns>
        public static string DecryptString(string TextoCifrado)
        {
            if (string.IsNullOrEmpty(TextoCifrado))
                return null;

            try
            {
                using (var aes = CrearAlgoritmo())
                using (var descifrador = aes.CreateDecryptor())
                {
                    byte[] datos = Convert.FromBase64String(TextoCifrado.Trim());
                    return Encoding.UTF8.GetString(descifrador.TransformFinalBlock(datos, 0, datos.Length));
                }
            }
            catch (Exception ex)
            {
                if (!(ex is FormatException) && !(ex is CryptographicException))
                    throw;

                Log.Error("El texto indicado no es un texto cifrado valido.", ex);
                return null;
            }
        }

        /// <summary>
        /// Metodo que crea el algoritmo AES (CBC, PKCS7) con la llave y el vector derivados de la semilla
        /// </summary>
        /// <returns>Algoritmo inicializado</returns>
        private static Aes CrearAlgoritmo()
        {
            using (var derivador = new Rfc2898DeriveBytes(Recursos.PasswordSeed, Encoding.ASCII.GetBytes(Recursos.SeedString), Iteraciones))
            {
                var aes = Aes.Create();
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;
                aes.Key = derivador.GetBytes(32);
                aes.IV = derivador.GetBytes(16);
                return aes;
            }
        }
    }
}
