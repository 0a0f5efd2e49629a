/*
 * Fills a read-only two-tab dialog from ErrorRepairHelper when the form loads. The Load handler
 * first sets the localized title, tab captions, column headers and button text, then adds one grid
 * row per error entry and one per repair entry.
 */
using System;
using System.Windows.Forms;
using Global.GUIHelp;
using Renbevia.ER;
using Renbevia.Option;

namespace Renbevia.UiSpace
{
    /// <summary>
    /// The table of error codes and repair codes of ErrorRepairHelper, one tab each. The error
    /// texts are shown in English when the language is English, otherwise in Chinese.
    /// </summary>
    public partial class ErrorCode : Form
    {
        public ErrorCode()
        {
            InitializeComponent();
        }

        private void ErrorCode_Load(object sender, EventArgs e)
        {
            // The title joins the two tab captions with " / ".
            this.Text = LanguageHelp.GetString("err_code") + " / " + LanguageHelp.GetString("repair_code");
            this.tabPageError.Text = LanguageHelp.GetString("err_code");
            this.tabPageRepair.Text = LanguageHelp.GetString("repair_code");
            this.columnErrorCode.HeaderText = LanguageHelp.GetString("err_code");
            this.columnErrorName.HeaderText = LanguageHelp.GetString("name");
            this.columnErrorDescription.HeaderText = LanguageHelp.GetString("description");
            this.columnErrorSolution.HeaderText = LanguageHelp.GetString("solution");
            this.columnRepairCode.HeaderText = LanguageHelp.GetString("repair_code");
            this.columnRepairDescription.HeaderText = LanguageHelp.GetString("description");
            this.buttonClose.Text = LanguageHelp.GetString("close");

            // The language is read once here, so rows already added keep their texts if it changes
            // later.
            bool english = OptionHelper.Instance.Language == Language.English;
            foreach (ErrorRepairHelper.ErrorInfo error in ErrorRepairHelper.Instance.Errors)
            {
                // Values go in the designer's column order. The code is shown as 0x plus eight
                // uppercase hex digits, so 255 becomes 0x000000FF.
                this.dataGridViewError.Rows.Add(
                    string.Format("0x{0:X8}", error.Code),
                    error.Name,
                    english ? error.Description_EN : error.Description_CN,
                    english ? error.Solution_EN : error.Solution_CN);
            }
            foreach (ErrorRepairHelper.RepairInfo repair in ErrorRepairHelper.Instance.Repairs)
            {
                // Repair rows show the code and description as they are, with no language choice
                // and no hex formatting.
                this.dataGridViewRepair.Rows.Add(repair.Code, repair.Description);
            }
        }
    }
}
