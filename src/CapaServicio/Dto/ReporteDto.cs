namespace Ve.Fentaria.Util.DTO
{
	/// <summary>
	/// Definición de un reporte (VW_Reportes) y, en la lista de funciones de reporte, el nombre de la
	/// función y sus parámetros. El orden de las propiedades es el de las columnas de las grillas que
	/// se enlazan a esta clase: Funcion debe ser la décima (celda 9 en frmVariablesFunciones).
	/// </summary>
	public class ReporteDto
	{
		#region Propiedades

		public int Id { get; set; }
		public string NombreMostrar { get; set; }
		public string NombreReporte { get; set; }
		public string Descripcion { get; set; }
		public string Ruta { get; set; }
		public string StringSql { get; set; }
		public string StringSqlValores { get; set; }
		public string Xml { get; set; }
		public int IdModulo { get; set; }
		public string Funcion { get; set; }
		public string ParametroFuncion { get; set; }
		public string ParametroFuncionTipo { get; set; }
		public int Estatus { get; set; }
		public bool ImpImpresora { get; set; }
		public bool TipoListado { get; set; }
		public string Modulo { get; set; }
		#endregion
	}
}
