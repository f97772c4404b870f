/*
 * Data-only TipoC record: id, name, description and integer minimum and maximum values.
 */
namespace CapaServicio.Dto
{
	public class TipoCDto
	{
		public int Id { get; set; } // int(10)
		public string Nombre { get; set; } // varchar(2500)
		public string Descripcion { get; set; }
		public int MinValue { get; set; }
		public int MaxValue { get; set; }
	}
}
