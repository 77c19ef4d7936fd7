/*
 * A rule for colouring grid rows, stored in readonly fields that are set once in the constructor.
 * The grid reads the rule through IAvGridViewColumnCondition: ISortStyleId is always styleBarva,
 * and IColor resolves the chosen GridColors value through Barva on every read.
 * AbstractColumnCondition maps the condition onto AvGridViewColumnCondition, and StyleName builds
 * a text id from all parts of the rule.
 */
using System;
using System.Drawing;

namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Barevne rozliseni radku seznamu: radky, jejichz sloupec ColumnName splni Podminku s Hodnota1
    /// (a Hodnota2 u intervalu), dostanou barvu pozadi Barva.
    /// </summary>
    public class AvisGridStyle : IAvGridViewColumnCondition
    {
        /// <summary>
        /// Id stylu, podle ktereho AvGridView pravidlo vyhodnoti jako barvu radku.
        /// </summary>
        private static readonly Guid styleBarva = new Guid("A7A3C0DB-CAAE-4C77-BAAE-2CF23438B336");

        /// <summary>
        /// Barvy radku podle vyznamu.
        /// </summary>
        public enum GridColors
        {
            NovyRadek,
            SouctovyRadek,
            Hotovo,
            Megahlava,
            GreenDark,
            LightBlack,
            /// <summary>
            /// Bold has no case of its own in Barva, so it gets EvenLines as its background colour.
            /// </summary>
            Bold,
            BlueGround
        }

        /// <summary>
        /// Barvy vizualniho stylu aplikace (nastavuje StartUpUtils podle stylu klienta).
        /// </summary>
        public static Color SoftWarning = Color.LightYellow;
        /// <summary>
        /// Barva reads these static fields on each call, so changing them recolours rules created
        /// earlier as well. Warning serves SouctovyRadek, and EvenLines serves the default branch.
        /// </summary>
        public static Color Warning = Color.Orange;
        public static Color EvenLines = Color.WhiteSmoke;

        private readonly ColorConditionsEnum podminka;
        private readonly object hodnota1;
        private readonly object hodnota2;
        private readonly string columnName;
        private readonly GridColors barvaRadku;

        public AvisGridStyle(ColorConditionsEnum podminka, object hodnota1, object hodnota2, string columnName, GridColors barva)
        {
            this.podminka = podminka;
            this.hodnota1 = hodnota1;
            this.hodnota2 = hodnota2;
            this.columnName = columnName;
            this.barvaRadku = barva;
        }

        public ColorConditionsEnum Podminka
        {
            get { return podminka; }
        }

        public object Hodnota1
        {
            get { return hodnota1; }
        }

        public object Hodnota2
        {
            get { return hodnota2; }
        }

        public string ColumnName
        {
            get { return columnName; }
        }

        /// <summary>
        /// Podminka ve tvaru, ktery vyhodnocuji WPF seznamy (AbsDataGrid, AbsDataGridC1Base);
        /// podminky, ktere tam nemaji obdobu, davaji NONE.
        /// </summary>
        public AvGridViewColumnCondition AbstractColumnCondition
        {
            get
            {
                // Conditions that are not listed here map to NONE.
                switch (podminka)
                {
                    case ColorConditionsEnum.Equal:
                        return AvGridViewColumnCondition.Equal;
                    case ColorConditionsEnum.NotEqual:
                        return AvGridViewColumnCondition.NotEqual;
                    case ColorConditionsEnum.Vetsi:
                        return AvGridViewColumnCondition.GreaterThan;
                    case ColorConditionsEnum.VetsiNeboStejne:
                        return AvGridViewColumnCondition.GreaterThanOrEqual;
                    case ColorConditionsEnum.Mensi:
                        return AvGridViewColumnCondition.LessThan;
                    case ColorConditionsEnum.MensiNeboStejne:
                        return AvGridViewColumnCondition.LessThanOrEqual;
                    case ColorConditionsEnum.BeetweenConditional:
                        return AvGridViewColumnCondition.Between;
                    case ColorConditionsEnum.NotBeetweenConditional:
                        return AvGridViewColumnCondition.NotBetwenn;
                    default:
                        return AvGridViewColumnCondition.NONE;
                }
            }
        }

        /// <summary>
        /// Jmeno stylu v gridu: sloupec, podminka, hodnota a barva (stejne pravidlo = stejne jmeno).
        /// </summary>
        public string StyleName
        {
            // Null values become empty text, and other values use their ToString output, which
            // depends on the culture for numbers and dates. For example, column "Stav", a
            // condition whose value is 0, hodnota1 5, no hodnota2 and the colour Hotovo give
            // "AvisGridStyle_Stav_0_5__Hotovo".
            get { return "AvisGridStyle_" + columnName + "_" + (int)podminka + "_" + hodnota1 + "_" + hodnota2 + "_" + barvaRadku; }
        }

        /// <summary>
        /// Barva pozadi radku.
        /// </summary>
        public Color Barva
        {
            get
            {
                switch (barvaRadku)
                {
                    case GridColors.NovyRadek:
                        return SoftWarning;
                    case GridColors.SouctovyRadek:
                        return Warning;
                    case GridColors.Hotovo:
                        return Color.LightGreen;
                    case GridColors.Megahlava:
                        return Color.LightSteelBlue;
                    case GridColors.GreenDark:
                        return Color.DarkSeaGreen;
                    case GridColors.LightBlack:
                        return Color.Gainsboro;
                    case GridColors.BlueGround:
                        return Color.LightBlue;
                    default:
                        // Covers EvenLines, Bold and any value not named in the enum.
                        return EvenLines;
                }
            }
        }

        string IAvGridViewColumnCondition.ISloupec { get { return columnName; } }

        /// <summary>
        /// Always null; this rule never names a second column.
        /// </summary>
        string IAvGridViewColumnCondition.IROSloupec { get { return null; } }

        object IAvGridViewColumnCondition.IHodnotaProAvGridView1 { get { return hodnota1; } }

        object IAvGridViewColumnCondition.IHodnotaProAvGridView2 { get { return hodnota2; } }

        /// <summary>
        /// Every instance reports the same style id, so the grid treats all of them as row colours.
        /// </summary>
        Guid IAvGridViewColumnCondition.ISortStyleId { get { return styleBarva; } }

        /// <summary>
        /// Recomputed on every read, so changes to the static colours show up here.
        /// </summary>
        Color IAvGridViewColumnCondition.IColor { get { return Barva; } }
    }
}
