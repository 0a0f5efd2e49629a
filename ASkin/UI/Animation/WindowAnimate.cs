/*
 * Static shortcuts that show or hide a window through WinApi.AnimateWindow with a fixed 300 ms
 * duration, returning its result. Methods that show pass AW_ACTIVATE and those that hide pass
 * AW_HIDE. The remaining flag picks the effect: AW_CENTER grows or shrinks the window about its
 * middle, AW_BLEND fades it, and AW_SLIDE moves it in the given direction.
 */
using System;
using System.Windows.Forms;

namespace ASkin.UI.Animation
{
    public static class WindowAnimate
    {
        public static bool ZoomIn(IntPtr handle)
        {
            return WinApi.AnimateWindow(handle, 300,
                WinApi.AW.AW_ACTIVATE | WinApi.AW.AW_CENTER | WinApi.AW.AW_SLIDE);
        }

        public static bool ZoomOut(IntPtr handle)
        {
            return WinApi.AnimateWindow(handle, 300,
                WinApi.AW.AW_HIDE | WinApi.AW.AW_CENTER | WinApi.AW.AW_SLIDE);
        }

        public static bool FadeIn(IntPtr handle)
        {
            return WinApi.AnimateWindow(handle, 300,
                WinApi.AW.AW_ACTIVATE | WinApi.AW.AW_BLEND);
        }

        public static bool FadeOut(IntPtr handle)
        {
            return WinApi.AnimateWindow(handle, 300,
                WinApi.AW.AW_HIDE | WinApi.AW.AW_BLEND);
        }

        /// <summary>
        /// These use AW_SLIDE rather than AW_BLEND. HOR_POSITIVE moves left to right, so FadeInLeft
        /// enters from the left edge, and FadeOutLeft, using HOR_NEGATIVE, leaves back toward it.
        /// </summary>
        public static bool FadeInLeft(IntPtr handle)
        {
            return WinApi.AnimateWindow(handle, 300,
                WinApi.AW.AW_ACTIVATE | WinApi.AW.AW_SLIDE | WinApi.AW.AW_HOR_POSITIVE);
        }

        public static bool FadeOutLeft(IntPtr handle)
        {
            return WinApi.AnimateWindow(handle, 300,
                WinApi.AW.AW_HIDE | WinApi.AW.AW_SLIDE | WinApi.AW.AW_HOR_NEGATIVE);
        }

        /// <summary>
        /// The mirror of the Left pair: shown right to left, hidden left to right.
        /// </summary>
        public static bool FadeInRight(IntPtr handle)
        {
            return WinApi.AnimateWindow(handle, 300,
                WinApi.AW.AW_ACTIVATE | WinApi.AW.AW_SLIDE | WinApi.AW.AW_HOR_NEGATIVE);
        }

        public static bool FadeOutRight(IntPtr handle)
        {
            return WinApi.AnimateWindow(handle, 300,
                WinApi.AW.AW_HIDE | WinApi.AW.AW_SLIDE | WinApi.AW.AW_HOR_POSITIVE);
        }
        /// <summary>
        /// VER_POSITIVE moves top to bottom, so FadeInUp is revealed downward from the top and
        /// FadeOutUp retreats upward.
        /// </summary>
        public static bool FadeInUp(IntPtr handle)
        {
            return WinApi.AnimateWindow(handle, 300,
                WinApi.AW.AW_ACTIVATE | WinApi.AW.AW_SLIDE | WinApi.AW.AW_VER_POSITIVE);
        }

        public static bool FadeOutUp(IntPtr handle)
        {
            return WinApi.AnimateWindow(handle, 300,
                WinApi.AW.AW_HIDE | WinApi.AW.AW_SLIDE | WinApi.AW.AW_VER_NEGATIVE);
        }

        /// <summary>
        /// The reverse of the Up pair: shown bottom to top, hidden top to bottom.
        /// </summary>
        public static bool FadeInDown(IntPtr handle)
        {
            return WinApi.AnimateWindow(handle, 300,
                WinApi.AW.AW_ACTIVATE | WinApi.AW.AW_SLIDE | WinApi.AW.AW_VER_NEGATIVE);
        }

        public static bool FadeOutDown(IntPtr handle)
        {
            return WinApi.AnimateWindow(handle, 300,
                WinApi.AW.AW_HIDE | WinApi.AW.AW_SLIDE | WinApi.AW.AW_VER_POSITIVE);
        }
    }
}
