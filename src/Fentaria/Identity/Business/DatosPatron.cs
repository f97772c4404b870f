namespace Fentaria.Identity.Business
{
    /// <summary>
    /// Clase contenedora de la informacion de un patron dactilar (huella) de un empleado
    /// </summary>
    public class DatosPatron
    {
        /// <summary>
        /// Identificador del empleado dueño del patron
        /// </summary>
        public int IdPersonal { get; set; }

        /// <summary>
        /// Cedula del empleado dueño del patron
        /// </summary>
        public string Cedula { get; set; }

        /// <summary>
        /// Identificador del patron dentro del sistema
        /// </summary>
        public int IdPatron { get; set; }

        /// <summary>
        /// Mano a la que pertenece la huella
        /// </summary>
        public EnumMano Mano { get; set; }

        /// <summary>
        /// Dedo al que pertenece la huella
        /// </summary>
        public EnumDedo Dedo { get; set; }

        /// <summary>
        /// Template de la huella generado por el dispositivo
        /// </summary>
        public byte[] Patron { get; set; }

        /// <summary>
        /// Indica si el patron esta activo dentro del sistema
        /// </summary>
        public bool Activo { get; set; }
    }
}
