/*
 * Hosts a CiselnikTypUcDokladu instance, which is passed to the CYVETOCiselnikElementHost base
 * constructor. The new Child property is hidden from the designer and from serialization, and it
 * returns null, so callers reach the hosted picker through ChildElement.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Forms.Integration;
using CYVETO.Prizpusobeni;
using CYVETO.SpolCiselniky.PU;
using CYVETO.WinControls.Ciselniky;
using CYVETO.XAMLControls.Custom;
using CYVETO.SpolCiselniky;

namespace CYVETO.WinControls.Ciselniky
{
	/// <remarks>
	/// Popis k CiselnikTypUcDokladuWin.
	/// </remarks>
    [Obsolete]
    public class CiselnikTypUcDokladuWin : CYVETO.XAMLControls.Custom.CYVETOCiselnikElementHost
	{
        #region Constructors

        public CiselnikTypUcDokladuWin()
            : base(new CiselnikTypUcDokladu())
        {
        }

        #endregion Constructors

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(null)]
        public new UIElement Child
        {
            get
            {
                // Reads through this type return null and writes are discarded, while base.Child
                // still holds the hosted picker.
                return null;
            }
            set
            {
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(null)]
        public CiselnikTypUcDokladu ChildElement
        {
            get
            {
                // The as cast gives null if the hosted element is not a CiselnikTypUcDokladu.
                return base.Child as CiselnikTypUcDokladu;
            }
        }
	}
}
