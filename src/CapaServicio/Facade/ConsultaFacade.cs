/*
 * Read-only entry point that creates its own DaoConsultas and forwards each listing or lookup to
 * the same-named method on it, returning the result unchanged. No arguments are checked here, so
 * ids and function names reach the data layer as given. Every catch rethrows with throw ex, which
 * keeps the exception object but restarts its stack trace at this class.
 */
using System.Collections.Generic;
using System;
using CapaServicio.Dao;
using CapaServicio.Dto;
using Ve.Fentaria.Util.DTO;

namespace CapaServicio.Facade
{
	public class ConsultaFacade
	{
		#region Variables

		/// <summary>
		/// One data-access object per facade instance, created in the constructor and used by every
		/// method.
		/// </summary>
		private DaoConsultas _daoConsultas;
		#endregion

		#region Constructor

		public ConsultaFacade()
		{
			_daoConsultas = new DaoConsultas();
		}
		#endregion

		#region Funciones

		public List<ReporteDto> ListarFuncionesReportesBD()
		{
			try
			{
				return _daoConsultas.ListarFuncionesReportesBD();
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		public List<ReporteDto> ListarReporte()
		{
			try
			{
				return _daoConsultas.ListarReporte();
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		public ReporteDto BuscarReporte(long id)
		{
			try
			{
				return _daoConsultas.BuscarReporte(id);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		public List<ReporteDto> ListarParametrosFuncionesReporteBD(string Funcion)
		{
			try
			{
				return _daoConsultas.ListarParametrosFuncionesReporteBD(Funcion);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		public List<ReporteadorDto> ListarReporteadorModulo()
		{
			try
			{
				return _daoConsultas.ListarReporteadorModulo();
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		public List<TipoCDto> ListarTipoC()
		{
			try
			{
				return _daoConsultas.ListarTipoC();
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		#endregion
	}
}
