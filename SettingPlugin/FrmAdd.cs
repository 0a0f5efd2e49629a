/*
 * Collects one frequency and a loss value for each antenna path, then appends them as a new row to
 * a DataGridView supplied by the caller. One shared instance is used: the caller sets DataGridView
 * and optionally Min and Max, calls Init once to build the sixteen-box array, then calls
 * UpdateDisplay before showing the dialog. Grid column 0 holds the frequency and column k+1 holds
 * the loss from textbox_ants[k], so each antenna's transmit box feeds an odd column and its
 * receive box the next even column. Pressing OK validates the frequency, rejects duplicates,
 * parses the losses and adds the row, and sets DialogResult to OK only on success.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using MetroFramework.Controls;
using Global.GUIHelp;
using MetroFramework.Forms;
using Renbevia.Option;

namespace SettingPlugin
{
    public partial class FrmAdd : MetroForm
    {
        /// <summary>
        /// The only instance, since the constructor is private, so values such as Min, Max and the
        /// grid stay set between uses.
        /// </summary>
        public static readonly FrmAdd Instance = new FrmAdd();
        private FrmAdd()
        {
            InitializeComponent();
        }

        public void Init()
        {
            // 按键本身具有亲颜色设置
            OptionHelper.Instance.RegisterFontEvent(Page.Note, "Button: All", button_OK, "Font", "ForeColor", string.Empty);

            // 标签需要具有跟随父控件没有颜色的设置项。
            OptionHelper.Instance.RegisterFontEvent(Page.Note, "Label: All in Add Form", label_Range, "Font", "ForeColor", "BackColor");
            OptionHelper.Instance.RegisterFontEvent(Page.Note, "Label: All in Add Form", label_freqTitle, "Font", "ForeColor", "BackColor");
            OptionHelper.Instance.RegisterFontEvent(Page.Note, "Label: All in Add Form", label_MHz, "Font", "ForeColor", "BackColor");
            OptionHelper.Instance.RegisterFontEvent(Page.Note, "Label: All in Add Form", label_ant1Title, "Font", "ForeColor", "BackColor");
            OptionHelper.Instance.RegisterFontEvent(Page.Note, "Label: All in Add Form", label_ant2Title, "Font", "ForeColor", "BackColor");
            OptionHelper.Instance.RegisterFontEvent(Page.Note, "Label: All in Add Form", label_ant3Title, "Font", "ForeColor", "BackColor");
            OptionHelper.Instance.RegisterFontEvent(Page.Note, "Label: All in Add Form", label_ant4Title, "Font", "ForeColor", "BackColor");

            OptionHelper.Instance.RegisterFontEvent(Page.Note, "Text: All in Add Form", textbox_freq, "Font", "ForeColor", "BackColor");
            OptionHelper.Instance.RegisterFontEvent(Page.Note, "Text: All in Add Form", textbox_ant1, "Font", "ForeColor", "BackColor");
            OptionHelper.Instance.RegisterFontEvent(Page.Note, "Text: All in Add Form", textbox_ant2, "Font", "ForeColor", "BackColor");
            OptionHelper.Instance.RegisterFontEvent(Page.Note, "Text: All in Add Form", textbox_ant3, "Font", "ForeColor", "BackColor");
            OptionHelper.Instance.RegisterFontEvent(Page.Note, "Text: All in Add Form", textbox_ant4, "Font", "ForeColor", "BackColor");

            // Boxes are ordered in pairs, transmit then receive, so index 2n is antenna n+1's
            // transmit box and 2n+1 its receive box. UpdateDisplay and button_OK_Click depend on
            // this order and need Init to have run first.
            textbox_ants = new TextBox[] { textbox_ant1, textbox_ant1_rx, textbox_ant2, textbox_ant2_rx,
                textbox_ant3, textbox_ant3_rx, textbox_ant4, textbox_ant4_rx, 
                textbox_ant5, textbox_ant5_rx, textbox_ant6, textbox_ant6_rx,
                textbox_ant7, textbox_ant7_rx, textbox_ant8, textbox_ant8_rx};

            foreach (var item in textbox_ants)
            {
                item.Text = "0.0";
            }
        }

        public void UpdateDisplay(bool bSameTRXLoss)
        {
            // Each pass handles one antenna pair. With shared loss the receive box is hidden and
            // the transmit box is widened to fill its space; otherwise both boxes are shown at
            // half width. A box is enabled only while its grid column is visible, e.g. i=2 ties
            // textbox_ant2 to column 3 and textbox_ant2_rx to column 4.
            for (int i = 0; i < textbox_ants.Length; i += 2)
            {
                if (bSameTRXLoss)
                {
                    textbox_ants[i].Width = 186;
                    textbox_ants[i].Enabled = _view.Columns[i + 1].Visible;

                    textbox_ants[i + 1].Visible = false;
                }
                else
                {
                    textbox_ants[i].Width = 89;
                    textbox_ants[i].Enabled = _view.Columns[i + 1].Visible;

                    textbox_ants[i + 1].Enabled = _view.Columns[i + 2].Visible;
                    textbox_ants[i + 1].Visible = true;
                }
            }

            // The label update is run on the UI thread when called from another thread. Min and
            // Max both zero means no range is set, so the label is cleared instead of showing 0-0.
            if (base.InvokeRequired)
            {
                Action action = () =>
                {
                    if (_min == 0 && _max == 0)
                    {
                        label_Range.Text = string.Empty;
                        return;
                    }
                    label_Range.Text = string.Format("{0}-{1}", _min, _max);
                };
                Invoke(action);
            }
            else
            {
                if (_min == 0 && _max == 0)
                {
                    label_Range.Text = string.Empty;
                }
                else
                {
                    label_Range.Text = string.Format("{0}-{1}", _min, _max);
                }
            }

            textbox_freq.Focus();
        }

        private bool IsFreqExist(double freq)
        {
            bool bExist = false;
            // Compares the new frequency with column 0 of every row by exact double equality, so
            // 100 matches 100.0 but not 100.0001. A match shows a toast before true is returned.
            foreach (DataGridViewRow row in _view.Rows)
            {
                if ((double)row.Cells[0].Value == freq)
                {
                    bExist = true;
                    break;
                }
            }

            if (bExist)
            {
                Global.GUIHelp.Toast.MakeText(Global.GUIHelp.LanguageHelp.GetString("exist_freq"));
                return true;
            }

            return false;
        }

        /// <summary>
        /// Target grid. It must be set before UpdateDisplay or OK is used, and it needs at least
        /// seventeen columns, because a frequency and sixteen losses are written.
        /// </summary>
        private DataGridView _view = null;
        public DataGridView DataGridView
        {
            get { return _view; }
            set { _view = value; }
        }

        /// <summary>
        /// Min and Max both zero turn off the range check and the range label; any other pair is an
        /// inclusive bound.
        /// </summary>
        private double _min = 0.0;
        public double Min
        {
            get
            {
                return _min;
            }
            set
            {
                _min = value;
            }
        }

        private double _max = 0.0;
        public double Max
        {
            get
            {
                return _max;
            }
            set
            {
                _max = value;
            }
        }

        /// <summary>
        /// Starts at 100, but button_OK_Click overwrites it with the parse result whether or not
        /// the parse succeeds.
        /// </summary>
        private double _freq = 100.0;
        public double Freq
        {
            get
            {
                return _freq;
            }
            set
            {
                _freq = value;
            }
        }

        TextBox[] textbox_ants;
        private void button_OK_Click(object sender, EventArgs e)
        {
            if (!double.TryParse(textbox_freq.Text.Trim(), out _freq))
            {
                Global.GUIHelp.Toast.MakeText(Global.GUIHelp.LanguageHelp.GetString("invalid_freq"));
                return;
            }

            // Inclusive range: with Min 10 and Max 20, a value of 20 is accepted and 20.5 is
            // rejected with the invalid-frequency toast.
            if (!(_min == 0 && _max == 0))
            {
                if (_freq < _min || _freq > _max)
                {
                    Global.GUIHelp.Toast.MakeText(Global.GUIHelp.LanguageHelp.GetString("invalid_freq"));
                    return;
                }
            }

            if (IsFreqExist(_freq))
            {
                return;
            }

            double[] dbLoss = new double[textbox_ants.Length];
            // The transmit loss is always parsed. The receive loss is parsed only when its column
            // is visible; otherwise it copies the transmit value, so a hidden receive column still
            // gets a number.
            for (int i = 0; i < textbox_ants.Length; i += 2)
            {
                if (!ParseLoss(textbox_ants[i].Text.Trim(), out dbLoss[i]))
                {
                    Global.GUIHelp.Toast.MakeText(Global.GUIHelp.LanguageHelp.GetString("invalid loss value"));
                    return;
                }

                if (_view.Columns[i + 2].Visible)
                {
                    if (!ParseLoss(textbox_ants[i + 1].Text.Trim(), out dbLoss[i + 1]))
                    {
                        Global.GUIHelp.Toast.MakeText(Global.GUIHelp.LanguageHelp.GetString("invalid loss value"));
                        return;
                    }
                }
                else
                {
                    dbLoss[i + 1] = dbLoss[i];
                }
            }


            // The row is added only after every check passes, so a rejected entry leaves the grid
            // unchanged. Cell 0 gets the frequency and cells 1 to 16 get the losses in array
            // order.
            _view.Rows.Add();
            _view.Rows[_view.Rows.Count - 1].Cells[0].Value = _freq;

            for (int i = 0; i < dbLoss.Length; i++)
            {
                _view.Rows[_view.Rows.Count-1].Cells[i + 1].Value = dbLoss[i];
            }

            // Setting DialogResult closes a form shown modally; each earlier return leaves the
            // dialog open so the input can be corrected.
            DialogResult = DialogResult.OK;
        }

        private void textbox_freq_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Accepts any number that parses and is zero or above, e.g. "0.0" and "3.5" pass, while
        /// "-1" and "abc" return false.
        /// </summary>
        private bool ParseLoss(string sText, out double loss)
        {
            loss = -99.9;
            if (!double.TryParse(sText, out loss))
            {
                return false;
            }

            if (loss < 0)
            {
                return false;
            }

            return true;
        }
    }
}
