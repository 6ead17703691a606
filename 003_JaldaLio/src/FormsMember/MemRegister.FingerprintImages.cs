/*
 * Shows fingerprint images in the second and third picture boxes, routing each assignment through
 * Invoke so it runs on the form's UI thread.
 */
using System.Drawing;
using System.Windows.Forms;
using TZXControlLibrary;

namespace JaldaLio.FormsMember
{
    public partial class MemRegister : KeyShortcutForm
    {
        private void Delay2(Image bitmapFingerprintsImage)
        {
            // Invoke waits until the assignment has run on the UI thread, since WinForms controls
            // must not be changed from other threads.
            Invoke(new MethodInvoker(() =>
            {
                pbFingerprint2.Image = bitmapFingerprintsImage;
            }));
        }

        private void Delay3(Image bitmapFingerprintsImage)
        {
            Invoke(new MethodInvoker(() =>
            {
                pbFingerprint3.Image = bitmapFingerprintsImage;
            }));
        }
    }
}
