/*
 * Reads report definitions and their parameter metadata from SQL Server through the Enterprise
 * Library Database inherited from Conexion. Every method builds a command into the shared
 * _SqlServerComando field and runs it. It then takes the first table of the returned DataSet and
 * projects each DataRow into a DTO by column name, so one instance should not run two queries at
 * the same time. Plain SELECTs are composed as text with the values formatted in, while the
 * function listings call stored procedures. Failures are logged as fatal through log4net and
 * rethrown, some of them replaced by an Exception with a fixed message.
 */
#region NUGET

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using log4net;

using CapaServicio.Abstracta;
using CapaServicio.Dto;
using Ve.Fentaria.Util.DTO;
using Microsoft.Practices.EnterpriseLibrary.Data;

#endregion //NUGET

namespace CapaServicio.Dao
{
    /// <summary>
    /// Inherits its database handle, command field and logger from Conexion and declares no fields
    /// of its own.
    /// </summary>
    public class DaoConsultas : Conexion
    {
        /// <summary>
        /// The base constructor runs first and sets _SqlServerBaseDatos; when the configured
        /// connection string is empty that field stays null, and every query below then fails with
        /// NullReferenceException inside its try block.
        /// </summary>
        public DaoConsultas()
        { 
        }
      
        #region LISTADOS

        /// <summary>
        /// Returns every report whose estatus is not 0, one ReporteDto per row; an empty view
        /// yields an empty list rather than null.
        /// </summary>
        public List<ReporteDto> ListarReporte()
        {
            try
            {
                // With SELECT * the mapping below depends only on the named columns existing:
                // extra view columns are ignored, and a missing one throws ArgumentException from
                // the DataRow indexer. Rows with a NULL estatus are excluded as well, since NULL
                // <> 0 is not true in SQL.
                string sql = "SELECT * FROM VW_Reportes WHERE  estatus <> 0";

                // GetSqlStringCommand only builds the command; nothing reaches the server until
                // ExecuteDataSet, which opens and closes its own connection.
                _SqlServerComando = _SqlServerBaseDatos.GetSqlStringCommand(sql);
                _SqlServerComando.CommandType = CommandType.Text;
                // A timeout of 0 makes ADO.NET wait indefinitely instead of using the default 30
                // seconds; the other queries in this class do the same.
                _SqlServerComando.CommandTimeout = 0;

                // Integer and boolean columns go through ToString and Convert: a bit value becomes
                // "True" or "False", which Convert.ToBoolean accepts. A NULL in any converted
                // column makes the conversion throw FormatException, which reaches the generic
                // handler below.
                return _SqlServerBaseDatos.ExecuteDataSet(_SqlServerComando).Tables[0]
                                            .Rows.Cast<DataRow>()
                                            .Select(dr => new ReporteDto()
                                            {
                                                Id = Convert.ToInt32(dr["Id"].ToString()),
                                                NombreMostrar = (dr["NombreMostrar"]).ToString(),
                                                Descripcion = (dr["Descripcion"]).ToString(),
                                                Ruta = (dr["Ruta"]).ToString(),
                                                StringSql = (dr["StringSql"]).ToString(),
                                                Xml = (dr["Xml"]).ToString(),
                                                IdModulo = Convert.ToInt32(dr["IdModulo"].ToString()),
                                                Estatus = Convert.ToInt32(dr["Estatus"].ToString()),
                                                NombreReporte = (dr["NombreReporte"]).ToString(),
                                                StringSqlValores = (dr["StringSqlValores"]).ToString(),
                                                ImpImpresora = Convert.ToBoolean(dr["ImpImpresora"].ToString()),
                                                TipoListado = Convert.ToBoolean(dr["TipoListado"].ToString())
                                            }).ToList();

            }
            catch (SqlException ex)
            {
                // SqlException is caught first so that database errors get their own log text;
                // both handlers log at Fatal level and rethrow the same exception object.
                Log.Fatal("Error al consultar en BD, desde la clase(DaoConsultas), método (ListaReporte).", ex);
                throw ex;
            }
            catch (Exception ex)
            {
                Log.Fatal("Error inesperado al cargar catálogo en la clase(DaoConsultas), método (ListaReporte).", ex);
                throw ex;
            }
        }
        /// <summary>
        /// Loads a single active report by id; Id is filled from the argument and not from the
        /// query, which does not select that column.
        /// </summary>
        public ReporteDto BuscarReporte(long id) 
        {
            // The DTO is created before the try so its members can be filled one at a time; it is
            // returned only when every column has converted.
            var regModelo = new ReporteDto();
            try
            {

                // The statement ends in "id=" so that the numeric id can be appended as text; for
                // example, id 7 gives "... WHERE estatus <> 0 AND id=7".
                const string sql = "SELECT NombreReporte, NombreMostrar, Ruta, Xml, StringSql, Descripcion, IdModulo, Estatus,StringSqlValores,ImpImpresora,tipolistado " +
                                    "FROM VW_Reportes " +
                                    "WHERE estatus <> 0 AND id=";

                _SqlServerComando = _SqlServerBaseDatos.GetSqlStringCommand(sql + id.ToString());
                _SqlServerComando.CommandType = CommandType.Text;
                _SqlServerComando.CommandTimeout = 0;

                // Only the first row is read: if the id does not exist or its estatus is 0, the
                // table is empty and Rows[0] throws, which the generic catch logs and rethrows.
                var tablaReporte = _SqlServerBaseDatos.ExecuteDataSet(_SqlServerComando).Tables[0];
                
                // The long id is narrowed with Convert.ToInt32, which throws OverflowException for
                // values above Int32.MaxValue (for example 3000000000), even though the query has
                // already run.
                regModelo.Id = Convert.ToInt32(id);
                regModelo.Descripcion = tablaReporte.Rows[0]["Descripcion"].ToString();
                regModelo.Ruta = tablaReporte.Rows[0]["Ruta"].ToString();
                regModelo.StringSql = tablaReporte.Rows[0]["StringSql"].ToString();
                regModelo.Xml = tablaReporte.Rows[0]["Xml"].ToString();
                regModelo.IdModulo = Convert.ToInt32(tablaReporte.Rows[0]["IdModulo"].ToString());
                regModelo.Estatus = Convert.ToInt32(tablaReporte.Rows[0]["Estatus"].ToString());
                regModelo.NombreReporte = tablaReporte.Rows[0]["NombreReporte"].ToString();
                regModelo.NombreMostrar = tablaReporte.Rows[0]["NombreMostrar"].ToString();
                regModelo.StringSqlValores = tablaReporte.Rows[0]["StringSqlValores"].ToString();
                regModelo.ImpImpresora = Convert.ToBoolean(tablaReporte.Rows[0]["ImpImpresora"].ToString());
                // The query selects tipolistado in lower case; DataRow lookup by name falls back
                // to a case-insensitive match, so "TipoListado" still finds the column.
                regModelo.TipoListado = Convert.ToBoolean(tablaReporte.Rows[0]["TipoListado"].ToString());

                return regModelo;
            }
            catch (SqlException ex)
            {
                Log.Fatal("Error al consultar en BD, desde la clase(DaoConsultas), método (BuscarReporte).", ex);
                throw ex;
            }
            catch (Exception ex)
            {
                Log.Fatal("Error inesperado al cargar información del registro en la clase(DaoConsultas), método (BuscarReporte).", ex);
                throw ex;
            }
        }

        /// <summary>
        /// Lists the names returned by the dbo.ListarFuncionesReporte procedure; each DTO carries
        /// only Funcion, taken from the ObjectName column, and every other member keeps its default
        /// value.
        /// </summary>
        public List<ReporteDto> ListarFuncionesReportesBD()
        {
            try
            {
                // Called without parameter values, GetStoredProcCommand builds a call that carries
                // no parameters.
                _SqlServerComando = _SqlServerBaseDatos.GetStoredProcCommand("dbo.ListarFuncionesReporte");
                _SqlServerBaseDatos.ExecuteNonQuery(_SqlServerComando);

                return _SqlServerBaseDatos.ExecuteDataSet(_SqlServerComando).Tables[0]
                                            .Rows.Cast<DataRow>()
                                            .Select(dr => new ReporteDto()
                                            {
                                               Funcion = dr["ObjectName"].ToString()
                                            }).ToList();

            }
            catch (SqlException ex)
            {
                Log.Fatal("Error al consultar en BD, desde la clase(DaoConsultas), método (ListarFuncionesReportesBD).", ex);
                throw ex;
            }
            catch (Exception ex)
            {
                Log.Fatal("Error inesperado al cargar información del registro en la clase(DaoConsultas), método (ListarFuncionesReportesBD).", ex);
                throw ex;
            }
        }
        /// <summary>
        /// Lists the parameters of one function by name, one DTO per row, with ParametroFuncion and
        /// ParametroFuncionTipo filled from the ParameterName and ParameterDataType columns.
        /// </summary>
        public List<ReporteDto> ListarParametrosFuncionesReporteBD(string Funcion)
        {
            try
            {
                // Passing Funcion as a parameter value makes Enterprise Library discover the
                // procedure's parameters and assign values to them in order, so the procedure's
                // parameter count must match the single value passed.
                _SqlServerComando = _SqlServerBaseDatos.GetStoredProcCommand("dbo.ListarParametrosFunciones",Funcion);
                _SqlServerBaseDatos.ExecuteNonQuery(_SqlServerComando);

              var tabla  = _SqlServerBaseDatos.ExecuteDataSet(_SqlServerComando).Tables[0];

              if (tabla.Rows.Count == 0)
		        {
                    return tabla.Rows.Cast<DataRow>()
                                            .Select(dr => new ReporteDto()
                                            {
                                                  ParametroFuncion = "",
                                                  ParametroFuncionTipo = ""
                                            }).ToList();

		        }
              else
                   return tabla.Rows.Cast<DataRow>()
                                            .Select(dr => new ReporteDto()
                                            {
                                                  ParametroFuncion = dr["ParameterName"].ToString(),
                                                  ParametroFuncionTipo = dr["ParameterDataType"].ToString()
                                            }).ToList();

            }
            catch (SqlException ex)
            {
                Log.Fatal("Error al consultar en BD, desde la clase(DaoConsultas), método (ListarParametrosFuncionesReporteBD).", ex);
                throw ex;
            }
            catch (Exception ex)
            {
                Log.Fatal("Error inesperado al cargar información del registro en la clase(DaoConsultas), método (ListarParametrosFuncionesReporteBD).", ex);
                throw ex;
            }
        }
   
        #region REPORTEADOR

        /// <summary>
        /// Returns every row of VW_ReporteModulo with no status filter, keeping only Id and
        /// NombreDescriptivo.
        /// </summary>
        public List<ReporteadorDto> ListarReporteadorModulo()
        {
            try
            {
                // Columns are qualified with the view name, so both are read back under their
                // plain names Id and NombreDescriptivo.
                string sql = "SELECT VW_ReporteModulo.Id, VW_ReporteModulo.NombreDescriptivo " +
                             "FROM  VW_ReporteModulo ";

                _SqlServerComando = _SqlServerBaseDatos.GetSqlStringCommand(sql);
                _SqlServerComando.CommandType = CommandType.Text;
                _SqlServerComando.CommandTimeout = 0;

                return _SqlServerBaseDatos.ExecuteDataSet(_SqlServerComando).Tables[0]
                                            .Rows.Cast<DataRow>()
                                            .Select(dr => new ReporteadorDto()
                                            {
                                                Id = Convert.ToInt32(dr["Id"].ToString()),
                                                NombreDescriptivo = dr["NombreDescriptivo"].ToString()
                                            }).ToList();
            }
            catch (SqlException ex)
            {
                Log.Fatal("Error al consultar en BD, desde la clase(DaoConsultas), método (ListarReporteadorModulo).", ex);
                throw ex;
            }
            catch (Exception ex)
            {
                Log.Fatal("Error inesperado al cargar catálogo en la clase(DaoConsultas), método (ListarReporteadorModulo).", ex);
                throw ex;
            }
        }

        #endregion //REPORTEADOR

        #region REPORTE PARAMETRO

        /// <summary>
        /// Returns the active entries of VW_TipoC; the query selects lower-case id and nombre, and
        /// the case-insensitive column lookup still matches them when they are read as "Id".
        /// </summary>
        public List<TipoCDto> ListarTipoC()
        {
            try
            {
                string sql = "SELECT id, nombre " +
                                  "FROM VW_TipoC " +
                                  "WHERE  estatus <> 0";

                _SqlServerComando = _SqlServerBaseDatos.GetSqlStringCommand(sql);
                _SqlServerComando.CommandType = CommandType.Text;
                _SqlServerComando.CommandTimeout = 0;

                // Id is narrowed to Int16, so a value outside -32768 to 32767 throws
                // OverflowException and ends in the generic handler.
                return _SqlServerBaseDatos.ExecuteDataSet(_SqlServerComando).Tables[0]
                                            .Rows.Cast<DataRow>()
                                            .Select(dr => new TipoCDto()
                                            {
                                                Id = Convert.ToInt16(dr["Id"].ToString()),
                                                Nombre = dr["nombre"].ToString()
                                            }).ToList();
            }
            catch (SqlException ex)
            {
                Log.Fatal("Error al consultar en BD, desde la clase(DaoConsultas), método (ListarTipoC).", ex);
                throw ex;
            }
            catch (Exception ex)
            {
                Log.Fatal("Error inesperado al cargar catálogo en la clase(DaoConsultas), método (ListarTipoC).", ex);
                // Errors other than SqlException are replaced by an Exception with a fixed
                // message, and the original exception reaches only the log.
                throw new Exception("Error inesperado al cargar catálogo.");
            }
        }
        
        /// <summary>
        /// Returns the parameter definitions of one report, each joined to its type name from
        /// VW_TipoC and ordered by Secuencia; DeSistema selects which subset of those rows is read.
        /// </summary>
        public List<ReporteParametroDto> BuscarListaReporteDetalle(int IdReporte, int DeSistema)
        {
            try
            {
                var sentencia = "";
                // A value of 0 takes all of the report's rows, 1 takes only those with DeSistema =
                // 1, and 2 takes the complement of case 1. Any other value leaves the statement
                // empty, so execution throws and surfaces as the fixed-message Exception below.
                switch (DeSistema)
                {
                    // IdReporte is formatted into {0} as text; for example, 12 gives "WHERE
                    // VW_ReporteParametroDetalle.idReporte= 12".
                    case 0:
                        sentencia = String.Format(@"SELECT VW_ReporteParametroDetalle.Secuencia, 
                                                           VW_ReporteParametroDetalle.Etiqueta, 
                                                           VW_ReporteParametroDetalle.Descripcion, 
                                                           VW_ReporteParametroDetalle.IdReporte, 
                                                           VW_ReporteParametroDetalle.IdTipoC, 
                                                           VW_ReporteParametroDetalle.Dependencia, 
                                                           VW_ReporteParametroDetalle.ValueMember, 
                                                           VW_ReporteParametroDetalle.DisplayMember, 
                                                           VW_ReporteParametroDetalle.CommandSql, 
                                                           VW_ReporteParametroDetalle.Opcional, 
                                                           VW_ReporteParametroDetalle.Multiselect,
                                                           VW_ReporteParametroDetalle.Valor,
                                                           VW_TipoC.Nombre,
                                                           VW_ReporteParametroDetalle.TipoDependencia,
                                                           VW_ReporteParametroDetalle.Desistema
                                                    FROM VW_ReporteParametroDetalle INNER JOIN VW_TipoC ON VW_ReporteParametroDetalle.IdTipoC = VW_TipoC.Id 
                                                    WHERE  VW_ReporteParametroDetalle.idReporte= {0} 
                                                    ORDER BY VW_ReporteParametroDetalle.Secuencia"
                                                    , IdReporte);
                        break;
                    // Same statement as case 0, with the extra DeSistema = 1 condition.
                    case 1:
                        sentencia = String.Format(@"SELECT VW_ReporteParametroDetalle.Secuencia, 
                                                           VW_ReporteParametroDetalle.Etiqueta, 
                                                           VW_ReporteParametroDetalle.Descripcion, 
                                                           VW_ReporteParametroDetalle.IdReporte, 
                                                           VW_ReporteParametroDetalle.IdTipoC, 
                                                           VW_ReporteParametroDetalle.Dependencia, 
                                                           VW_ReporteParametroDetalle.ValueMember, 
                                                           VW_ReporteParametroDetalle.DisplayMember, 
                                                           VW_ReporteParametroDetalle.CommandSql, 
                                                           VW_ReporteParametroDetalle.Opcional, 
                                                           VW_ReporteParametroDetalle.Multiselect,
                                                           VW_ReporteParametroDetalle.Valor,
                                                           VW_TipoC.Nombre,
                                                           VW_ReporteParametroDetalle.TipoDependencia,
                                                           VW_ReporteParametroDetalle.Desistema
                                                    FROM VW_ReporteParametroDetalle INNER JOIN VW_TipoC ON VW_ReporteParametroDetalle.IdTipoC = VW_TipoC.Id 
                                                    WHERE  VW_ReporteParametroDetalle.idReporte= {0} AND VW_ReporteParametroDetalle.DeSistema = 1
                                                    ORDER BY VW_ReporteParametroDetalle.Secuencia"
                                                    , IdReporte);
                        break;
                    // EXCEPT subtracts the DeSistema = 1 rows from all of the report's rows, so
                    // rows whose DeSistema is 0 or NULL remain. As a set operator it also drops
                    // duplicate rows, and the trailing ORDER BY sorts the combined result.
                    case 2:
                        sentencia = String.Format(@"SELECT VW_ReporteParametroDetalle.Secuencia, 
                                                           VW_ReporteParametroDetalle.Etiqueta, 
                                                           VW_ReporteParametroDetalle.Descripcion, 
                                                           VW_ReporteParametroDetalle.IdReporte, 
                                                           VW_ReporteParametroDetalle.IdTipoC, 
                                                           VW_ReporteParametroDetalle.Dependencia, 
                                                           VW_ReporteParametroDetalle.ValueMember, 
                                                           VW_ReporteParametroDetalle.DisplayMember, 
                                                           VW_ReporteParametroDetalle.CommandSql, 
                                                           VW_ReporteParametroDetalle.Opcional, 
                                                           VW_ReporteParametroDetalle.Multiselect,
                                                           VW_ReporteParametroDetalle.Valor,
                                                           VW_TipoC.Nombre,
                                                           VW_ReporteParametroDetalle.TipoDependencia,
                                                           VW_ReporteParametroDetalle.Desistema
                                                    FROM VW_ReporteParametroDetalle INNER JOIN VW_TipoC ON VW_ReporteParametroDetalle.IdTipoC = VW_TipoC.Id  
                                                    WHERE  VW_ReporteParametroDetalle.idReporte= {0} 
                                                    EXCEPT
                                                    SELECT VW_ReporteParametroDetalle.Secuencia, 
                                                           VW_ReporteParametroDetalle.Etiqueta, 
                                                           VW_ReporteParametroDetalle.Descripcion, 
                                                           VW_ReporteParametroDetalle.IdReporte, 
                                                           VW_ReporteParametroDetalle.IdTipoC, 
                                                           VW_ReporteParametroDetalle.Dependencia, 
                                                           VW_ReporteParametroDetalle.ValueMember, 
                                                           VW_ReporteParametroDetalle.DisplayMember, 
                                                           VW_ReporteParametroDetalle.CommandSql, 
                                                           VW_ReporteParametroDetalle.Opcional, 
                                                           VW_ReporteParametroDetalle.Multiselect,
                                                           VW_ReporteParametroDetalle.Valor,
                                                           VW_TipoC.Nombre,
                                                           VW_ReporteParametroDetalle.TipoDependencia,
                                                           VW_ReporteParametroDetalle.Desistema
                                                    FROM VW_ReporteParametroDetalle INNER JOIN VW_TipoC ON VW_ReporteParametroDetalle.IdTipoC = VW_TipoC.Id  
                                                    WHERE  VW_ReporteParametroDetalle.idReporte= {0} AND VW_ReporteParametroDetalle.DeSistema = 1
                                                    ORDER BY VW_ReporteParametroDetalle.Secuencia"
                                                    , IdReporte);
                        break;
                }

                // The chosen statement then runs like the other text queries, with no timeout.
                _SqlServerComando = _SqlServerBaseDatos.GetSqlStringCommand(sentencia);
                _SqlServerComando.CommandType = CommandType.Text;
                _SqlServerComando.CommandTimeout = 0;

                // Each row is mapped inside a statement lambda, so ListDependencias can be derived
                // from the same Dependencia value that is also stored as a raw string.
                return _SqlServerBaseDatos.ExecuteDataSet(_SqlServerComando).Tables[0]
                                            .Rows.Cast<DataRow>()
                                            .Select(dr =>
                                                        {
                                                            ReporteParametroDto det = new ReporteParametroDto();
                                                            // Secuencia, IdReporte and IdTipoC are parsed from
                                                            // their text form; a NULL in any of them throws
                                                            // FormatException.
                                                            det.Secuencia = Convert.ToInt32(dr["Secuencia"].ToString());
                                                            det.Etiqueta = dr["Etiqueta"].ToString();
                                                            det.Descripcion = dr["Descripcion"].ToString();
                                                            det.IdReporte = Convert.ToInt32(dr["IdReporte"].ToString());
                                                            det.IdTipoC = Convert.ToInt32(dr["IdTipoC"].ToString());
                                                            // TipoC comes from the joined VW_TipoC.Nombre
                                                            // column, the only column read from the second view.
                                                            det.TipoC = dr["Nombre"].ToString();
                                                            det.Dependencia = dr["Dependencia"].ToString();
                                                            det.ValueMember = dr["ValueMember"].ToString();
                                                            det.DisplayMember = dr["DisplayMember"].ToString();
                                                            // Opcional and Multiselect come back from bit
                                                            // columns as "True" or "False" text and are parsed
                                                            // with Convert.ToBoolean, which accepts those words
                                                            // in any case.
                                                            det.Opcional = Convert.ToBoolean(dr["Opcional"].ToString());
                                                            det.Multiselect = Convert.ToBoolean(dr["Multiselect"].ToString());
                                                            det.Valor = dr["Valor"].ToString();
                                                            // Dependencia is also split on commas with no
                                                            // trimming; for example, "Desde,Hasta" gives two
                                                            // entries, and "Desde, Hasta" keeps the leading
                                                            // space on the second entry.
                                                            det.ListDependencias = dr["Dependencia"].ToString().Split(',').ToList();
                                                            det.CommandSql = dr["CommandSql"].ToString();
                                                            det.TipoDependencia = dr["TipoDependencia"].ToString();
                                                            det.Desistema = Convert.ToBoolean(dr["Desistema"].ToString());
                                                            return det;
                                                        }
                                                  ).ToList();
            }
            catch (SqlException ex)
            {
                Log.Fatal("Error al consultar en BD, desde la clase(DaoConsultas), método (BuscarListaReporteDetalle).", ex);
                throw ex;
            }
            catch (Exception ex)
            {
                Log.Fatal("Error inesperado al cargar catálogo en la clase(DaoConsultas), método (BuscarListaReporteDetalle).", ex);
                throw new Exception("Error inesperado al cargar catálogo.");
            }
        }

        /// <summary>
        /// Returns one report's parameter rows whose DeSistema equals valor; for example, idReporte
        /// 5 and valor 1 give "idReporte= 5 AND VW_ReporteParametroDetalle.DeSistema = 1".
        /// </summary>
        public List<ReporteParametroDto> BuscarListaReporteDetalleDeSistema(int idReporte,int valor)
        {
            try
            {
                // Unlike BuscarListaReporteDetalle, this query orders rows by the view's Id column
                // rather than by Secuencia. It also formats valor in directly, so any number is
                // accepted instead of three fixed cases.
                var sentencia = String.Format(@"SELECT VW_ReporteParametroDetalle.Secuencia, 
                                                           VW_ReporteParametroDetalle.Etiqueta, 
                                                           VW_ReporteParametroDetalle.Descripcion, 
                                                           VW_ReporteParametroDetalle.IdReporte, 
                                                           VW_ReporteParametroDetalle.IdTipoC, 
                                                           VW_ReporteParametroDetalle.Dependencia, 
                                                           VW_ReporteParametroDetalle.ValueMember, 
                                                           VW_ReporteParametroDetalle.DisplayMember, 
                                                           VW_ReporteParametroDetalle.CommandSql, 
                                                           VW_ReporteParametroDetalle.Opcional, 
                                                           VW_ReporteParametroDetalle.Multiselect,
                                                           VW_ReporteParametroDetalle.Valor,
                                                           VW_TipoC.Nombre,
                                                           VW_ReporteParametroDetalle.TipoDependencia,
                                                           VW_ReporteParametroDetalle.Desistema
                                                    FROM VW_ReporteParametroDetalle INNER JOIN VW_TipoC ON VW_ReporteParametroDetalle.IdTipoC = VW_TipoC.Id 
                                                    WHERE  VW_ReporteParametroDetalle.idReporte= {0} AND VW_ReporteParametroDetalle.DeSistema = {1}
                                                    ORDER BY VW_ReporteParametroDetalle.Id"
                                                    , idReporte,valor);


                _SqlServerComando = _SqlServerBaseDatos.GetSqlStringCommand(sentencia);
                _SqlServerComando.CommandType = CommandType.Text;
                _SqlServerComando.CommandTimeout = 0;

                // Uses the same column mapping as BuscarListaReporteDetalle, except that
                // ListDependencias is not filled and keeps the DTO's default value.
                return _SqlServerBaseDatos.ExecuteDataSet(_SqlServerComando).Tables[0]
                                            .Rows.Cast<DataRow>()
                                            .Select(dr => new ReporteParametroDto()
                                            {
                                                Secuencia = Convert.ToInt32(dr["Secuencia"].ToString()),
                                                Etiqueta = dr["Etiqueta"].ToString(),
                                                Descripcion = dr["Descripcion"].ToString(),
                                                IdReporte = Convert.ToInt32(dr["IdReporte"].ToString()),
                                                IdTipoC = Convert.ToInt32(dr["IdTipoC"].ToString()),
                                                TipoC = dr["Nombre"].ToString(),
                                                Dependencia = dr["Dependencia"].ToString(),
                                                ValueMember = dr["ValueMember"].ToString(),
                                                DisplayMember = dr["DisplayMember"].ToString(),
                                                Opcional = Convert.ToBoolean(dr["Opcional"].ToString()),
                                                Multiselect = Convert.ToBoolean(dr["Multiselect"].ToString()),
                                                Valor = dr["Valor"].ToString(),
                                                CommandSql = dr["CommandSql"].ToString(),
                                                TipoDependencia = dr["TipoDependencia"].ToString(),
                                                Desistema = Convert.ToBoolean(dr["Desistema"].ToString())
                                            }).ToList();
            }
            catch (SqlException ex)
            {
                Log.Fatal("Error al consultar en BD, desde la clase(DaoConsultas), método (BuscarListaReporteDetalle).", ex);
                throw ex;
            }
            catch (Exception ex)
            {
                Log.Fatal("Error inesperado al cargar catálogo en la clase(DaoConsultas), método (BuscarListaReporteDetalle).", ex);
                throw new Exception("Error inesperado al cargar catálogo.");
            }
        }
        #endregion REPORTE PARAMETRO
        #endregion //LISTADOS
    }
}
