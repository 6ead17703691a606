/*
 * Turns a key press of a fullwidth digit typed into a TextBox into the matching ASCII digit by
 * rewriting the event's KeyChar, and leaves every other key unchanged.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace JaldaLio.FormsMember
{
	internal class KeyPressClass2
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ConvertFullWidthDigit(object sender, object e)
		{
			if (!(sender is TextBox))
			{
				return;
			}
			// Only the fullwidth digits U+FF10 to U+FF19 pass the two bound checks.
			if (KeyPressClass2.GetKeyChar(e) < '\uff10')
			{
				return;
			}
			if (KeyPressClass2.GetKeyChar(e) > '\uff19')
			{
				return;
			}
			// Subtracting 0xFEE0 maps U+FF15 to 0x35, which is '5'.
			KeyPressClass2.SetKeyChar(e, (char)(KeyPressClass2.GetKeyChar(e) - '\ufee0'));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public KeyPressClass2()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static char GetKeyChar(object a)
		{
			// The argument must be a KeyPressEventArgs, or the cast throws.
			return ((KeyPressEventArgs)a).KeyChar;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetKeyChar(object a, char b)
		{
			((KeyPressEventArgs)a).KeyChar = b;
		}
	}
}
