/*
 * Data-only record of a report entry: its descriptive and file names, path, origin, owning module
 * and status number.
 */
namespace CapaServicio.Dto
{
	public class ReporteadorDto
	{
		public int Id { get; set; }
		public string NombreDescriptivo { get; set; }
		public string Reporte { get; set; }
		public string Ruta { get; set; }
		public string Origen { get; set; }
		public int IdModulo { get; set; }
		public string NombreModulo { get; set; }
		public int Estatus { get; set; }
	}
}
