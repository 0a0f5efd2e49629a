using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace Global.GUIHelp
{
    /// <summary>
    /// ボタンクリック時に自ら持つIDを通知する
    /// </summary>
    public class UsrBtnID : Button
    {
        /// <summary>
        /// クリック時、IDを通知する
        /// </summary>
        [Browsable(true)]
        [Description("Occurs with ID when the user clicked.")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public event EventHandler<CtrlEvArgs> ClickedWithID;//ボタンクリック時、IDを通知する

        /// <summary>
        /// 自ら持つID
        /// </summary>
        public int ID { get; set; }

        private IContainer components;

        public UsrBtnID()
        {
            ID = 0;//初期化

            InitializeComponent();
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);

            // Raised on a click of the button, by the left mouse button released over it or by
            // the keyboard.
            if (ClickedWithID != null)
            {//イベントハンドラの呼び出し
                ClickedWithID(this, new CtrlEvArgs(ID));
            }
        }

        /// <summary>
        /// Declared with new, so only calls through a UsrBtnID reference reach this; a call through
        /// a Button reference runs the base PerformClick instead.
        /// </summary>
        public new void PerformClick()
        {
            // A disabled button notifies nobody.
            if (this.Enabled == false)
            {
                return;
            }

            if (ClickedWithID != null)
            {//イベントハンドラの呼び出し
                ClickedWithID(this, new CtrlEvArgs(ID));
            }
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
            components = new Container();
        }
    }
}
