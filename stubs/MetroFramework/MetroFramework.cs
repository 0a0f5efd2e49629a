// Stand-in for the third-party MetroFramework library (MetroModernUI), which NuGet does not serve
// here. It holds only the types and members this program uses, written from the callers in this
// tree, not from the library's source: MetroForm (021 FrmAdd), MetroComboBox with its style
// settings (022 SubStatusBar), their enums and MetroStyleManager. Each control is the matching
// WinForms control, so it works as one; the Metro style and theme settings are only stored, since
// there is no Metro drawing engine.
using System.ComponentModel;
using System.Windows.Forms;
using MetroFramework.Components;

namespace MetroFramework
{
    public enum MetroColorStyle
    {
        Silver
    }

    public enum MetroThemeStyle
    {
        Light
    }

    public enum MetroLinkSize
    {
        Medium
    }

    public enum MetroLinkWeight
    {
        Regular
    }
}

namespace MetroFramework.Components
{
    /// <summary>
    /// Shares a style and theme among controls in the real library; here only the type of
    /// StyleManager, which the program sets to null.
    /// </summary>
    public class MetroStyleManager : Component
    {
    }
}

namespace MetroFramework.Controls
{
    /// <summary>
    /// A ComboBox. Set owner-drawn (as the designer code does), it draws each item's text itself.
    /// </summary>
    public class MetroComboBox : ComboBox
    {
        public MetroLinkSize FontSize { get; set; }

        public MetroLinkWeight FontWeight { get; set; }

        public MetroColorStyle Style { get; set; }

        public MetroStyleManager StyleManager { get; set; }

        public MetroThemeStyle Theme { get; set; }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds, e.ForeColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}

namespace MetroFramework.Forms
{
    /// <summary>
    /// A Form with the system border; Resizable picks a sizable or a fixed one.
    /// </summary>
    public class MetroForm : Form
    {
        public bool Resizable
        {
            get { return FormBorderStyle == FormBorderStyle.Sizable; }
            set { FormBorderStyle = value ? FormBorderStyle.Sizable : FormBorderStyle.FixedSingle; }
        }
    }
}
