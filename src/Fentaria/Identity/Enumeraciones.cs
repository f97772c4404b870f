/*
 * Enumerations of the presentation layer: who opens the user form, which connection a
 * ctrlCadenaConexion edits, and the look of a WaitingForm message.
 */
namespace Fentaria.Identity
{
    public enum EnumOrigen
    {
        Personal,
        Configuracion
    }

    public enum EnumTipoConexion
    {
        Principal,
        Aplicacion
    }

    public enum EnumTipoMensaje
    {
        Info,
        Error
    }
}
