/*
 * Turns the bytes of a stored photograph into an image of the size a form shows.
 */
using System.Drawing;
using System.IO;
using Fentaria.Identity.Business;

namespace Fentaria.Identity
{
    public static class ImageHelper
    {
        /// <summary>
        /// Obtiene la imagen guardada en los datos, redimensionada al ancho y alto indicados.
        /// </summary>
        public static Image GetImageFromData(byte[] datos, int ancho, int alto)
        {
            using (var ms = new MemoryStream(datos))
            using (var imagen = Image.FromStream(ms))
            {
                return Util.ResizeImage(imagen, new Size(ancho, alto));
            }
        }
    }
}
