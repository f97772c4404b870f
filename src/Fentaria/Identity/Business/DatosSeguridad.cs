using System;
using log4net;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Security.Cryptography;

namespace Fentaria.Identity.Business
{
    /// <summary>
    /// Clase utilizada para el manejo de la información de la seguridad de los usuarios que pueden hacer uso del
    /// sistema.
    /// </summary>
    public class DatosSeguridad
    {
        /// <summary>
        /// Identificador del registro de seguridad
        /// </summary>
        public int IdSeguridad { get; set; }

        /// <summary>
        /// Identificador del personal de la aplicación.
        /// </summary>
        public int? IdPersonal { get; set; }

        /// <summary>
        /// Nombre del usuario de la aplicación.
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// Password del usuario de la aplicación.
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// Fecha del último login del usuario de la aplicación.
        /// </summary>
        public DateTime? FechaUltimoAcceso { get; set; }

        /// <summary>
        /// Rol del usuario de la aplicación.
        /// </summary>
        public EnumRol Rol { get; set; }
    }


    /// <summary>
    /// Especificacion de los datos obtenidos
    /// de la capa de información para el tipo
    /// de roles que puden existir dentro del sistema.
    /// </summary>
    public class DatosRol
    {
        /// <summary>
        /// Identificador del rol.
        /// </summary>
        public int IdRol { get; set; }

        /// <summary>
        /// Descripción del rol.
        /// </summary>
        public string Descripcion { get; set; }
    }
}
