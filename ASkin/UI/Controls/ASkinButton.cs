/*
 * A Button that paints itself, with separate back, fore and border colours and border widths for
 * the normal, hover, pressed and disabled states. Mouse, focus and enabled events set the state
 * flags and call UpdateDisplay. UpdateDisplay picks the colours and width for the current state
 * and either animates the private display colours through three ColorAnimation instances or sets
 * them directly. Those display properties invalidate when they change, and OnPaint draws from
 * their fields. In Radio mode a left release keeps the button pressed and releases the other Radio
 * buttons in the same parent.
 */
using ASkin.UI.Animation;
using ASkin.UI.Designer;
using ASkin.UI.Drawing;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using System.ComponentModel;

namespace ASkin.UI.Controls
{
    [DefaultEvent("Click"), ToolboxBitmap(typeof(Button)), Designer(typeof(ASkinButtonDesigner))]
    public class ASkinButton : Button
    {
        #region 字段
        //动画开关
        bool _animation = true;

        bool _isHovered;
        bool _isPressed;
        bool _isFocused;
        bool _radio = false;
        int _normalBorderWidth = 1;
        /// <summary>
        /// These three start at 0, so with default settings the hover, pressed and disabled states
        /// paint no border at all, because OnPaint skips the border when _borderWidth is 0.
        /// </summary>
        int _hoverBorderWidth;
        int _pressBorderWidth;
        int _disableBorderWidth;
        // The width actually painted starts at the normal width, like the colours below.
        int _borderWidth = 1;

        /// <summary>
        /// The three display colours that OnPaint actually uses; they start equal to the normal
        /// colours so the first paint, before any UpdateDisplay, already shows the normal state.
        /// </summary>
        Color _backColor = Color.FromArgb(255, 255, 255);
        Color _foreColor = Color.FromArgb(64, 64, 64);
        Color _borderColor = Color.FromArgb(170, 170, 170);

        Color _normalBackColor = Color.FromArgb(255, 255, 255);
        Color _normalForeColor = Color.FromArgb(64, 64, 64);
        Color _normalBorderColor = Color.FromArgb(170, 170, 170);

        Color _hoverBackColor = Color.FromArgb(200, 200, 200);
        Color _hoverForeColor = Color.FromArgb(64, 64, 64);
        Color _hoverBorderColor = Color.FromArgb(170, 170, 170);

        Color _disableBackColor = Color.FromArgb(200, 200, 200);
        Color _disableForeColor = Color.FromArgb(100, 100, 100);
        Color _disableBorderColor = Color.FromArgb(150, 150, 150);

        Color _pressBackColor = Color.FromArgb(100, 100, 255);
        Color _pressForeColor = Color.FromArgb(255, 255, 255);
        Color _pressBorderColor = Color.FromArgb(200, 200, 255);

        /// <summary>
        /// One ColorAnimation per display colour, since each instance keeps a single target
        /// property that a later Start would replace.
        /// </summary>
        ColorAnimation _backColorAnimation = new ColorAnimation();
        ColorAnimation _foreColorAnimation = new ColorAnimation();
        ColorAnimation _borderColorAnimation = new ColorAnimation();
        #endregion

        #region 公共属性
        [Browsable(true), Category("ASkin Appearance")]
        public Color NormalBackColor
        {
            get { return _normalBackColor; }
            // Every appearance setter reruns UpdateDisplay: changing a colour of the current state
            // shows at once (animated when Animation is true), while a colour for another state
            // only appears when that state is entered.
            set
            {
                _normalBackColor = value;
                UpdateDisplay();
            }
        }

        [Browsable(true), Category("ASkin Appearance")]
        public Color NormalForeColor
        {
            get { return _normalForeColor; }
            set
            {
                _normalForeColor = value;
                UpdateDisplay();
            }
        }

        [Browsable(true), Category("ASkin Appearance")]
        public Color NormalBorderColor
        {
            get { return _normalBorderColor; }
            set
            {
                _normalBorderColor = value;
                UpdateDisplay();
            }
        }

        [Browsable(true), Category("ASkin Appearance")]
        public Color HoverBackColor
        {
            get { return _hoverBackColor; }
            set
            {
                _hoverBackColor = value;
                UpdateDisplay();
            }
        }

        [Browsable(true), Category("ASkin Appearance")]
        public Color HoverForeColor
        {
            get { return _hoverForeColor; }
            set
            {
                _hoverForeColor = value;
                UpdateDisplay();
            }
        }

        [Browsable(true), Category("ASkin Appearance")]
        public Color HoverBorderColor
        {
            get { return _hoverBorderColor; }
            set
            {
                _hoverBorderColor = value;
                UpdateDisplay();
            }
        }

        [Browsable(true), Category("ASkin Appearance")]
        public Color DisableBackColor
        {
            get { return _disableBackColor; }
            set
            {
                _disableBackColor = value;
                UpdateDisplay();
            }
        }

        [Browsable(true), Category("ASkin Appearance")]
        public Color DisableForeColor
        {
            get { return _disableForeColor; }
            set
            {
                _disableForeColor = value;
                UpdateDisplay();
            }
        }

        [Browsable(true), Category("ASkin Appearance")]
        public Color DisableBorderColor
        {
            get { return _disableBorderColor; }
            set
            {
                _disableBorderColor = value;
                UpdateDisplay();
            }
        }

        [Browsable(true), Category("ASkin Appearance")]
        public Color PressBackColor
        {
            get { return _pressBackColor; }
            set
            {
                _pressBackColor = value;
                UpdateDisplay();
            }
        }

        [Browsable(true), Category("ASkin Appearance")]
        public Color PressForeColor
        {
            get { return _pressForeColor; }
            set
            {
                _pressForeColor = value;
                UpdateDisplay();
            }
        }

        [Browsable(true), Category("ASkin Appearance")]
        public Color PressBorderColor
        {
            get { return _pressBorderColor; }
            set
            {
                _pressBorderColor = value;
                UpdateDisplay();
            }
        }
        //边框
        [Browsable(true), Category("ASkin Appearance")]
        public int NormalBorderWidth
        {
            get { return _normalBorderWidth; }
            // Widths are not animated; UpdateDisplay copies the state's width into _borderWidth
            // without invalidating, so it shows on the next repaint, such as one caused by a
            // colour change or a resize.
            set
            {
                _normalBorderWidth = value;
                UpdateDisplay();
            }
        }

        [Browsable(true), Category("ASkin Appearance")]
        public int HoverBorderWidth
        {
            get { return _hoverBorderWidth; }
            set
            {
                _hoverBorderWidth = value;
                UpdateDisplay();
            }
        }

        [Browsable(true), Category("ASkin Appearance")]
        public int PressBorderWidth
        {
            get { return _pressBorderWidth; }
            set
            {
                _pressBorderWidth = value;
                UpdateDisplay();
            }
        }

        [Browsable(true), Category("ASkin Appearance")]
        public int DisableBorderWidth
        {
            get { return _disableBorderWidth; }
            set
            {
                _disableBorderWidth = value;
                UpdateDisplay();
            }
        }
        //实际显示
        private Color BackColor
        {
            // Inside this class BackColor, ForeColor and BorderColor mean these private display
            // properties; code outside still reaches the inherited BackColor and ForeColor, which
            // OnPaint ignores. ColorAnimation writes each step through these setters by name,
            // which the NonPublic binding flag in its lookup allows.
            get { return _backColor; }
            set
            {
                // Repaint only on a real change, so steps that land on the same colour cost
                // nothing.
                if (!_backColor.Equals(value))
                {
                    _backColor = value;
                    Invalidate();
                }
            }
        }

        private Color ForeColor
        {
            get { return _foreColor; }
            set
            {
                if (!_foreColor.Equals(value))
                {
                    _foreColor = value;
                    Invalidate();
                }
            }
        }

        private Color BorderColor
        {
            get { return _borderColor; }
            set
            {
                if (!_borderColor.Equals(value))
                {
                    _borderColor = value;
                    Invalidate();
                }
            }
        }
        /// <summary>
        /// 动画开关
        /// </summary>
        [Category("ASkin Appearance"), Browsable(true)]
        public bool Animation
        {
            // When false, UpdateDisplay assigns the display colours directly instead of starting
            // the animations.
            get { return _animation; }
            set { _animation = value; }
        }

        /// <summary>
        /// 单选模式
        /// </summary>
        [Category("ASkin Appearance"), Browsable(true)]
        public bool Radio
        {
            get { return _radio; }
            // Setting the mode neither repaints nor clears _isPressed; a button left pressed is
            // released by the next left mouse-up once Radio is false.
            set 
            {
                _radio = value;
            }
        }

        /// <summary>
        /// 按下状态，只有单选模式下可赋值
        /// </summary>
        [Category("ASkin Appearance"), Browsable(true)]
        public bool IsPressed
        {
            get { return _isPressed; }
            set
            {
                // Outside Radio mode, or when the value is unchanged, the assignment is ignored
                // silently and nothing repaints.
                if (_radio == true && _isPressed != value)
                {
                    _isPressed = value;
                    UpdateDisplay();
                }
            }
        }
        #endregion

        #region 构造函数
        public ASkinButton()
        {
            // UserPaint with AllPaintingInWmPaint sends all drawing through OnPaint, double
            // buffering keeps the colour steps from flickering, and ResizeRedraw repaints on
            // resize so the border follows the new size.
            SetStyle(
                ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer,
                true);
        }
        #endregion

        #region 方法
        protected override void OnPaint(PaintEventArgs e)
        {
            // Clears with the display colour, not the inherited BackColor, so the animated colour
            // fills the whole control.
            e.Graphics.Clear(_backColor);

            //drawing background image
            if (BackgroundImage != null)
            {
                // The image is stretched into the area inside Padding; a 100x30 button with
                // Padding 5 draws it at (5,5) sized 90x20.
                e.Graphics.DrawImage(BackgroundImage, Padding.Left, Padding.Top, Width - Padding.Horizontal, Height - Padding.Vertical);
            }

            if (_borderWidth != 0)
            {
                using (Pen pen = new Pen(_borderColor, _borderWidth))
                {
                    // A pen of width w straddles the outline, so insetting by w/2 and shrinking by
                    // w keeps the stroke inside: width 3 on a 100-wide button draws from 1.5 to
                    // 98.5 and covers 0 to 100.
                    var margin = _borderWidth / 2.0f;
                    e.Graphics.DrawRectangle(pen, margin, margin, Width - _borderWidth, Height - _borderWidth);
                }
            }

            // Text uses the whole client rectangle, ignoring Padding and the border, with
            // _backColor as its background and flags from ASkinPaint.GetTextFormatFlags for
            // TextAlign.
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, _foreColor, _backColor, ASkinPaint.GetTextFormatFlags(TextAlign));
        }

        void UpdateDisplay()
        {
            Color backgroundColor;
            Color borderColor;
            Color textColor;

            // States are checked by priority: disabled, then pressed, then hovered, then normal. A
            // button pressed while under the mouse shows the press colours, and a disabled one
            // shows the disable colours whatever its flags hold.
            if (!Enabled)
            {
                backgroundColor = _disableBackColor;
                borderColor = _disableBorderColor;
                textColor = _disableForeColor;
                _borderWidth = _disableBorderWidth;
            }
            else if (_isPressed)
            {
                backgroundColor = _pressBackColor;
                borderColor = _pressBorderColor;
                textColor = _pressForeColor;
                _borderWidth = _pressBorderWidth;
            }
            else if (_isHovered)
            {
                backgroundColor = _hoverBackColor;
                borderColor = _hoverBorderColor;
                textColor = _hoverForeColor;
                _borderWidth = _hoverBorderWidth;
            }
            else
            {
                backgroundColor = _normalBackColor;
                borderColor = _normalBorderColor;
                textColor = _normalForeColor;
                _borderWidth = _normalBorderWidth;
            }


            if (_animation)
            {
                // Each animation starts from the colour now displayed. The names are strings, so
                // renaming the private display properties still compiles but throws
                // ArgumentException here once the colours differ.
                _backColorAnimation.Start(this, "BackColor", BackColor, backgroundColor, TransitionType.Linear, 50, 10);
                _foreColorAnimation.Start(this, "ForeColor", ForeColor, textColor, TransitionType.Linear, 50, 10);
                _borderColorAnimation.Start(this, "BorderColor", BorderColor, borderColor, TransitionType.Linear, 50, 10);
            }
            else
            {
                BackColor = backgroundColor;
                ForeColor = textColor;
                BorderColor = borderColor;
            }

        }

        protected override void OnGotFocus(EventArgs e)
        {
            _isFocused = true;
            UpdateDisplay();

            base.OnGotFocus(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            _isFocused = false;
            UpdateDisplay();

            base.OnLostFocus(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            _isHovered = true;
            UpdateDisplay();

            base.OnMouseEnter(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Only the left button presses; in Radio mode this is what keeps the button down,
            // since OnMouseUp does not clear it there.
            if (e.Button == MouseButtons.Left)
            {
                _isPressed = true;
                UpdateDisplay();
            }

            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // In radio mode the button stays pressed after a left release. Other Radio buttons
            // that share this Parent are released through IsPressed. Controls in other containers
            // are not touched.
            if (_radio && e.Button == MouseButtons.Left)
            {
                if (Parent != null)
                {
                    foreach (var item in Parent.Controls)
                    {
                        if (item is ASkinButton)
                        {
                            // item != this is a reference comparison, so this button is skipped
                            // and stays pressed; the IsPressed setter repaints only buttons that
                            // were pressed.
                            if ((item as ASkinButton).Radio == true && item != this)
                            {
                                (item as ASkinButton).IsPressed = false;
                            }
                        }
                    }
                }
            }
            else if (e.Button == MouseButtons.Left)
            {
                // Outside Radio mode a left release always ends the pressed look, even when the
                // pointer has left the button.
                _isPressed = false;
                UpdateDisplay();
            }
            // Calling base last lets Button's own mouse-up handling, which raises Click, run after
            // the state is updated.
            base.OnMouseUp(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            // Only hover is cleared; a held press keeps the press colours because pressed outranks
            // hovered.
            _isHovered = false;
            UpdateDisplay();

            base.OnMouseLeave(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // Enabled already holds the new value here; the hover and press flags are left
            // untouched and apply again when the button is re-enabled.
            UpdateDisplay();
        }
        #endregion
    }
}
