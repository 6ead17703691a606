// Stand-in for the outside ZENRARENCommonFunction's IC card reader driver (Mingwah mwrf): no reader
// is ever present, so FindCardReader reports none and the rest does nothing.
namespace ZENRARENCommonFunction.Device
{
    public class MwrfCard
    {
        public void Initialize(short port, int baudRate)
        {
        }

        /// <summary>Negative: no reader answered.</summary>
        public int FindCardReader()
        {
            return -1;
        }

        public void Beep()
        {
        }

        public void Exit()
        {
        }
    }
}
