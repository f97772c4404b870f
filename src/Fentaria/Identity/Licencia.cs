/*
 * Decides whether the license is active by reading Validation.txt from the ModuloU.path folder,
 * decrypting every line with ModuloU.Desencriptar and checking that the fourth decrypted line is
 * exactly ACTIVO.
 */
using System;
using Fentaria.Identity.Variado;
using System.IO;

namespace Fentaria.Identity
{
    public class Licencia
    {
        public bool VerificaLicencia() {
            bool estalicenciaActiva = false;
            try
            {
                
                if (File.Exists(ModuloU.path + @"\" + "Validation.txt") == true)
                {
                    string[] mensajes = File.ReadAllLines(ModuloU.path + @"\" + "Validation.txt");
                    string[] TextEncriptado = new string[mensajes.Length];

                    for (int i = 0; i < mensajes.Length; i++)
                    {
                        TextEncriptado[i] = ModuloU.Desencriptar(mensajes[i]);

                    }

                    // Index 3 is the fourth line; a file with fewer than four lines makes this
                    // throw, and the catch below turns that into false, as it does any read or
                    // decrypt exception; the comparison is case-sensitive.
                    if (TextEncriptado[3] == "ACTIVO")
                    {
                        estalicenciaActiva = true;
                    }
                    else 
                    {
                        estalicenciaActiva = false;
                    }
                }
                else
                    estalicenciaActiva = false;
            }
            catch (Exception)
            {
                estalicenciaActiva = false;
            }
            return estalicenciaActiva;
        }
    }
}
