/*
 * Data-only record of a variable: its names, a function name with its parameter and parameter
 * type, status, type texts and a decimal package concept value.
 */
namespace CapaServicio.Dto
{
    public class VariableDto
    {
        public int Id { get; set; }
        public string NombreDescriptivo { get; set; }
		public string Descripcion { get; set; }
		public string Funcion { get; set; }
        public int Estatus { get; set; }
        public string Tipo { get; set; }
        public string TipoReferencia { get; set; }
		public string ParametroFuncion { get; set; }
		public string ParametroFuncionTipo { get; set; }
		public decimal ValorConceptoPaquete { get; set; }
    }
}
