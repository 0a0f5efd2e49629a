using System.Windows.Forms.Design;

namespace SettingPlugin
{
    /// <summary>
    /// Design-time support for the setting rows, whose height is fixed: the control can be moved
    /// and made wider or narrower, but its top and bottom edges have no sizing handles.
    /// </summary>
    class FixedHeightDesigner : ControlDesigner
    {
        public override SelectionRules SelectionRules
        {
            get
            {
                return base.SelectionRules & ~(SelectionRules.TopSizeable | SelectionRules.BottomSizeable);
            }
        }
    }
}
