/*
 * Writes report definitions through stored procedures on the Database inherited from Conexion.
 * Each method passes its values positionally to GetStoredProcCommand, which discovers the
 * procedure's parameters and fills them in order. The arguments must therefore follow the
 * procedure's parameter order, and their count must match its parameter count. The report calls
 * append ModuloC.Login, FechaOperacion and EstacionPc after the DTO fields. Guardar reads the new
 * id back from the @id parameter, the other methods return nothing, and every error is logged as
 * fatal and rethrown.
 */
#region NUGET

using System;
using System.Data.SqlClient;
using log4net;

using CapaServicio.Abstracta;
using CapaServicio.Dto;
using Ve.Fentaria.Util.DTO;
using ModuloC = Fentaria.Identity.Modulo;
using Fentaria.Identity.Business;

#endregion //NUGET

namespace CapaServicio.Dao
{
    public class DaoMaestros : Conexion
    {
        #region REPORTES

        /// <summary>
        /// Needs a non-empty connection string at construction time; otherwise _SqlServerBaseDatos
        /// is null and each method fails inside its try block.
        /// </summary>
        public DaoMaestros()
        { 
        }

        #region INSERT/DELETE/UPDATE

        /// <summary>
        /// Inserts a report and writes the id left by the procedure back into the caller's DTO
        /// through the ref argument.
        /// </summary>
        public void Guardar(ref ReporteDto _reporteModelo)
        {
            try
            {
                 // Id is passed last, in the position of the procedure's @id parameter; its input
                 // value is whatever the DTO holds, and the value the procedure leaves in @id is
                 // read back below.
                 _SqlServerComando = _SqlServerBaseDatos.GetStoredProcCommand("dbo.InsertReporte"
                
                                                                                                ,_reporteModelo.NombreMostrar
                                                                                                ,_reporteModelo.NombreReporte
                                                                                                ,_reporteModelo.Ruta
                                                                                                ,_reporteModelo.Xml
                                                                                                ,_reporteModelo.Descripcion
                                                                                                ,_reporteModelo.StringSql
                                                                                                ,_reporteModelo.StringSqlValores
                                                                                                ,_reporteModelo.Estatus
                                                                                                ,_reporteModelo.IdModulo
                                                                                                ,_reporteModelo.ImpImpresora
                                                                                                ,_reporteModelo.TipoListado
                                                                                                ,ModuloC.Login
                                                                                                ,ModuloC.FechaOperacion
                                                                                                ,ModuloC.EstacionPc
                                                                                                ,_reporteModelo.Id
                                                                                            );

                // ExecuteNonQuery must run before GetParameterValue, because output values are
                // only populated once the command has executed.
                _SqlServerBaseDatos.ExecuteNonQuery(_SqlServerComando);
                // Convert.ToInt32 turns the parameter's object value into the int Id, so a
                // returned 42 becomes Id 42; a DBNull there throws InvalidCastException.
                _reporteModelo.Id = Convert.ToInt32(_SqlServerBaseDatos.GetParameterValue(_SqlServerComando, "@id"));
                
            }
            catch (SqlException ex)
            {
                // SqlException and other exceptions get different log texts, but both are rethrown
                // to the caller.
                Log.Fatal("Hubo un error de BD insertando en la clase (ReporteDao), Método (Guardar).", ex);
                throw ex;
            }
            catch (Exception ex)
            {
                Log.Fatal("Hubo un error inesperado insertando en la clase (ReporteDao), Método (Guardar).", ex);
                throw ex;
            }
        }
        /// <summary>
        /// Updates an existing report identified by _reporteModelo.Id, which here is the first
        /// value rather than the last, following dbo.UpdateReporte's parameter order; nothing is
        /// read back.
        /// </summary>
        public void Actualizar(ReporteDto _reporteModelo)
        {
            try
            {

                _SqlServerComando = _SqlServerBaseDatos.GetStoredProcCommand("dbo.UpdateReporte"
                                                                                                ,_reporteModelo.Id
                                                                                                 ,_reporteModelo.NombreMostrar
                                                                                                ,_reporteModelo.NombreReporte
                                                                                                ,_reporteModelo.Ruta
                                                                                                ,_reporteModelo.Xml
                                                                                                ,_reporteModelo.Descripcion
                                                                                                ,_reporteModelo.StringSql
                                                                                                ,_reporteModelo.StringSqlValores
                                                                                                ,_reporteModelo.Estatus
                                                                                                ,_reporteModelo.IdModulo
                                                                                                ,_reporteModelo.ImpImpresora
                                                                                                ,_reporteModelo.TipoListado
                                                                                                ,ModuloC.Login
                                                                                                ,ModuloC.FechaOperacion
                                                                                                ,ModuloC.EstacionPc
                                                                                            );

                // The returned row count is ignored, so an Id that matches no row does not raise
                // an error from this method.
                _SqlServerBaseDatos.ExecuteNonQuery(_SqlServerComando);
            }
            catch (SqlException ex)
            {
                Log.Fatal("Hubo un error de BD actualizando en la clase (ReporteDao), Método (Actualizar).", ex);
                throw ex;
            }
            catch (Exception ex)
            {
                Log.Fatal("Hubo un error inesperado actualizando en la clase (ReporteDao), Método (Actualizar).", ex);
                throw ex;
            }
        }
        /// <summary>
        /// No row is deleted here: the report goes through nomina.UpdateReporte with a subset of
        /// the DTO fields and a literal 0 among its values, each matched positionally to that
        /// procedure's parameters.
        /// </summary>
        public void Eliminar(ReporteDto _reporteModelo)
        {
            try
            {
                _SqlServerComando = _SqlServerBaseDatos.GetStoredProcCommand("nomina.UpdateReporte"
                                                                                                , _reporteModelo.Id
                                                                                                , _reporteModelo.NombreMostrar
                                                                                                , _reporteModelo.NombreReporte
                                                                                                , _reporteModelo.Ruta
                                                                                                , _reporteModelo.Xml
                                                                                                , _reporteModelo.StringSql
                                                                                                , 0
                                                                                                , ModuloC.Login
                                                                                                , ModuloC.FechaOperacion
                                                                                                , ModuloC.EstacionPc
                                                                                            );

                _SqlServerBaseDatos.ExecuteNonQuery(_SqlServerComando);
            }
            catch (SqlException ex)
            {
                Log.Fatal("Hubo un error de BD eliminar en la clase (ReporteDao), Método (Eliminar).", ex);
                throw ex;
            }
            catch (Exception ex)
            {
                Log.Fatal("Hubo un error eliminando en la clase (ReporteDao), Método (Eliminar).", ex);
                throw ex;
            }
        }
        #endregion //INSERT/DELETE/UPDATE

        #endregion //REPORTES

        #region REPORTE PARAMETRO

        /// <summary>
        /// Only IdReporte is taken from the DTO; the detail rows travel in the Xml string, so one
        /// call sends all of a report's parameter rows to dbo.InsertReporteParametroDetalle.
        /// </summary>
        public void InsertarReporteParametro(ReporteParametroDto _reporteParametroDto, string Xml)
        {
            try
            {
                // Xml comes first and IdReporte second, the order in which the procedure's
                // parameters are matched.
                _SqlServerComando = _SqlServerBaseDatos.GetStoredProcCommand("dbo.InsertReporteParametroDetalle"
                                                                                                , Xml
                                                                                                , _reporteParametroDto.IdReporte
                                                                                             );

                _SqlServerBaseDatos.ExecuteNonQuery(_SqlServerComando);
            }
            catch (SqlException ex)
            {
                Log.Fatal("Hubo un error de BD insertando en la clase (ReporteParametroDao), Método (Guardar).", ex);
                throw ex;
            }
            catch (Exception ex)
            {
                Log.Fatal("Hubo un error inesperado insertando en la clase (ReporteParametroDao), Método (Guardar).", ex);
                throw ex;
            }
        }

        #endregion //REPORTE PARAMETRO
    }
}
