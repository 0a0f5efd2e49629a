/*
 * Hosts a borderless rich text box inside an auto-scrolling panel and pins the box to one size, so
 * the panel's scroll bars move the content. That size starts from getFixedSize after each text
 * change and is widened to the panel width minus 20 on resize.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Global.GUIHelp
{
    public partial class UsrSelectBox : UserControl
    {
        Size fixedSize;

        public override string Text
        {
            get
            {
                return rcTxBox.Text;
            }
            set
            {
                rcTxBox.Text = value;
                fixedSize = rcTxBox.getFixedSize ();
                this.updateTextRect ();
            }
        }

        public UsrSelectBox()
        {
            InitializeComponent();

            // ! important : make rich text fit parent
            rcTxBox.BorderStyle = BorderStyle.None;
            rcTxBox.ScrollBars = RichTextBoxScrollBars.None;
            rcTxBox.Dock = DockStyle.None;
            this.BorderStyle = BorderStyle.None;
            this.AutoScroll = true;
        }

        public void AppendText (String text)
        {
            // Goes through the Text setter, so the size is recomputed.
            this.Text += text;
        }

        private void updateTextRect()
        {
            Size size = fixedSize;

            // For example, with a 300-wide panel and a fixed size of 150x40, the box becomes
            // 280x40. With a 150-wide panel it stays 150x40.
            if (this.Width - 20 > fixedSize.Width)
            {
                size = new Size(this.Width - 20, fixedSize.Height);
            }

            // Equal minimum and maximum sizes lock the box to exactly this size.
            rcTxBox.MinimumSize = size;
            rcTxBox.MaximumSize = size;
        }

        private void onTextChanged(object sender, EventArgs e)
        {
            fixedSize = rcTxBox.getFixedSize ();
            this.updateTextRect();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            this.updateTextRect();
        }
    }
}
