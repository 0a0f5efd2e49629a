/*
 * Holds one shared TextForm, created by Init for a target form, and sends every MakeText call to
 * it. Init with a non-null form must run before either MakeText overload.
 */
using System.Windows.Forms;

namespace ASkin.UI.Toast
{
    public static class Toast
    {
        private static TextForm _text;
        private static Form     _target;

        public static void Init(Form target)
        {
            // A null target is ignored, and any earlier TextForm stays in use.
            if (target != null)
            {
                _target = target;
                _text = new TextForm(target);
            }
        }

        public static void MakeText(string text)
        {
            _text.OnToast(text);
        }

        public static void MakeText(string text, Form target)
        {
            _text.OnToast(text, target);
        }
    }
}
