/*
 * Hosts each plugin that is a Form as a borderless, docked child control and switches which one is
 * visible in response to app events. Init loads the plugins first and then registers the two
 * handlers on the Common event channel. The Shown handler leaves only the first hosted control
 * visible. The Workspace handler shows the control whose Attb.ID matches the event's SubId and
 * hides the rest.
 */
using System.Windows.Forms;
using Global.GUIHelp;
using Renbevia.IUI;
using Renbevia.ServerHelp;

namespace Renbevia.UiSpace
{
    public class SubWorkspace : UserControl
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Plugin IDs in load order; this code only adds to it.
        /// </summary>
        readonly System.Collections.ArrayList _idLst = new System.Collections.ArrayList();

        public SubWorkspace()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleMode = AutoScaleMode.None;
            Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            Name = "SubWorkspace";
            Size = new System.Drawing.Size(538, 285);
            ResumeLayout(false);
        }

        public void Init()
        {
            LoadPlugin();

            App.Instance.AppEvent[(int)EventChannel.Common].RegistEvent(Global.GUIHelp.EventId.Workspace,
                OnUI_Workspace);

            App.Instance.AppEvent[(int)EventChannel.Common].RegistEvent(Global.GUIHelp.EventId.Shown,
                OnUI_Shown);

        }

        void OnUI_Shown(object sender, AppEventArgs e)
        {
            foreach (Control c in Controls)
                c.Visible = true;

            foreach (Control c in Controls)
            {
                // With no hosted controls the loop body never runs, so Controls[0] is not read.
                if (c != Controls[0])
                    c.Visible = false;
            }
        }

        void OnUI_Workspace(object sender, AppEventArgs e)
        {
            foreach (Control c in Controls)
            {
                // For example, a SubId of 3 shows the plugin with ID 3; if no ID matches, every
                // control is hidden.
                if ((c as IUiWorkspace).Attb.ID == (int) e.SubId)
                    c.Visible = true;
                else
                    c.Visible = false;
            }
        }

        void LoadPlugin()
        {
            foreach (IUiWorkspace plugin in ProHelp.Instance.Plugins)
            {
                Form form = plugin as Form;

                // Plugins that are not Forms are skipped and never hosted.
                if (form != null)
                    App.Instance.Log.LogMemoryChange(() =>
                    {
                        form.FormBorderStyle = FormBorderStyle.None;
                        // A Form must be non-top-level before WinForms lets it be added to another
                        // control's Controls.
                        form.TopLevel = false;
                        form.Dock = DockStyle.Fill;

                        form.Visible = false;

                        plugin.Init();
                        _idLst.Add(plugin.Attb.ID);

                        Controls.Add(form);

                        return true;
                    }, string.Format("Init WorkSpace {0}", form.Name));
            }
        }
    }
}
