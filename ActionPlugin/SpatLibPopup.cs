/*
 * Shows an HTML page from disk in a browser control inside a modal tool window. The page's script
 * can call the form's public members to read and write a JSON file and to close the dialog with an
 * OK result. The owner sets JsonFilePath and HtmlFilePath before showing it.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Runtime.InteropServices;

namespace ActionPlugin
{
    [ComVisibleAttribute(true)]
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    public partial class SpatLibPopup : Form
    {
        private Form _form;
        private string _jsonFilePath;
        private string _htmlFilePath;

        private void InitializeComponent()
        {
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // webBrowser1
            // 
            this.webBrowser1.AllowWebBrowserDrop = false;
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScrollBarsEnabled = false;
            this.webBrowser1.Size = new System.Drawing.Size(284, 262);
            this.webBrowser1.TabIndex = 0;
            this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            // 
            // SpatLibPopup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Controls.Add(this.webBrowser1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "SpatLibPopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Form1";
            this.VisibleChanged += new System.EventHandler(this.SpatLibPopup_VisibleChanged);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.WebBrowser webBrowser1;

        internal bool LoadBlankHtml()
        {
            webBrowser1.Navigate("about:blank");
            return true;
        }

        public string JsonFilePath
        {
            get { return _jsonFilePath; }
            set { _jsonFilePath = value; }
        }

        public string HtmlFilePath
        {
            get { return _htmlFilePath; }
            set { _htmlFilePath = value; }
        }

        public SpatLibPopup(Form form)
        {
            InitializeComponent();
            _form = form;
             // With ComVisible on the class, this lets script in the page call public members such
             // as Submit, SaveJson and LoadJson through window.external.
             webBrowser1.ObjectForScripting = this;
        }
        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Scroll bars appear only when the body extends past the control, e.g. a body bottom
            // of 400 in a 262-high browser.
            if (webBrowser1.Document.Body.OffsetRectangle.Bottom > webBrowser1.Size.Height)
            {
                webBrowser1.ScrollBarsEnabled = true;
            }
            else
            {
                webBrowser1.ScrollBarsEnabled = false;
            }
        }

        /// <summary>
        /// Close the popup with an OK result
        /// </summary>
        public void Submit()
        {
            // Setting DialogResult closes a form shown with ShowDialog; FrmHome treats OK as
            // success.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Write the data to the JSON file
        /// </summary>
        public void SaveJson(string data)
        {
            // Everything before the last '\\' or '/' is taken as the folder and created if it is
            // missing.
            if (!Directory.Exists(_jsonFilePath.Substring(0, _jsonFilePath.LastIndexOfAny(new[] { '\\', '/' }))))
            {
                // A path with no '\' or '/' makes LastIndexOfAny return -1, and Substring then
                // throws.
                Directory.CreateDirectory(_jsonFilePath.Substring(0, _jsonFilePath.LastIndexOfAny(new[] { '\\', '/' })));
            }

            Byte[] buffer = Encoding.UTF8.GetBytes(data);
            // FileMode.Create replaces any existing file.
            using (FileStream fs = new FileStream(_jsonFilePath, FileMode.Create))
            {
                fs.Write(buffer, 0, buffer.Length);
                fs.Close();
            }
        }

        /// <summary>
        /// Read the JSON file
        /// </summary>
        public string LoadJson()
        {
            // FileMode.Open throws when the file does not exist; the bytes read are decoded as
            // UTF-8.
            using (FileStream fs = new FileStream(_jsonFilePath, FileMode.Open))
            {
                Byte[] buffer = new Byte[fs.Length];

                fs.Read(buffer, 0, buffer.Length);

                fs.Close();

                return Encoding.UTF8.GetString(buffer);
            }
        }

        private void label_close_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void SpatLibPopup_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible == true)
            {
                // Runs each time the form is shown, so a reused popup loads the current
                // HtmlFilePath.
                webBrowser1.Navigate(_htmlFilePath);
            }
        }
    }
}
