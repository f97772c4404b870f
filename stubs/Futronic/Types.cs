// Part of the stand-in for the Futronic fingerprint scanner SDK (Futronic.SDKHelper): the small
// types the clock-in and enrolment forms use with the scanner operations.
using System.Drawing;

namespace Futronic.SDKHelper
{
    /// <summary>Template format version requested by the caller; the stand-in has one format.</summary>
    public enum VersionCompatible
    {
        ftr_version_compatible
    }

    /// <summary>Progress of a capture, handed to OnPutOn and OnTakeOff.</summary>
    public class FTR_PROGRESS
    {
    }

    /// <summary>A stored template to identify against: the caller's key and the template bytes.</summary>
    public class FtrIdentifyRecord
    {
        public byte[] KeyValue { get; set; }
        public byte[] Template { get; set; }
    }

    public delegate void OnPutOnHandler(FTR_PROGRESS Progress);

    public delegate void OnTakeOffHandler(FTR_PROGRESS Progress);

    public delegate void UpdateScreenImageHandler(Bitmap hBitmap);

    public delegate void OnEnrollmentCompleteHandler(bool bSuccess, int nRetCode);

    public delegate void OnGetBaseTemplateCompleteHandler(bool bSuccess, int nRetCode);
}
