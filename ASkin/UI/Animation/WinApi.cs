/*
 * Declares the user32 AnimateWindow call and its flags, which callers combine with OR to pick a
 * show or hide effect for a window handle.
 */
using System;
using System.Runtime.InteropServices;

namespace ASkin.UI.Animation
{
    /// <summary>
    /// user32 imports used by WindowAnimate.
    /// </summary>
    static class WinApi
    {
        /// <summary>
        /// Flags for AnimateWindow.
        /// </summary>
        [Flags]
        public enum AW
        {
            /// <summary>
            /// The four direction flags set which way a slide or roll moves.
            /// </summary>
            AW_HOR_POSITIVE = 0x00000001,
            AW_HOR_NEGATIVE = 0x00000002,
            AW_VER_POSITIVE = 0x00000004,
            AW_VER_NEGATIVE = 0x00000008,
            AW_CENTER = 0x00000010,
            AW_HIDE = 0x00010000,
            AW_ACTIVATE = 0x00020000,
            AW_SLIDE = 0x00040000,
            AW_BLEND = 0x00080000
        }

        /// <summary>
        /// dwTime is the effect's length in milliseconds, and the result is false when no animation
        /// ran.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool AnimateWindow(IntPtr hwnd, int dwTime, AW dwFlags);
    }
}
