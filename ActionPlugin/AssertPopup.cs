using System.Windows.Forms;

namespace ActionPlugin
{
    /// <summary>
    /// The text of a DUT's assert, which the tile puts into textBox_Text (and sets its scroll
    /// bars) before it shows the popup as a tooltip window.
    /// </summary>
    public partial class AssertPopup : ToolTipPopup
    {
        public AssertPopup()
        {
            InitializeComponent();
        }
    }
}
