using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Global.GUIHelp
{
    /// <summary>
    /// Shows a short message through the program's toast window (FrmToast), which listens for
    /// EventId.Toast on the common bus slot, and shows small popup forms as tooltip windows.
    /// </summary>
    public class Toast
    {
        public static readonly Toast Instance = new Toast();

        /// <summary>
        /// The popups whose hide handlers are already added, so each gets them only once.
        /// </summary>
        private readonly HashSet<Form> _hooked = new HashSet<Form>();

        private Toast()
        {
        }

        public static void MakeText(string text)
        {
            App.Instance.AppEvent[(int)EventChannel.Common].CallEvent(null, new AppEventArgs(EventId.Toast, 0, EventState.Show, text, null));
        }

        /// <summary>
        /// Shows popup non-modal and on top with its top-left corner at screenPos, moved as far as
        /// needed to stay inside that screen's working area. It hides itself again when it loses
        /// the focus or on Escape. Call on the UI thread.
        /// </summary>
        public void ShowToolTip(Form popup, Point screenPos)
        {
            if (_hooked.Add(popup))
            {
                popup.KeyPreview = true;
                popup.Deactivate += (o, e) => popup.Hide();
                popup.KeyDown += (o, e) =>
                {
                    if (e.KeyCode == Keys.Escape)
                    {
                        popup.Hide();
                    }
                };
                popup.Disposed += (o, e) => _hooked.Remove(popup);
            }

            popup.StartPosition = FormStartPosition.Manual;
            popup.TopMost = true;
            popup.Location = Place(popup.Size, screenPos);
            popup.Show();
            // A popup may fill itself, and change its size, when it becomes visible.
            popup.Location = Place(popup.Size, screenPos);
            popup.BringToFront();
            popup.Activate();

            // One tooltip at a time. The others are hidden after this one has taken the focus, so
            // that the window manager does not hand the focus back to the main window.
            foreach (Form other in _hooked)
            {
                if (other != popup && other.Visible)
                {
                    other.Hide();
                }
            }
        }

        /// <summary>
        /// For example, a 300 x 200 popup at (1200, 700) on a 1280 x 800 working area opens at
        /// (980, 600).
        /// </summary>
        private static Point Place(Size size, Point screenPos)
        {
            Rectangle area = Screen.FromPoint(screenPos).WorkingArea;
            int x = Math.Max(area.Left, Math.Min(screenPos.X, area.Right - size.Width));
            int y = Math.Max(area.Top, Math.Min(screenPos.Y, area.Bottom - size.Height));
            return new Point(x, y);
        }
    }
}
