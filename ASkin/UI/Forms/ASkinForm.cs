using ASkin.UI.Controls;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace ASkin.UI.Forms
{
    /// <summary>
    /// Borderless window with its own close, maximise and minimise buttons at the top-right corner
    /// and a painted border. Extra caption buttons go into ControlButtons; BindWinMsg makes a
    /// control act as the title bar. With Resizable set, the edges resize the window.
    /// </summary>
    public class ASkinForm : Form
    {
        // A drag moves the window edges it names; naming all four moves the whole window.
        const AnchorStyles Move = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom;

        // Width of the band along each edge that starts a resize; the smallest side it leaves.
        const int Grip = 6;
        const int MinSide = 100;

        // Made before any constructor body runs, so a subclass's InitializeComponent can style
        // them, and before Form's constructor can lay out.
        protected ASkinButton _windowButtonsClose = CreateWindowButton("×");
        protected ASkinButton _windowButtonsMaximize = CreateWindowButton("□");
        protected ASkinButton _windowButtonsMinimize = CreateWindowButton("—");

        Color _borderColor = Color.Gray;
        int _borderWidth = 1;

        // The drag under way, with the mouse position (screen) and window bounds at its start.
        AnchorStyles _drag;
        Point _downCursor;
        Rectangle _downBounds;

        // Shown in the caption area left of the window buttons, the first added nearest to them.
        // Adding one puts it on the form, in front of the other controls.
        public ObservableCollection<Control> ControlButtons { get; } = new ObservableCollection<Control>();

        public Color BorderColor
        {
            get { return _borderColor; }
            set
            {
                _borderColor = value;
                Invalidate();
            }
        }

        // Also the form's Padding, so docked children stay inside the border.
        public int BorderWidth
        {
            get { return _borderWidth; }
            set
            {
                _borderWidth = Math.Max(0, value);
                Padding = new Padding(_borderWidth);
                Invalidate();
            }
        }

        // Lets the user resize by the edges and maximise by double-clicking a BindWinMsg control.
        public bool Resizable { get; set; } = true;

        public ASkinForm()
        {
            Controls.AddRange(new Control[] { _windowButtonsClose, _windowButtonsMaximize, _windowButtonsMinimize });

            _windowButtonsClose.Click += (sender, e) => Close();
            _windowButtonsMaximize.Click += (sender, e) => ToggleMaximized();
            _windowButtonsMinimize.Click += (sender, e) => WindowState = FormWindowState.Minimized;
            ControlButtons.CollectionChanged += (sender, e) =>
            {
                foreach (Control button in e.NewItems ?? new Control[0])
                {
                    Controls.Add(button);
                    button.BringToFront();
                }
                PerformLayout();
            };

            FormBorderStyle = FormBorderStyle.None;
            Padding = new Padding(_borderWidth);
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        // Dragging control with the left button moves the window; a double-click maximises or
        // restores it.
        public void BindWinMsg(Control control)
        {
            control.MouseDown += (sender, e) => BeginDrag(e, Move);
            control.MouseMove += (sender, e) => DoDrag(e);
            control.DoubleClick += (sender, e) => ToggleMaximized();
        }

        static ASkinButton CreateWindowButton(string text)
        {
            ASkinButton button = new ASkinButton();
            button.Text = text;
            button.Font = new Font(FontFamily.GenericSansSerif, 12F);
            button.Size = new Size(30, 30);
            button.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            button.NormalBorderWidth = 0;
            button.TabStop = false;
            return button;
        }

        // Only a Resizable window maximises.
        void ToggleMaximized()
        {
            if (Resizable)
            {
                WindowState = WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
            }
        }

        // Lines up the window buttons, then ControlButtons, leftwards from the right edge inside
        // the border. MaximizeBox (with Resizable) and MinimizeBox show their buttons.
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);

            _windowButtonsMaximize.Visible = MaximizeBox && Resizable;
            _windowButtonsMinimize.Visible = MinimizeBox;

            List<Control> buttons = new List<Control> { _windowButtonsClose, _windowButtonsMaximize, _windowButtonsMinimize };
            buttons.AddRange(ControlButtons);

            int right = ClientSize.Width - _borderWidth;
            foreach (Control button in buttons)
            {
                if (button.Visible)
                {
                    button.Location = new Point(right - button.Width, _borderWidth);
                    right = button.Left;
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (_borderWidth > 0)
            {
                using (Pen pen = new Pen(_borderColor, _borderWidth))
                {
                    // Inset by half the pen width so the whole line falls inside the window.
                    float margin = _borderWidth / 2.0f;
                    e.Graphics.DrawRectangle(pen, margin, margin, ClientSize.Width - _borderWidth, ClientSize.Height - _borderWidth);
                }
            }
        }

        // Docked children leave the form's own surface showing along the border only.
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            BeginDrag(e, Resizable ? HitEdges(e.Location) : AnchorStyles.None);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (_drag != AnchorStyles.None)
            {
                DoDrag(e);
            }
            else if (Resizable && WindowState == FormWindowState.Normal)
            {
                AnchorStyles edges = HitEdges(e.Location);
                bool nwse = edges == (AnchorStyles.Left | AnchorStyles.Top) || edges == (AnchorStyles.Right | AnchorStyles.Bottom);
                Cursor = edges == AnchorStyles.None ? Cursors.Default
                    : edges == AnchorStyles.Left || edges == AnchorStyles.Right ? Cursors.SizeWE
                    : edges == AnchorStyles.Top || edges == AnchorStyles.Bottom ? Cursors.SizeNS
                    : nwse ? Cursors.SizeNWSE : Cursors.SizeNESW;
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            // Children take the form's cursor, so a resize cursor must not outlive the edge.
            if (_drag == AnchorStyles.None)
            {
                Cursor = Cursors.Default;
            }
        }

        AnchorStyles HitEdges(Point point)
        {
            AnchorStyles x = point.X < Grip ? AnchorStyles.Left : point.X >= ClientSize.Width - Grip ? AnchorStyles.Right : AnchorStyles.None;
            AnchorStyles y = point.Y < Grip ? AnchorStyles.Top : point.Y >= ClientSize.Height - Grip ? AnchorStyles.Bottom : AnchorStyles.None;
            return x | y;
        }

        // A maximised or minimised window is neither moved nor resized.
        void BeginDrag(MouseEventArgs e, AnchorStyles drag)
        {
            if (e.Button == MouseButtons.Left && WindowState == FormWindowState.Normal)
            {
                _drag = drag;
                _downCursor = MousePosition;
                _downBounds = Bounds;
            }
        }

        // Follows the mouse from the drag's start; the first move without the left button ends
        // the drag. A resize keeps the other edges in place and no side below MinimumSize/MinSide.
        void DoDrag(MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || _drag == AnchorStyles.None)
            {
                _drag = AnchorStyles.None;
                return;
            }

            Rectangle r = _downBounds;
            int dx = MousePosition.X - _downCursor.X;
            int dy = MousePosition.Y - _downCursor.Y;
            if (_drag == Move)
            {
                Location = new Point(r.X + dx, r.Y + dy);
                return;
            }

            int shrinkX = r.Width - Math.Max(MinimumSize.Width, MinSide);
            int shrinkY = r.Height - Math.Max(MinimumSize.Height, MinSide);
            int left = r.Left + ((_drag & AnchorStyles.Left) != 0 ? Math.Min(dx, shrinkX) : 0);
            int right = r.Right + ((_drag & AnchorStyles.Right) != 0 ? Math.Max(dx, -shrinkX) : 0);
            int top = r.Top + ((_drag & AnchorStyles.Top) != 0 ? Math.Min(dy, shrinkY) : 0);
            int bottom = r.Bottom + ((_drag & AnchorStyles.Bottom) != 0 ? Math.Max(dy, -shrinkY) : 0);
            Bounds = Rectangle.FromLTRB(left, top, right, bottom);
        }
    }
}
