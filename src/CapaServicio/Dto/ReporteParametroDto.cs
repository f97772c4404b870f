/*
 * Data-only record of one report parameter: its position, label, TipoC, the SQL text and value and
 * display columns for its choices, dependency text, flags, and the values given by the system and
 * by the user. Nothing here validates or fills the fields.
 */
using System.Collections.Generic;

namespace CapaServicio.Dto
{
	public class ReporteParametroDto
	{
		#region Propiedades

		public int Id { get; set; } // int(10)
		public int Secuencia { get; set; } // int(10)
		public string Etiqueta { get; set; } // varchar(50)
		public string Descripcion { get; set; } // varchar(50)
		public int IdReporte { get; set; } // int(10)
		public int IdTipoC { get; set; } // int(10)
		public string Dependencia { get; set; } // varchar(MAX)
		public string ValueMember { get; set; } // varchar(50)
		public string DisplayMember { get; set; } // varchar(50)
		public string CommandSql { get; set; } // varchar(3000)
		public bool Opcional { get; set; } // tinyint(3)
		public bool Multiselect { get; set; } // bit
		public string Valor { get; set; }
		public string TipoC { get; set; }
		public string TipoDependencia { get; set; }
		public bool Desistema { get; set; }
		public int Estatus { get; set; }
		public string ValorUsuario { get; set; }
		/// <summary>
		/// Starts null; nothing in this class fills it from Dependencia.
		/// </summary>
		public List<string> ListDependencias { get; set; }
		#endregion
	}
}
