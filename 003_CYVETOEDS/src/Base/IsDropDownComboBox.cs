/*
 * A DropDownComboBox whose two-argument constructor fills DDItems with a DropDownSeznam built from
 * the given object and property names.
 */
using CYVETO.Sys;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using System;

namespace CYVETO.EDS.Base
{
    public class IsDropDownComboBox : DropDownComboBox
    {
        public IsDropDownComboBox()
            : base()
        {
        }

        public IsDropDownComboBox(string objectName, string propertyName)
            : base()
        {
            of_nactiData(objectName, propertyName);
        }

        protected void of_nactiData(string objectName, string propertyName)
        {
            // Loading is skipped in design mode. If building the list throws, the error text is
            // shown in a message box and DDItems is not assigned.
            if (SharedFramework.NotDesignMode)
            {
                try
                {
                    DDItems = new DropDownSeznam(objectName, propertyName);
                }
                catch (Exception ex)
                {
                    AvMessageBox.Show("Chyba načítání dat do číselníku..", ex.Message);
                }
            }
        }
    }
}
