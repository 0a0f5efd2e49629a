/*
 * Wraps ObjectListView with one fixed look, applied by Init: grid lines, full-row selection, grey
 * selected rows that keep their colours when focus leaves, and a light grey hover highlight. The
 * constructor only creates the component container, so a new list keeps the base look until Init
 * is called; Dispose releases that container before the base cleanup.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BrightIdeasSoftware;
namespace Global.GUIHelp
{
    public class UsrOBListView : ObjectListView
    {
        private IContainer components;

        public UsrOBListView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ListView初始化
        /// </summary>
        public void Init()
        {
            GridLines = true;
            FullRowSelect = true;  
            ForeColor = Color.FromArgb(53, 77, 103);
            // Set the style for selected rows
            SelectedBackColor = Color.DarkGray;
            SelectedForeColor = Color.White;
            UnfocusedSelectedBackColor = Color.DarkGray;
            UnfocusedSelectedForeColor = Color.White;

            UseAlternatingBackColors = false;
            // Stored for later use, but rows stay one colour while the flag above is false.
            AlternateRowBackColor = Color.FromArgb(241, 242, 245);

            // Configure the hot item style
            UseHotItem = true;
            HotItemStyle = new HotItemStyle();
            HotItemStyle.BackColor = Color.LightGray;
            HotItemStyle.ForeColor = Color.White;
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
