/*
 * Holds one server name in a settable auto-property with no validation, so its value may be null.
 */
namespace Fentaria.Identity
{
    public class DatosServidores
    {
        public string Servidor
        {
            get;
            set;
        }
    }
}
