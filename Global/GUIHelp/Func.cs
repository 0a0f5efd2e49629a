using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace Global.GUIHelp
{
    /// <summary>
    /// Small helpers shared by the forms and services.
    /// </summary>
    public static class Func
    {
        /// <summary>
        /// The assembly version as "major.minor.build.revision".
        /// </summary>
        public static string GetAssemblyVer(Assembly assembly)
        {
            return assembly.GetName().Version.ToString();
        }

        /// <summary>
        /// Decodes UTF-8 bytes; a leading byte order mark is dropped, since XmlDocument.LoadXml
        /// refuses it.
        /// </summary>
        public static string EncodingUtf8(byte[] data)
        {
            return new UTF8Encoding(false).GetString(data).TrimStart('\uFEFF');
        }

        /// <summary>
        /// Elapsed time as h:m:s.fff, for example "0:1:5.042".
        /// </summary>
        public static string GetStopwatchText(Stopwatch sw)
        {
            TimeSpan ts = sw.Elapsed;
            return string.Format("{0}:{1}:{2}.{3:000}", (int)ts.TotalHours, ts.Minutes, ts.Seconds, ts.Milliseconds);
        }

        public static Size GetTextSize(string text, Font font)
        {
            return TextRenderer.MeasureText(text, font);
        }

        /// <summary>
        /// The form that finally holds the control, walking up through nested forms.
        /// </summary>
        public static Form GetTopLevelForm(Control control)
        {
            Form form = control.FindForm();
            while (form != null && form.Parent != null && form.Parent.FindForm() != null)
            {
                form = form.Parent.FindForm();
            }
            return form;
        }

        public static int Max(int a, int b)
        {
            return Math.Max(a, b);
        }
    }
}
