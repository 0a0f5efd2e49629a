/*
 * Edits an IPv4 address as four dotted text boxes and converts it to and from a uint, with the
 * first box as the most significant byte. Key filters admit only digits and backspace, and a '.'
 * in any of the first three boxes moves to the next one. The shared TextChanged handler caps each
 * box at 255, so the shifted fields in IP do not overlap. The My* properties cache an appearance
 * value and push it to the child controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace InsSettingPlugin
{
    public partial class IpControl : UserControl
    {
        private Font _myFont;        
        private Color _myforeColor;      
        private Color _mybackColor;

        public uint IP
        {
            get
            {
                uint ipAddress = 0;

                // If any box fails to convert, for example because it is empty or holds pasted
                // non-digits, the whole address reads as 0, not just that byte.
                try
                {
                    ipAddress += Convert.ToUInt32(textBoxIp4.Text);
                    ipAddress += (Convert.ToUInt32(textBoxIp3.Text)<<8);
                    ipAddress += (Convert.ToUInt32(textBoxIp2.Text) << 16);
                    ipAddress += (Convert.ToUInt32(textBoxIp1.Text) << 24);
                }
                catch (Exception)
                {
                    return 0;
                }


                return ipAddress;
            }
            set
            {
                // Each assignment raises textBox_TextChanged, but masking with 0xff keeps every
                // value within 0..255, so nothing is clamped; 0xC0A8010A gives 192, 168, 1 and 10.
                this.textBoxIp4.Text = ((value >> 0) & 0xff).ToString();
                this.textBoxIp3.Text = ((value >> 8) & 0xff).ToString();
                this.textBoxIp2.Text = ((value >> 16) & 0xff).ToString();
                this.textBoxIp1.Text = ((value >> 24) & 0xff).ToString();
            }
        }

        [Localizable(true)]
        [Category("Appearance")]
        public Font MyFont
        {
            get
            {
                return _myFont;
            }
            set
            {
                _myFont = value;
                textBoxIp1.Font = _myFont;
                textBoxIp2.Font = _myFont;
                textBoxIp3.Font = _myFont;
                textBoxIp4.Font = _myFont;
            }
        }

        [Localizable(true)]
        [Category("Appearance")]
        public Color MyForeColor
        {
            get
            {
                return _myforeColor;
            }
            set
            {
                _myforeColor = value;
                textBoxIp1.ForeColor = _myforeColor;
                textBoxIp2.ForeColor = _myforeColor;
                textBoxIp3.ForeColor = _myforeColor;
                textBoxIp4.ForeColor = _myforeColor;
            }

        }

        [Localizable(true)]
        [Category("Appearance")]
        public Color MyBackColor
        {
            get
            {
                return _mybackColor;
            }
            // Unlike font and fore color, this also colors the three dot labels and the control
            // itself, so the gaps between the boxes match.
            set
            {
                _mybackColor = value;
                textBoxIp1.BackColor = _mybackColor;
                textBoxIp2.BackColor = _mybackColor;
                textBoxIp3.BackColor = _mybackColor;
                textBoxIp4.BackColor = _mybackColor;
                label1.BackColor = _mybackColor;
                label2.BackColor = _mybackColor;
                label3.BackColor = _mybackColor;
                this.BackColor = _mybackColor;
            }
        }

        public IpControl()
        {
            // The caches are read from textBoxIp1 only after InitializeComponent has created it,
            // so the getters start with that box's designer font and colors.
            InitializeComponent();
            _myFont = textBoxIp1.Font;
            _myforeColor = textBoxIp1.ForeColor;
            _mybackColor = textBoxIp1.BackColor;
        }

        private void textBoxIp1_KeyPress(object sender, KeyPressEventArgs e)
        {
            
            // Moves to the next box and selects its text so the next digit replaces it; marking
            // the key handled keeps the '.' out of this box.
            if (e.KeyChar == '.')
            {
                textBoxIp2.Focus();
                textBoxIp2.SelectAll();
                e.Handled = true;
            }


            // (char)8 is backspace; every other key that is not a digit is swallowed, including
            // the '.' already handled above.
            if (!((e.KeyChar >= '1' && e.KeyChar <= '9') || (e.KeyChar == '0') || (e.KeyChar == (char)8)))
            {
                e.Handled = true;
            }
        }

        private void textBoxIp2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                textBoxIp3.Focus();
                textBoxIp3.SelectAll();
                e.Handled = true;
            }

            if (!((e.KeyChar >= '1' && e.KeyChar <= '9') || (e.KeyChar == '0') || (e.KeyChar == (char)8)))
            {
                e.Handled = true;
            }
        }

        private void textBoxIp3_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                textBoxIp4.Focus();
                textBoxIp4.SelectAll();
                e.Handled = true;
            }

            if (!((e.KeyChar >= '1' && e.KeyChar <= '9') || (e.KeyChar == '0') || (e.KeyChar == (char)8)))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Shared by all four fields. An empty field, or one holding other than digits (pasted text
        /// gets past the key filter), is left as is and reads as 0; any number above 255 is
        /// replaced with "255".
        /// </summary>
        private void textBox_TextChanged(object sender, EventArgs e)
        {
            uint value;
            if (string.IsNullOrEmpty(((TextBox)sender).Text) || !((TextBox)sender).Text.All(c => c >= '0' && c <= '9'))
            {
                return;
            }
            else
            {
                // Writing "255" raises this handler again, which then parses 255 and stops; for
                // example "300", or digits too long for a uint, become "255".
                if (!uint.TryParse(((TextBox)sender).Text, out value) || value > 255)
                {
                    ((TextBox)sender).Text = "255";
                }
            }
        }

        /// <summary>
        /// The last box has no next box, so a '.' here is simply rejected by the digit filter.
        /// </summary>
        private void textBoxIp4_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!((e.KeyChar >= '1' && e.KeyChar <= '9') || (e.KeyChar == '0') || (e.KeyChar == (char)8)))
            {
                e.Handled = true;
            }
        }
    }
}
