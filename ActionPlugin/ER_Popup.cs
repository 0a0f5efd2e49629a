using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Global.GUIHelp;
using Renbevia.ER;
using Renbevia.Option;

namespace ActionPlugin
{
    /// <summary>
    /// The failure of the DUT's last run: the failing action, the error code with its name,
    /// description and solution, and the repair code with its description. The tile shows it as a
    /// tooltip window on a click while Display is true.
    /// </summary>
    public partial class ER_Popup : ToolTipPopup
    {
        private int _id;

        /// <summary>
        /// Set when a failed result has filled the popup, cleared by a passed result; the tile
        /// also clears it when a run starts.
        /// </summary>
        public bool Display { get; set; }

        public ER_Popup(int id)
        {
            InitializeComponent();
            _id = id;
            label_Action.Text = LanguageHelp.GetString("action");
            label_ErrorCode.Text = LanguageHelp.GetString("err_code");
            label_ErrorDescription.Text = LanguageHelp.GetString("error_description");
            label_Solution.Text = LanguageHelp.GetString("solution");
            label_RepairCode.Text = LanguageHelp.GetString("repair_code");
            label_RepairDescription.Text = LanguageHelp.GetString("repair_description");
        }

        /// <summary>
        /// Call once, on the UI thread. The window handle is made here, so that results arriving
        /// on the framework's thread can be passed to the UI thread before the popup is first
        /// shown.
        /// </summary>
        public void Init()
        {
            if (!this.IsHandleCreated)
            {
                this.CreateHandle();
            }
            App.Instance.AppEvent[(int)Renbevia.ServerHelp.ModuleId.Fw].RegistEvent(Renbevia.ServerHelp.EventId.FWResult, OnAppFrameworkResult);
        }

        /// <summary>
        /// Raised on the framework's thread; State is Success or Fail, and on Fail Data holds
        /// the failure.
        /// </summary>
        private void OnAppFrameworkResult(object sender, AppEventArgs e)
        {
            if (_id != (int)e.SubId)
            {
                return;
            }
            this.BeginInvoke(new Action<AppEventArgs>(ResultChanged), e);
        }

        private void ResultChanged(AppEventArgs e)
        {
            if (e.State == EventState.Success)
            {
                Display = false;
                return;
            }
            if (e.State != EventState.Fail)
            {
                return;
            }

            Dictionary<string, object> data = (Dictionary<string, object>)e.Data;
            uint errorCode = (uint)data["errorCode"];
            ErrorRepairHelper.ErrorInfo ei = (ErrorRepairHelper.ErrorInfo)data["ei"];
            ErrorRepairHelper.RepairInfo ri = (ErrorRepairHelper.RepairInfo)data["ri"];
            bool english = OptionHelper.Instance.Language == Language.English;

            label_ActionValue.Text = (string)data["actionName"];
            // An unknown code is named by its number, which is then not repeated.
            string code = string.Format("0x{0:X8}", errorCode);
            label_ErrorCodeValue.Text = ei.Name == code ? code : code + "  " + ei.Name;
            label_ErrorDescriptionValue.Text = english ? ei.Description_EN : ei.Description_CN;
            label_SolutionValue.Text = english ? ei.Solution_EN : ei.Solution_CN;
            label_RepairCodeValue.Text = (string)data["repairCode"];
            label_RepairDescriptionValue.Text = ri.Description;

            Size size = tableLayoutPanel_Error.GetPreferredSize(Size.Empty);
            // Size rather than ClientSize, which are the same without a frame: Mono adds a frame
            // to a ClientSize set before the window exists.
            this.Size = new Size(size.Width + this.Padding.Horizontal, size.Height + this.Padding.Vertical);
            Display = true;
        }
    }
}
