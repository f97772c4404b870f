// Stand-in for Futronic.SDKHelper.FutronicIdentification (Futronic fingerprint scanner SDK):
// GetBaseTemplate() reads one finger from the folder scanner (see FutronicSdkBase.cs) into
// BaseTemplate; Identification() compares BaseTemplate with stored templates.
namespace Futronic.SDKHelper
{
    public class FutronicIdentification : FutronicSdkBase
    {
        /// <summary>Template of the finger to identify: from GetBaseTemplate(), or set by the caller.</summary>
        public byte[] BaseTemplate { get; set; }

        /// <summary>Raised on the starting thread when GetBaseTemplate() ends.</summary>
        public event OnGetBaseTemplateCompleteHandler OnGetBaseTemplateComplete;

        /// <summary>Starts reading one finger and returns at once; OnGetBaseTemplateComplete tells the outcome.</summary>
        public void GetBaseTemplate()
        {
            Start(() =>
            {
                FingerScan scan;
                int code = Scan(out scan);
                if (code == RETCODE_OK)
                    BaseTemplate = scan.Template;
                return code;
            }, (success, code) => OnGetBaseTemplateComplete?.Invoke(success, code));
        }

        /// <summary>Looks for BaseTemplate among the records (empty entries are skipped): index becomes the
        /// position of the first record with the same finger, or -1. Returns RETCODE_OK when the search
        /// ran, RETCODE_INVALID_ARGUMENT without records or base template.</summary>
        public int Identification(FtrIdentifyRecord[] records, ref int index)
        {
            if (records == null || BaseTemplate == null)
                return RETCODE_INVALID_ARGUMENT;
            index = -1;
            for (int i = 0; i < records.Length; i++)
            {
                if (records[i] != null && ScannerDevice.SameFinger(BaseTemplate, records[i].Template))
                {
                    index = i;
                    break;
                }
            }
            return RETCODE_OK;
        }
    }
}
