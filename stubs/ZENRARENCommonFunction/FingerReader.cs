// Stand-in for the outside ZENRARENCommonFunction library: its fingerprint reader. No reader is
// present here: the library does not load (InitLibrary returns 0), no device opens, and nothing
// is ever captured or identified, so the callers' own no-device path runs.
using System.Collections.Generic;
using System.Drawing;

namespace ZENRARENCommonFunction.Device
{
    public class FingerReader
    {
        public delegate void CapturedFingerprintDataOKDelegate(bool bIsRegister, bool bIdentify);

        public enum RegisteredReturnCode
        {
            RegisteredSuccess,
            RegisteredFail,
            MismatchOfFingerprints,
            IsUseTheFingerprints,
            AhtenticationFail
        }

        public FingerReader(CapturedFingerprintDataOKDelegate captured)
        {
        }

        public bool IsInit { get { return false; } }

        public bool IsOpenDevice { get { return false; } }

        public int InitLibrary() { return 0; }

        public bool OpenDevice(int index) { return false; }

        public void CloseDevice() { }

        public void FreeLibrary() { }

        public bool EnrollFingerprint() { return false; }

        public RegisteredReturnCode RegisteredFingerprints(ref string regBase64) { return RegisteredReturnCode.RegisteredFail; }

        public bool IdentifyFingerprint(List<string> regBase64List) { return false; }

        public bool IdentifyFingerprintsInDB(bool identify, ref string fingerprintBase64, ref int score) { return false; }

        public Image GetCurrentFingerprintsImage() { return null; }
    }
}
