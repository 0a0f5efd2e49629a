/*
 * A TableLayoutPanel that arranges registered controls in a grid of equal-percentage cells.
 * AddItem only records a control. FlushView works out the row count from ColCnt and places the
 * items row by row. ClearItem takes the items off the panel and empties the list. Init enables
 * double buffering through reflection.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace Global.GUIHelp
{
    public class UsrTbVArea : TableLayoutPanel
    {
        private IContainer components = null;
        public List<Control> Items = new List<Control>();

        public UsrTbVArea()
        {
        }

        public void Init()
        {
            // Looks up the non-public DoubleBuffered property by name and sets it on this panel.
            this.GetType().GetProperty("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(this, true, null);
        }

        public int ColCnt
        {
            get
            {
                return this.ColumnCount;
            }
            set
            {
                // Zero or negative values are ignored and the existing columns are kept.
                if (value <= 0)
                {
                    return;
                }
                this.ColumnCount = value;
                this.ColumnStyles.Clear();
                for (int i = 0; i < this.ColumnCount; i++)
                {
                    // Every column gets an equal share; for example, 4 columns get 25% each.
                    this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f / this.ColumnCount));
                }
            }
        }

        public int RowCnt
        {
            get
            {
                return this.RowCount;
            }
            set
            {
                // There is no guard here. A value of 0 leaves the panel with no row styles.
                this.RowCount = value;
                this.RowStyles.Clear();
                for (int i = 0; i < this.RowCount; i++)
                {
                    this.RowStyles.Add(new RowStyle(SizeType.Percent, 100f / this.RowCount));
                }
            }
        }

        public void AddItem(Control frm)
        {
            // Duplicates are detected by reference and skipped.
            if (this.Items.Contains(frm))
            {
                return;
            }
            // The control is not added to Controls until FlushView runs.
            this.Items.Add(frm);
        }

        public void DelItem(string ID)
        {
        }

        public void ClearItem()
        {
            foreach (Control c in this.Items)
            {
                // Controls are removed from the panel but not disposed.
                this.Controls.Remove(c);
            }
            this.Items.Clear();
        }

        public void FlushView()
        {
            if (this.Items.Count <= 0 || this.ColumnCount <= 0)
            {
                return;
            }
            // Rounds the division up; for example, 7 items in 3 columns gives 7/3 = 2, and the
            // remainder of 1 adds a row, giving 3.
            this.RowCnt = this.Items.Count / this.ColumnCount;
            if (this.Items.Count % this.ColumnCount != 0)
            {
                // Going through the property rebuilds the row styles for the new count.
                this.RowCnt++;
            }
            int r = 0;
            int c = 0;
            foreach (Control frm in this.Items)
            {
                // Each item fills its cell.
                frm.Dock = DockStyle.Fill;
                // Items fill the grid row by row; with 3 columns, the seventh item lands at column
                // 0, row 2.
                this.Controls.Add(frm, c, r);
                c++;
                if (c == this.ColumnCount)
                {
                    r++;
                    c = 0;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new Container();
        }
    }
}
