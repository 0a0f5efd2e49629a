/*
 * Calls Control's protected SetStyle and UpdateStyles on any control through reflection, so code
 * outside a Control subclass can change its ControlStyles. The method is looked up again on every
 * call.
 */
using System.Windows.Forms;
using System.Reflection;

namespace ASkin.UI
{
    public static class Function
    {
        public static void SetStyle(Control control, ControlStyles styles, bool value)
        {
            MethodInfo method = typeof(Control).GetMethod("SetStyle", BindingFlags.Instance | BindingFlags.NonPublic);
            method.Invoke(control, new object[] { styles, value });
        }

        /// <summary>
        /// Pushes the control's current style bits to its window. Call it after SetStyle for styles
        /// that affect the created handle.
        /// </summary>
        public static void UpdateStyles(Control control)
        {
            MethodInfo method = typeof(Control).GetMethod("UpdateStyles", BindingFlags.Instance | BindingFlags.NonPublic);
            method.Invoke(control, null);
        }
    }
}
