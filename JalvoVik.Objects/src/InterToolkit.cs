/*
 * Converts System.Drawing colors to and from the packed int used by EMap.dll, with red in the low
 * byte, green in the next and blue in the third.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;

namespace JalvoVik.Objects
{
    class InterToolkit
    {
        [DllImport("EMap.dll")]
        private static extern int EM_D_AddRef(IntPtr hDisposable);

        [DllImport("EMap.dll")]
        private static extern int EM_D_GetRefCount(IntPtr hDisposable);

        [DllImport("EMap.dll")]
        private static extern int EM_D_Release(IntPtr hDisposable);

        internal static int ColorToInt32(Color clr)
        {
            // For example, R=255, G=128, B=0 gives 0xFF | 0x8000 = 0x80FF (33023). Alpha is not
            // stored.
            return clr.R | (clr.G << 8) | (clr.B << 16);
        }

        internal static Color Int32ToColor(int clr)
        {
            // The three-argument FromArgb sets alpha to 255, so any transparency is lost on a
            // round trip.
            return Color.FromArgb((clr & 0xff), ((clr >> 8) & 0xff), ((clr >> 16) & 0xff));
        }

    }
}
