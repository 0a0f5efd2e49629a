using System;
using System.ComponentModel;
using System.Windows.Forms;
using Global.GUIHelp;
using Renbevia.Option;
using Renbevia.XmlParse;

namespace ActionPlugin
{
    /// <summary>
    /// The strip at the top of the HOME page: the loaded sequence's file name, project name and
    /// file version, and the station's DUT count.
    /// </summary>
    public partial class SubTitleBar : UserControl
    {
        public SubTitleBar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Call once. The sequence shown is the one SeqParserHelper holds, read again each time a
        /// sequence loads with success; a failed load leaves the strip as it was.
        /// </summary>
        public void Init()
        {
            ShowSequence();
            ShowDutCount();

            App.Instance.AppEvent[(int)Renbevia.ServerHelp.ModuleId.App].RegistEvent(Renbevia.ServerHelp.EventId.LoadSequenceFile, OnLoadSequenceFile);
            OptionHelper.PropertyChanged += OptionHelper_PropertyChanged;
        }

        private void OnLoadSequenceFile(object sender, AppEventArgs e)
        {
            if (e.State != EventState.Success)
            {
                return;
            }
            RunOnUi(ShowSequence);
        }

        private void OptionHelper_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "DutCount")
            {
                RunOnUi(ShowDutCount);
            }
        }

        private void RunOnUi(Action action)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(action);
            }
            else
            {
                action();
            }
        }

        private void ShowSequence()
        {
            SeqParserV1 parser = SeqParserHelper.Instance.Parser;
            string path = SeqParserHelper.Instance.SeqPath;
            if (parser == null || string.IsNullOrEmpty(path))
            {
                lb_seq.Text = string.Empty;
                lb_project.Text = string.Empty;
                lb_version.Text = string.Empty;
                toolTip.SetToolTip(lb_seq, null);
                FitWidth(lb_seq, lb_project, lb_version);
                return;
            }

            // The path may use either separator, e.g. ".\Project\demo.seq" gives "demo.seq".
            lb_seq.Text = path.Substring(path.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
            lb_project.Text = string.Format(LanguageHelp.GetString("project_name"), parser.Header.ProjectInfo.ProjectName);
            lb_version.Text = string.Format(LanguageHelp.GetString("file_version"), parser.Header.FileVersion);
            toolTip.SetToolTip(lb_seq, path);
            FitWidth(lb_seq, lb_project, lb_version);
        }

        private void ShowDutCount()
        {
            lb_dutCount.Text = string.Format(LanguageHelp.GetString("dut_count"), OptionHelper.Instance.DutCount);
            FitWidth(lb_dutCount);
        }

        /// <summary>
        /// The labels are docked side by side at full strip height (an AutoSize label would shrink
        /// to its text's height and sit at the top), so each is made as wide as its text here.
        /// </summary>
        private static void FitWidth(params Label[] labels)
        {
            foreach (Label label in labels)
            {
                label.Width = label.PreferredWidth;
            }
        }
    }
}
