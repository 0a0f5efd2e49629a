using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Global.GUIHelp;
using Renbevia.IUI;
using Renbevia.Option;
using Renbevia.ServerHelp;

namespace Renbevia.UiSpace
{
    /// <summary>
    /// The main window's title bar: the program title and one flat button per workspace page of
    /// ProHelp.Instance.Plugins. A click shows that page (EventId.Workspace with the page ID as
    /// SubId) and marks its button; the first page is marked at start. The right padding keeps
    /// the area of the window's own buttons free.
    /// </summary>
    public partial class TitleBar : UserControl
    {
        private static readonly Color CurrentBackColor = Color.FromArgb(0, 122, 204);

        private readonly List<Button> _buttons = new List<Button>();

        public TitleBar()
        {
            InitializeComponent();

            // The title belongs to the drag handle: its mouse events count as the bar's own.
            this.labelTitle.MouseDown += (sender, e) => OnMouseDown(e);
            this.labelTitle.MouseMove += (sender, e) => OnMouseMove(e);
            this.labelTitle.DoubleClick += (sender, e) => OnDoubleClick(e);
        }

        public void Init()
        {
            this.labelTitle.Text = "Renbevia " + OptionHelper.Instance.Version;
            this.labelTitle.Width = TextRenderer.MeasureText(this.labelTitle.Text, this.labelTitle.Font).Width + this.labelTitle.Padding.Horizontal + 16;

            foreach (IUiWorkspace page in ProHelp.Instance.Plugins)
            {
                // A flat Button whose back colour marks the current page (RadioButton and
                // CheckBox as buttons ignore the flat colours under Mono).
                Button button = new Button();
                button.Dock = DockStyle.Left;
                button.FlatStyle = FlatStyle.Flat;
                button.FlatAppearance.BorderSize = 0;
                button.FlatAppearance.MouseOverBackColor = Color.FromArgb(80, 96, 110);
                button.ForeColor = Color.White;
                button.ImageAlign = ContentAlignment.MiddleCenter;
                button.TextAlign = ContentAlignment.MiddleCenter;
                button.TextImageRelation = TextImageRelation.ImageBeforeText;
                button.Text = LanguageHelp.GetString(page.Attb.Name);
                button.Tag = page.Attb.ID;
                button.TabStop = false;

                int width = TextRenderer.MeasureText(button.Text, button.Font).Width + 32;
                string icon = App.ResPath + "/drawable/icon/" + (page.Attb.Icon ?? string.Empty).Replace('\\', '/');
                if (!string.IsNullOrEmpty(page.Attb.Icon) && File.Exists(icon))
                {
                    using (Image image = Image.FromFile(icon))
                    {
                        int size = Math.Min(24, image.Height);
                        button.Image = new Bitmap(image, new Size(image.Width * size / image.Height, size));
                    }
                    width += button.Image.Width + 6;
                }
                button.Width = Math.Max(100, width);
                button.Click += new EventHandler(this.PageButton_Click);

                this.Controls.Add(button);
                // Docked left in the order of the pages, after the title.
                button.BringToFront();
                _buttons.Add(button);
            }

            if (_buttons.Count > 0)
            {
                SetCurrent(_buttons[0]);
            }
        }

        private void PageButton_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            SetCurrent(button);
            App.Instance.AppEvent[(int)EventChannel.Common].CallEvent(this, new AppEventArgs(Global.GUIHelp.EventId.Workspace, (int)button.Tag, EventState.Show, null, null));
        }

        private void SetCurrent(Button current)
        {
            foreach (Button button in _buttons)
            {
                if (button == current)
                {
                    button.BackColor = CurrentBackColor;
                }
                else
                {
                    // Back to the title bar's own colour.
                    button.ResetBackColor();
                }
            }
        }
    }
}
