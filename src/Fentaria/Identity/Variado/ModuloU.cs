/*
 * Holds the folder of the licence files (LicensesFentaria.txt, Validation.txt) and the reversible
 * line encryption those files use. Each line is stored as Base64 of its AES-encrypted UTF-8 text.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Fentaria.Identity.Variado
{
    public static class ModuloU
    {
        /// <summary>
        /// Carpeta de los archivos de licencia: la carpeta de la aplicación.
        /// </summary>
        public static readonly string path = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');

        private static readonly byte[] Sal = Encoding.UTF8.GetBytes("Fentaria.Identity.Licencia");

        /// <summary>
        /// Encripta una línea de texto de los archivos de licencia.
        /// </summary>
        public static string Encriptar(string texto)
        {
            using (var aes = CrearAlgoritmo())
            using (var encriptador = aes.CreateEncryptor())
            {
                byte[] datos = Encoding.UTF8.GetBytes(texto);
                return Convert.ToBase64String(encriptador.TransformFinalBlock(datos, 0, datos.Length));
            }
        }

        /// <summary>
        /// Desencripta una línea de texto de los archivos de licencia.
        /// </summary>
        public static string Desencriptar(string texto)
        {
            using (var aes = CrearAlgoritmo())
            using (var desencriptador = aes.CreateDecryptor())
            {
                byte[] datos = Convert.FromBase64String(texto);
                return Encoding.UTF8.GetString(desencriptador.TransformFinalBlock(datos, 0, datos.Length));
            }
        }

        private static Aes CrearAlgoritmo()
        {
            var aes = Aes.Create();
            using (var derivador = new Rfc2898DeriveBytes("FENTARIA", Sal, 1000))
            {
                aes.Key = derivador.GetBytes(32);
                aes.IV = derivador.GetBytes(16);
            }
            return aes;
        }
    }
}
