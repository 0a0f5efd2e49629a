/*
 * Designer that passes SelectionRules and property filtering straight to ControlDesigner, so the
 * control behaves at design time exactly as under the base designer.
 */
using System.Collections.Generic;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;

namespace ASkin.UI.Design
{
    class ASkinToggleDesigner : ControlDesigner
    {
        public override SelectionRules SelectionRules
        {
            get
            {
                return base.SelectionRules;
            }
        }

        /// <summary>
        /// No properties are removed here. Only the base filtering applies.
        /// </summary>
        protected override void PreFilterProperties(System.Collections.IDictionary properties)
        {            
            base.PreFilterProperties(properties);
        }
    }
}
