/*
 * Plain data holder of two ids, a name and a type text.
 */
namespace CapaServicio.Dto
{
	public class GenericoDto
	{
		public int Id { get; set; }
		public int IdTercero { get; set; }
		public string Nombre { get; set; }
		public string Tipo { get; set; }
	}
}
