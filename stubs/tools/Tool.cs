// Stand-in for the outside programs that the status bar starts: the Windows shell's text editor
// (Notepad.exe) and file browser (explorer.exe), and the product's own tools, the frequency
// calculator (freqCalc.exe), the disturbing-signal scan (ScanDisturbingTx.exe) and the log tool
// (Logel.exe). None of them is rebuilt. This one plain program is built to each of those paths:
// it opens a window titled with the name it was started as and shows its arguments, then the
// lines of the logel.ini beside it, if there is one (the values the station wrote for Logel).
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Renbevia.Stubs
{
    public static class Tool
    {
        [STAThread]
        public static void Main(string[] args)
        {
            string ini = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "logel.ini");
            Form form = new Form();
            form.Text = Path.GetFileNameWithoutExtension(Application.ExecutablePath);
            form.Size = new System.Drawing.Size(640, 320);
            TextBox text = new TextBox();
            text.Multiline = true;
            text.ReadOnly = true;
            text.Dock = DockStyle.Fill;
            text.Lines = File.Exists(ini) ? args.Concat(File.ReadAllLines(ini)).ToArray() : args;
            form.Controls.Add(text);
            Application.Run(form);
        }
    }
}
