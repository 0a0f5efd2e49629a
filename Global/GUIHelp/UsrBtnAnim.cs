/*
 * A custom button built as a user control whose label covers its surface. Mouse handlers on the
 * label swap the background and text colors for hover and press, and raise ClickedWithID carrying
 * the integer ID. When Checkable is set, the button keeps a checked state instead. That state
 * selects the checked background color and, when both images are set, the checked background
 * image. Exclusive checkable buttons that share a parent act as a radio group: checking one
 * unchecks the other exclusive checkable siblings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Global.GUIHelp {
    public partial class UsrBtnAnim : UserControl {
        public int ID { get; set; }

        /// <summary>
        /// The hover and pressed backgrounds start with the same value, so a press looks like hover
        /// until one of them is changed.
        /// </summary>
        Color m_bgColor = Color.FromArgb(255, 70, 138, 177);
        Color m_bgColorHover = Color.FromArgb(255, 53, 77, 103);
        Color m_bgColorPressed = Color.FromArgb(255, 53, 77, 103);
        Color m_bgColorChecked = Color.FromArgb(50, 200, 200, 200);
        Color m_textForeColor = Color.FromArgb(255, 255, 255, 255);
        Color m_textForeColorHover = Color.FromArgb(255, 255, 255, 255);
        Color m_textForeColorPressed = Color.FromArgb(255, 255, 255, 255);

        bool m_checkable = false;
        bool m_checked = false;
        bool m_exclusive = false;
        Image m_bgImage;


        /// <summary>
        /// Unlike the hover and pressed colors, the normal color is written to BackColor at once as
        /// well as stored.
        /// </summary>
        public Color BgColor {
            get { return m_bgColor; }
            set {
                m_bgColor = value; this.BackColor = value; this.Invalidate();
            }
        }

        /// <summary>
        /// Stored only; the MouseEnter handler applies it, and only while the button is unchecked.
        /// </summary>
        public Color BgColorHover {
            get { return m_bgColorHover; }
            set { m_bgColorHover = value; this.Invalidate(); }
        }

        public Color BgColorPressed {
            get { return m_bgColorPressed; }
            set { m_bgColorPressed = value; this.Invalidate(); }
        }

        public Color BgColorChecked {
            get { return m_bgColorChecked; }
            set { m_bgColorChecked = value; this.Invalidate(); }
        }

        public bool Checkable {
            get { return m_checkable; }
            // Turning checkability off also clears Checked, so a non-checkable button never keeps
            // the checked look.
            set { m_checkable = value; Checked = m_checkable ? Checked : false; this.Invalidate(); }
        }

        public bool Exclusive {
            get { return m_exclusive; }
            set {
                // Assigning Checked = true again runs the sibling sweep in the Checked setter, so
                // a button that is already checked clears its group when it becomes exclusive.
                m_exclusive = value; if (value && Checkable && Checked) { Checked = true; }
            }
        }

        public bool Checked {
            get { return m_checked; }
            set { 
                // The sweep also visits this control and clears it, and the assignment below then
                // stores the requested value. Siblings are cleared with false, which skips the
                // sweep, so the recursion stops after one level.
                if (Exclusive) {
                    if (value && Parent != null) {
                        foreach (var ctrl in Parent.Controls) {
                            var btn = ctrl as UsrBtnAnim;
                            if (btn != null && btn.Checkable && btn.Exclusive) {
                                btn.Checked = false;
                                btn.Invalidate();
                            }
                        }
                    }
                }
                m_checked = value; 
                this.BackColor = m_checked ? m_bgColorChecked : m_bgColor;
                // The background image is swapped only when both images are set; otherwise
                // BackgroundImage keeps what BgImage gave it.
                if (BgImage != null && BgImageChecked != null) { this.BackgroundImage = m_checked ? BgImageChecked : BgImage; }
                this.Invalidate();
            }
        }

        public Image BgImage {
            get { return m_bgImage; }
            set { m_bgImage = value; this.BackgroundImage = value; this.Invalidate(); }
        }

        /// <summary>
        /// Stored only; the Checked setter reads it together with BgImage.
        /// </summary>
        public Image BgImageChecked { get; set; }

        public ImageLayout BgImageLayout {
            get { return BackgroundImageLayout; }
            set { BackgroundImageLayout = value; this.Invalidate(); }
        }

        public Image LbImage {
            get { return lb_text.Image; }
            set { lb_text.Image = value; this.Invalidate(); }
        }

        public ContentAlignment LbImageLayout {
            get { return lb_text.ImageAlign; }
            set { lb_text.ImageAlign = value; }
        }
        
        public Color TextForeColor {
            get { return m_textForeColor; }
            set { m_textForeColor = value; lb_text.ForeColor = value; this.Invalidate(); }
        }

        public Color TextForeColorHover {
            get { return m_textForeColorHover; }
            set { m_textForeColorHover = value; this.Invalidate(); }
        }

        public Color TextForeColorPressed {
            get { return m_textForeColorPressed; }
            set { m_textForeColorPressed = value; this.Invalidate(); }
        }

        public string Text_ {
            get { return lb_text.Text; }
            set { lb_text.Text = value; }
        }
 
        public Font TextFont {
            get { return lb_text.Font; }
            set { lb_text.Font = value; }
        }
        public ContentAlignment TextAlign {
            get { return lb_text.TextAlign; }
            set { lb_text.TextAlign = value; }
        }

        [BrowsableAttribute(true),
         EditorBrowsable(EditorBrowsableState.Always),
         CategoryAttribute("Occurs with ID when the user clicked the System.Windows.Forms.Button control.")]
        public event EventHandler<CtrlEvArgs> ClickedWithID;

        public UsrBtnAnim() {
            InitializeComponent();
            ID = 0;
            this.BackColor = m_bgColor;
            // All mouse handling is attached to lb_text, which is anchored on every side to fill
            // the control. Hover colors are skipped while checked so the checked color stays
            // visible.
            lb_text.MouseEnter += (o, e) => {
                if (!m_checked) {
                    this.BackColor = BgColorHover;
                    lb_text.ForeColor = TextForeColorHover;
                    this.Invalidate();
                }
            };
            lb_text.MouseLeave += (o, e) => {
                if (!m_checked) {
                    this.BackColor = BgColor;
                    lb_text.ForeColor = TextForeColor;
                    this.Invalidate();
                }
            };
            // An exclusive button stays checked on a repeated press, while a non-exclusive one
            // toggles. Plain buttons show the pressed colors until MouseUp. ClickedWithID is
            // raised on every press, before the mouse is released.
            lb_text.MouseDown += (o, e) => {
                if (Checkable) {
                    if (Exclusive) {
                        Checked = true;
                    }
                    else {
                        Checked = !Checked;
                    }
                }
                else {
                    this.BackColor = BgColorPressed;
                    lb_text.ForeColor = TextForeColorPressed;
                }
                     
                if (ClickedWithID != null) {
                    ClickedWithID(this, new CtrlEvArgs(ID));
                }
            };
            // Checkable buttons keep the color set by Checked, so only plain buttons return to
            // their normal colors here.
            lb_text.MouseUp += (o, e) => {
                if (Checkable) return;
                this.BackColor = BgColor;
                lb_text.ForeColor = TextForeColor;
            };
        }

        /// <summary>
        /// Raises ClickedWithID without changing colors or Checked, and does nothing while the
        /// control is disabled.
        /// </summary>
        public void PerformClick() {
            if (!this.Enabled) { return; }
            if (ClickedWithID != null) {
                ClickedWithID(this, new CtrlEvArgs(ID));
            }
        }
    }
}
