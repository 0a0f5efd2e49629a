using System.Windows.Forms;
using Global.GUIHelp;

namespace Renbevia.UiSpace
{
    /// <summary>
    /// Asks whether to exit. OK and Cancel close it with DialogResult OK or Cancel; Ask is the
    /// state of the "ask again next time" box, which starts checked.
    /// </summary>
    public partial class FormConfirmExit : Form
    {
        public FormConfirmExit()
        {
            InitializeComponent();

            this.Text = LanguageHelp.GetString("exit");
            this.labelMessage.Text = LanguageHelp.GetString("close_warning");
            this.checkBoxAsk.Text = LanguageHelp.GetString("ask_again");
            this.buttonOk.Text = LanguageHelp.GetString("ok");
            this.buttonCancel.Text = LanguageHelp.GetString("cancel");
        }

        public bool Ask
        {
            get
            {
                return this.checkBoxAsk.Checked;
            }
        }
    }
}
