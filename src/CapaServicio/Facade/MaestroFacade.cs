/*
 * Forwards report and report-parameter writes to its own DaoMaestros, passing the Xml text through
 * unchanged. InsertarReporteParametro and RegistrarReporte rethrow with throw ex, which restarts
 * the stack trace. EliminarReporte throws a new plain Exception that holds only the message, so
 * the original type and stack are lost.
 */
#region

using System;
using CapaServicio.Dao;
using CapaServicio.Dto;
using Ve.Fentaria.Util.DTO;

#endregion

namespace CapaServicio.Facade
{
    public class MaestroFacade
    {
        #region Variables

        private DaoMaestros _maestroDao;
        #endregion

        #region Constructor

        public MaestroFacade()
        {
            _maestroDao = new DaoMaestros();
        }
        #endregion

        #region Funciones

		public void InsertarReporteParametro(ReporteParametroDto _reporteParametroDto, string Xml)
		{
			try
			{
				_maestroDao.InsertarReporteParametro(_reporteParametroDto, Xml);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		public void RegistrarReporte(ref ReporteDto _reporteDto)
		{
			try
			{
				// An Id of 0 means a new report; the ref lets any object Guardar assigns reach the
				// caller's variable, and any other Id goes to Actualizar.
				if (_reporteDto.Id == 0)
				{
					_maestroDao.Guardar(ref _reporteDto);
				}
				else
				{
					_maestroDao.Actualizar(_reporteDto);
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		public void EliminarReporte(ReporteDto _reporteDto)
		{
			try
			{
				_maestroDao.Eliminar(_reporteDto);
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}
        #endregion
    }
}
