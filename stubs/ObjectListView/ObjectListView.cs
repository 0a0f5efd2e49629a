// Stand-in for the third-party ObjectListView library (namespace BrightIdeasSoftware), which is
// not available from NuGet here. It holds only the types and members this program uses:
// ObjectListView with its row styling properties, HotItemStyle, OLVColumnAttribute and
// DropTargetLocation. It is written from the callers in this tree, not from the library's source.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    /// <summary>
    /// Where a dragged model lands relative to the target row.
    /// </summary>
    public enum DropTargetLocation
    {
        /// <summary>No valid drop target.</summary>
        None = 0,

        /// <summary>Onto the target row itself (the dragged model becomes its child).</summary>
        Item = 1,

        /// <summary>Just before the target row, as its previous sibling.</summary>
        AboveItem = 2,

        /// <summary>Just after the target row, as its next sibling.</summary>
        BelowItem = 3
    }

    /// <summary>
    /// Marks a model property as a list column. Only the image aspect name is used by this
    /// program; the stand-in list does not build columns from it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public class OLVColumnAttribute : Attribute
    {
        public OLVColumnAttribute()
        {
        }

        /// <summary>
        /// Name of the model member that gives the image shown in this column.
        /// </summary>
        public string ImageAspectName { get; set; }
    }

    /// <summary>
    /// Colours for the row under the mouse. An empty colour leaves that part of the row as it
    /// would otherwise be drawn.
    /// </summary>
    public class HotItemStyle
    {
        public HotItemStyle()
        {
            BackColor = Color.Empty;
            ForeColor = Color.Empty;
        }

        public Color BackColor { get; set; }

        public Color ForeColor { get; set; }
    }

    /// <summary>
    /// A ListView in Details view with styled selected, alternating and hot rows.
    /// The styling is drawn by the list itself (OwnerDraw) in Details view, and only once one of
    /// the styling properties below has been assigned; until then, and in other views or with
    /// check boxes, the ListView draws itself as usual.
    /// </summary>
    public class ObjectListView : ListView
    {
        private const TextFormatFlags CellTextFlags =
            TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter |
            TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix;

        private Color _selectedBackColor = Color.Empty;
        private Color _selectedForeColor = Color.Empty;
        private Color _unfocusedSelectedBackColor = Color.Empty;
        private Color _unfocusedSelectedForeColor = Color.Empty;
        private Color _alternateRowBackColor = Color.Empty;
        private bool _useAlternatingBackColors;
        private bool _useHotItem;
        private HotItemStyle _hotItemStyle;
        private int _hotItemIndex = -1;

        public ObjectListView()
        {
            View = View.Details;
            DoubleBuffered = true;
        }

        /// <summary>Background of selected rows while the list has focus.</summary>
        public Color SelectedBackColor
        {
            get { return _selectedBackColor; }
            set { _selectedBackColor = value; ApplyRowStyle(); }
        }

        /// <summary>Text colour of selected rows while the list has focus.</summary>
        public Color SelectedForeColor
        {
            get { return _selectedForeColor; }
            set { _selectedForeColor = value; ApplyRowStyle(); }
        }

        /// <summary>Background of selected rows while the list does not have focus.</summary>
        public Color UnfocusedSelectedBackColor
        {
            get { return _unfocusedSelectedBackColor; }
            set { _unfocusedSelectedBackColor = value; ApplyRowStyle(); }
        }

        /// <summary>Text colour of selected rows while the list does not have focus.</summary>
        public Color UnfocusedSelectedForeColor
        {
            get { return _unfocusedSelectedForeColor; }
            set { _unfocusedSelectedForeColor = value; ApplyRowStyle(); }
        }

        /// <summary>When true, every second row (1, 3, 5, ...) gets AlternateRowBackColor.</summary>
        public bool UseAlternatingBackColors
        {
            get { return _useAlternatingBackColors; }
            set { _useAlternatingBackColors = value; ApplyRowStyle(); }
        }

        /// <summary>Background of the alternate rows; used only with UseAlternatingBackColors.</summary>
        public Color AlternateRowBackColor
        {
            get { return _alternateRowBackColor; }
            set { _alternateRowBackColor = value; ApplyRowStyle(); }
        }

        /// <summary>When true, the row under the mouse is drawn with HotItemStyle.</summary>
        public bool UseHotItem
        {
            get { return _useHotItem; }
            set
            {
                _useHotItem = value;
                if (!value)
                {
                    SetHotItem(-1);
                }
                ApplyRowStyle();
            }
        }

        /// <summary>
        /// Style of the row under the mouse. Its colours are read at paint time, so they may be
        /// changed after the style is assigned.
        /// </summary>
        public HotItemStyle HotItemStyle
        {
            get { return _hotItemStyle; }
            set { _hotItemStyle = value; ApplyRowStyle(); }
        }

        private void ApplyRowStyle()
        {
            if (!OwnerDraw)
            {
                OwnerDraw = true;
            }
            Invalidate();
        }

        private bool DrawsItemsItself
        {
            get { return View == View.Details && !CheckBoxes; }
        }

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
            base.OnDrawColumnHeader(e);
        }

        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            // In Details view the cells are drawn one by one in OnDrawSubItem.
            e.DrawDefault = !DrawsItemsItself;
            base.OnDrawItem(e);
        }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            if (!DrawsItemsItself || e.Item == null || e.SubItem == null)
            {
                e.DrawDefault = true;
                base.OnDrawSubItem(e);
                return;
            }

            ListViewItem item = e.Item;
            bool itemStyle = item.UseItemStyleForSubItems || e.ColumnIndex == 0;
            Color back = itemStyle ? item.BackColor : e.SubItem.BackColor;
            Color fore = itemStyle ? item.ForeColor : e.SubItem.ForeColor;
            Font font = (itemStyle ? item.Font : e.SubItem.Font) ?? Font;

            if (UseAlternatingBackColors && item.Index % 2 == 1)
            {
                back = AlternateRowBackColor.IsEmpty ? Color.FromArgb(230, 235, 240) : AlternateRowBackColor;
            }

            bool hot = UseHotItem && HotItemStyle != null && item.Index == _hotItemIndex;
            if (hot)
            {
                if (!HotItemStyle.BackColor.IsEmpty)
                {
                    back = HotItemStyle.BackColor;
                }
                if (!HotItemStyle.ForeColor.IsEmpty)
                {
                    fore = HotItemStyle.ForeColor;
                }
            }

            if (item.Selected)
            {
                if (Focused)
                {
                    back = SelectedBackColor.IsEmpty ? SystemColors.Highlight : SelectedBackColor;
                    fore = SelectedForeColor.IsEmpty ? SystemColors.HighlightText : SelectedForeColor;
                }
                else if (!UnfocusedSelectedBackColor.IsEmpty || !HideSelection)
                {
                    back = UnfocusedSelectedBackColor.IsEmpty ? SystemColors.Control : UnfocusedSelectedBackColor;
                    fore = UnfocusedSelectedForeColor.IsEmpty ? SystemColors.ControlText : UnfocusedSelectedForeColor;
                }
            }

            // Without full-row selection only the first cell shows the selection colours.
            if (item.Selected && !FullRowSelect && e.ColumnIndex > 0)
            {
                back = itemStyle ? item.BackColor : e.SubItem.BackColor;
                fore = itemStyle ? item.ForeColor : e.SubItem.ForeColor;
            }

            Rectangle bounds = e.Bounds;
            if (e.ColumnIndex == 0 && Columns.Count > 0)
            {
                // The first cell's bounds may span the whole row; keep it within its column.
                bounds.Width = Math.Min(bounds.Width, Columns[0].Width);
            }

            using (SolidBrush brush = new SolidBrush(back))
            {
                e.Graphics.FillRectangle(brush, bounds);
            }

            Rectangle textBounds = bounds;
            if (e.ColumnIndex == 0)
            {
                Image image = GetSmallImage(item);
                if (image != null)
                {
                    int size = SmallImageList.ImageSize.Height;
                    int y = bounds.Y + Math.Max(0, (bounds.Height - size) / 2);
                    e.Graphics.DrawImage(image, new Rectangle(bounds.X + 2, y, SmallImageList.ImageSize.Width, size));
                    textBounds.X += SmallImageList.ImageSize.Width + 4;
                    textBounds.Width -= SmallImageList.ImageSize.Width + 4;
                }
            }

            textBounds.X += 2;
            textBounds.Width -= 4;
            if (textBounds.Width > 0)
            {
                TextFormatFlags flags = CellTextFlags | AlignmentFlags(e.Header);
                TextRenderer.DrawText(e.Graphics, e.SubItem.Text, font, textBounds, fore, flags);
            }

            base.OnDrawSubItem(e);
        }

        private Image GetSmallImage(ListViewItem item)
        {
            ImageList list = SmallImageList;
            if (list == null)
            {
                return null;
            }
            if (!string.IsNullOrEmpty(item.ImageKey) && list.Images.ContainsKey(item.ImageKey))
            {
                return list.Images[item.ImageKey];
            }
            if (item.ImageIndex >= 0 && item.ImageIndex < list.Images.Count)
            {
                return list.Images[item.ImageIndex];
            }
            return null;
        }

        private static TextFormatFlags AlignmentFlags(ColumnHeader header)
        {
            if (header == null)
            {
                return TextFormatFlags.Left;
            }
            switch (header.TextAlign)
            {
                case HorizontalAlignment.Center:
                    return TextFormatFlags.HorizontalCenter;
                case HorizontalAlignment.Right:
                    return TextFormatFlags.Right;
                default:
                    return TextFormatFlags.Left;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (UseHotItem)
            {
                ListViewItem item = GetItemAt(e.X, e.Y);
                SetHotItem(item == null ? -1 : item.Index);
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            SetHotItem(-1);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }

        private void SetHotItem(int index)
        {
            if (index == _hotItemIndex)
            {
                return;
            }
            int old = _hotItemIndex;
            _hotItemIndex = index;
            InvalidateRow(old);
            InvalidateRow(index);
        }

        private void InvalidateRow(int index)
        {
            if (index < 0 || index >= Items.Count || !IsHandleCreated)
            {
                return;
            }
            Rectangle row = Items[index].Bounds;
            Invalidate(new Rectangle(0, row.Y, ClientSize.Width, row.Height));
        }
    }
}
