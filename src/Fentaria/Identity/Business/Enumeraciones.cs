/*
 * Enumerations of the business layer; DatosPatron uses EnumMano and EnumDedo to say which finger a
 * print template comes from.
 */
namespace Fentaria.Identity.Business
{
    public enum EnumNacionalidad
    {
        NACIONAL,
        EXTRANJERO,
        /// <summary>
        /// Panameña aliases NACIONAL, so both names share the value 0 and compare as equal.
        /// </summary>
        Panameña = NACIONAL
    }

    public enum EnumMano
    {
        DERECHA,
        IZQUIERDA
    }

    public enum EnumDedo
    {
        PULGAR,
        INDICE,
        MEDIO,
        ANULAR,
        MENIQUE
    }

    public enum EnumTipoMarcaje
    {
        ENTRADA,
        SALIDA
    }

    public enum EnumRol
    {
        Administrador,
        Sistema,
        Supervisor
    }
}
