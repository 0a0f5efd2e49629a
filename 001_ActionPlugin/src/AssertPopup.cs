using System.Windows.Forms;

namespace ActionPlugin
{
    /// <summary>
    /// The text of a DUT's assert, which the tile puts into textBox_Text (and sets its scroll
    /// bars) before it shows the popup as a tooltip window.
    /// </summary>
    public partial class AssertPopup : Form
    {
        private const int WS_EX_TOOLWINDOW = 0x80;

        public AssertPopup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A tool window stays out of the task switcher.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= WS_EX_TOOLWINDOW;
                return cp;
            }
        }
    }
}
