using System.Windows.Forms;

namespace ASkin.UI.Toast
{
    /// <summary>
    /// Forwards toast text to the program's single toast window, raised through
    /// Global.GUIHelp.Toast.
    /// </summary>
    class TextForm
    {
        private Form _target;

        public TextForm(Form target)
        {
            _target = target;
        }

        public void OnToast(string text)
        {
            global::Global.GUIHelp.Toast.MakeText(text);
        }

        /// <summary>
        /// The target is not used: there is one toast window for the whole program.
        /// </summary>
        public void OnToast(string text, Form target)
        {
            global::Global.GUIHelp.Toast.MakeText(text);
        }
    }
}
