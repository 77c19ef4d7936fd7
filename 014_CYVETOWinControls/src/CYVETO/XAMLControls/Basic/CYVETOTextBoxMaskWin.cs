/*
 * Masked text box exposed under the XAML tag name CYVETOBasic:CYVETOTextBoxMask. Setting MaskType
 * stores the enum value and writes the matching preset string into the inherited Mask property.
 */
namespace CYVETO.XAMLControls.Basic
{
    using CYVETO.Sys.XamlPrizpusobeni;
    using CYVETO.WinControls.Basic;
    using System;

    [MDAName("CYVETOBasic:CYVETOTextBoxMask")]
    public class CYVETOTextBoxMaskWin : AvTextBoxMask
    {
        /// <summary>
        /// Starts as Nothing, and no preset mask is written until MaskType is assigned.
        /// </summary>
        private MaskParamsWin.MaskTypeEnum maskType = MaskParamsWin.MaskTypeEnum.Nothing;

        public MaskParamsWin.MaskTypeEnum MaskType
        {
            get
            {
                return this.maskType;
            }
            set
            {
                this.maskType = value;
                // Nothing and any value without a case leave Mask as it was, so switching from
                // Email back to Nothing keeps "@email".
                switch (value)
                {
                    case MaskParamsWin.MaskTypeEnum.Email:
                        Mask = "@email";
                        break;
                    case MaskParamsWin.MaskTypeEnum.DateOnly:
                        Mask = "XX.XX.XXXX";
                        break;
                    case MaskParamsWin.MaskTypeEnum.TimeOnly:
                        Mask = "##:##";
                        break;
                    case MaskParamsWin.MaskTypeEnum.Numeric:
                        Mask = "%#";
                        break;
                    case MaskParamsWin.MaskTypeEnum.Decimal:
                        Mask = "##,##";
                        break;
                    case MaskParamsWin.MaskTypeEnum.Integer:
                        Mask = "%#,0N";
                        break;
                    default:
                        break;
                }
            }
        }
    }
}
