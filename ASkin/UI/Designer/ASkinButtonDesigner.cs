using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace ASkin.UI.Designer
{
    class ASkinButtonDesigner : ControlDesigner
    {
        public override SelectionRules SelectionRules
        {
            get
            {
                return base.SelectionRules;
            }
        }

        /// <summary>
        /// Hiding AutoSize from the property grid keeps the owner-drawn button at the size set in
        /// the designer, as with ASkinLabelDesigner.
        /// </summary>
        protected override void PreFilterProperties(System.Collections.IDictionary properties)
        {
            properties.Remove("AutoSize");
            base.PreFilterProperties(properties);
        }
    }
}
