/*
 * Replaces the captions of the seven standard RadMessageBox buttons with Spanish text and leaves
 * every other id to the base provider.
 */
using Telerik.WinControls.UI;
using Telerik.WinControls;

namespace Fentaria.Identity
{
    /// <summary>
    /// Has no access modifier, so it is internal and can be created only from this assembly.
    /// </summary>
    class SpanishRadMessageLocalizationProvider : RadMessageLocalizationProvider
    {
       public override string GetLocalizedString(string id)
        {
            switch (id)
            {
                case RadMessageControlStringId.Abort:
                    return "Abortar";
                case RadMessageControlStringId.Cancel:
                    return "Cancelar";
                case RadMessageControlStringId.Ignore:
                    return "Ignorar";
                case RadMessageControlStringId.No:
                    return "No";
                case RadMessageControlStringId.OK:
                    return "Ok";
                case RadMessageControlStringId.Retry:
                    return "Intentar";
                case RadMessageControlStringId.Yes:
                    return "Si";
                default:
                    // Unlisted ids keep the base provider's text.
                    return base.GetLocalizedString(id);
            }
        }

    }
}
