// Stand-in for Futronic.SDKHelper.FutronicEnrollment (Futronic fingerprint scanner SDK): enrols a
// finger from MaxModels scans on the folder scanner (see FutronicSdkBase.cs). The scans must all be
// of the same image; the template is that image's, and Quality is the lowest quality of the scans
// (0 for a blank image up to 10).
using System;

namespace Futronic.SDKHelper
{
    public class FutronicEnrollment : FutronicSdkBase
    {
        public FutronicEnrollment()
        {
            MaxModels = 3;
        }

        /// <summary>Kept; the stand-in has no movement detection to switch off.</summary>
        public bool MIOTControlOff { get; set; }

        /// <summary>Number of scans an enrolment takes.</summary>
        public int MaxModels { get; set; }

        /// <summary>Quality of the last successful enrolment (0 blank to 10).</summary>
        public int Quality { get; private set; }

        /// <summary>Template of the last successful enrolment; null before one.</summary>
        public byte[] Template { get; private set; }

        /// <summary>Raised on the starting thread when the enrolment ends.</summary>
        public event OnEnrollmentCompleteHandler OnEnrollmentComplete;

        /// <summary>Starts the enrolment and returns at once; OnEnrollmentComplete tells the outcome.</summary>
        public void Enrollment()
        {
            int models = MaxModels;
            Start(() =>
            {
                if (models < 1)
                    return RETCODE_INVALID_ARGUMENT;
                FingerScan first = null;
                int quality = int.MaxValue;
                for (int i = 0; i < models; i++)
                {
                    FingerScan scan;
                    int code = Scan(out scan);
                    if (code != RETCODE_OK)
                        return code;
                    if (first == null)
                        first = scan;
                    else if (!ScannerDevice.SameFinger(first.Template, scan.Template))
                        return RETCODE_SCANS_DO_NOT_MATCH;
                    quality = Math.Min(quality, scan.Quality);
                }
                Quality = quality;
                Template = first.Template;
                return RETCODE_OK;
            }, (success, code) => OnEnrollmentComplete?.Invoke(success, code));
        }
    }
}
