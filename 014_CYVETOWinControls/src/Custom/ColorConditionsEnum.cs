using System;

namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Podminka barevneho rozliseni radku seznamu (AvisGridStyle). Podminky se daji skladat (IfElse | IfNotNull);
    /// ceska, anglicka a starsi jmena tehoz porovnani maji stejnou hodnotu.
    /// </summary>
    [Flags]
    public enum ColorConditionsEnum
    {
        Equal = 1,
        equal = Equal,
        NotEqual = 2,
        notEqual = NotEqual,
        Rozdilne = NotEqual,
        Vetsi = 4,
        greater = Vetsi,
        LargerOrLower = Vetsi,
        VetsiNeboStejne = 8,
        greaterOrEqual = VetsiNeboStejne,
        LargerOrEqual = VetsiNeboStejne,
        Mensi = 16,
        less = Mensi,
        Lower = Mensi,
        MensiNeboStejne = 32,
        lessOrEqual = MensiNeboStejne,
        LowerOrEqual = MensiNeboStejne,
        BeetweenConditional = 64,
        between = BeetweenConditional,
        NotBeetweenConditional = 128,
        notBetween = NotBeetweenConditional,
        Contains = 256,
        ColumnEquals = 512,
        IfElse = 1024,
        IfNotNull = 2048
    }
}
