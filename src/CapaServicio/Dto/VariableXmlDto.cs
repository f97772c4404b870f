/*
 * Minimal variable record: an id, a descriptive name and a data-type id.
 */
namespace CapaServicio.Dto
{
    public class VariableXmlDto
    {
        public int IdVariable { get; set; }
        public string Nombredescriptivo { get; set; }
        public int IdTipoDato { get; set; }
    }
}
