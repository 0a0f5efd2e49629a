using System;
using System.Windows.Forms;
using Global.GUIHelp;
using Renbevia.Option;

namespace Renbevia.UiSpace
{
    /// <summary>
    /// Lists RenbeviaExceptionHelper.ExceptionList, read-only. The list is read again each time
    /// the form becomes visible; Clear empties the list and the grid.
    /// </summary>
    public partial class FrmAlarm : Form
    {
        public FrmAlarm()
        {
            InitializeComponent();
        }

        public void Init()
        {
            this.Text = LanguageHelp.GetString("alarm");
            this.columnId.HeaderText = LanguageHelp.GetString("id");
            this.columnName.HeaderText = LanguageHelp.GetString("name");
            this.columnErrorCode.HeaderText = LanguageHelp.GetString("err_code");
            this.columnTime.HeaderText = LanguageHelp.GetString("time");
            this.columnRepairCode.HeaderText = LanguageHelp.GetString("repair_code");
            this.columnDescriptionRepair.HeaderText = LanguageHelp.GetString("repair_description");
            this.columnDescriptionError.HeaderText = LanguageHelp.GetString("error_description");
            this.columnSolution.HeaderText = LanguageHelp.GetString("solution");
            this.buttonClear.Text = LanguageHelp.GetString("clear_all");
            this.buttonClose.Text = LanguageHelp.GetString("close");
        }

        private void RefreshList()
        {
            this.dataGridView.Rows.Clear();
            // A copy, since the list may grow on another thread while the rows are added. The
            // error description ("name:\r\ndescription") is put on one line, since the grid
            // under Mono draws only the first line of a cell.
            foreach (RenbeviaException exception in RenbeviaExceptionHelper.ExceptionList.ToArray())
            {
                this.dataGridView.Rows.Add(
                    exception.ID,
                    exception.Name,
                    string.Format("0x{0:X8}", exception.ErrorCode),
                    exception.Time.ToString("yyyy-MM-dd HH:mm:ss"),
                    exception.RepairCode,
                    exception.Description_Repair,
                    exception.Description_Error.Replace("\r\n", " "),
                    exception.Solution);
            }
        }

        private void FrmAlarm_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                RefreshList();
            }
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            RenbeviaExceptionHelper.Clear();
            this.dataGridView.Rows.Clear();
        }
    }
}
