namespace CYVETO.XAMLControls.Basic
{
    using System;

    /// <summary>
    /// Selects a preset mask for CYVETOTextBoxMaskWin.
    /// </summary>
    public class MaskParamsWin
    {
        public enum MaskTypeEnum
        {
            DateOnly,
            Numeric,
            Email,
            Nothing,
            TimeOnly,
            Decimal,
            Integer
        }
    }
}
