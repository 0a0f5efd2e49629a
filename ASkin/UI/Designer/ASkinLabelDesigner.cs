/*
 * Designer for ASkinLabelNoWarp that takes AutoSize out of the property grid, so the label's fixed
 * AutoSize = false cannot be changed at design time.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace ASkin.UI.Designer
{
    class ASkinLabelDesigner : ControlDesigner
    {
        public override SelectionRules SelectionRules
        {
            get
            {
                return base.SelectionRules;
            }
        }

        protected override void PreFilterProperties(System.Collections.IDictionary properties)
        {
            // The removal is by property name string, so a rename of the property would not be
            // caught by the compiler.
            properties.Remove("AutoSize");
            base.PreFilterProperties(properties);
        }
    }
}
