/*
 * Holds one grid rule that makes one column read-only in rows where another column's value meets a
 * comparison against one or two values, and hands it to the grid through
 * IAvGridViewColumnCondition. The constructor fixes all five values once, since the setters are
 * private. The explicit interface members pass those values through unchanged.
 * AbstractColumnCondition folds each pair of English and Czech enum members into the one
 * comparison kind the grid evaluates. Every instance reports the same static style id and no
 * colour.
 */
using System;
using System.Drawing;

namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Pravidlo gridu: kdyz hodnota sloupce ColumnName splni Podminka (s Hodnota1, Hodnota2), je sloupec
    /// ReadOnlyColumnName v tomto radku jen pro cteni.
    /// </summary>
    public class ReadOnlyConditions : IAvGridViewColumnCondition
    {
        /// <summary>
        /// Id stylu, podle ktereho AvGridView pravidlo vyhodnoti jako read only bunku.
        /// </summary>
        private static readonly Guid styleReadOnly = new Guid("680C5938-DAD0-4D37-A59B-8FEA9E4C4DCC");

        /// <summary>
        /// No argument is checked, so null values or column names are stored as given and only
        /// surface when the grid evaluates the rule.
        /// </summary>
        public ReadOnlyConditions(ColumnsConditionsEnum podminka, object hodnota1, object hodnota2, string columnName, string readOnlyColumnName)
        {
            Podminka = podminka;
            Hodnota1 = hodnota1;
            Hodnota2 = hodnota2;
            ColumnName = columnName;
            ReadOnlyColumnName = readOnlyColumnName;
        }

        public ColumnsConditionsEnum Podminka { get; private set; }

        public object Hodnota1 { get; private set; }

        public object Hodnota2 { get; private set; }

        public string ColumnName { get; private set; }

        public string ReadOnlyColumnName { get; private set; }

        string IAvGridViewColumnCondition.ISloupec { get { return ColumnName; } }

        string IAvGridViewColumnCondition.IROSloupec { get { return ReadOnlyColumnName; } }

        /// <summary>
        /// Both comparison values travel as plain objects with no conversion, so their types must
        /// already suit the column they are compared with.
        /// </summary>
        object IAvGridViewColumnCondition.IHodnotaProAvGridView1 { get { return Hodnota1; } }

        object IAvGridViewColumnCondition.IHodnotaProAvGridView2 { get { return Hodnota2; } }

        /// <summary>
        /// Podminka ve tvaru, ktery vyhodnocuje AvGridView (anglicka i ceska jmena); SameAsString: sloupec je editovatelny
        /// jen pri shode s textem, jinak jen pro cteni.
        /// </summary>
        public AvGridViewColumnCondition AbstractColumnCondition
        {
            get
            {
                // Most grid comparisons have an English and a Czech enum member falling through to
                // the same case. Only jeMensi reaches LESS_THAN. Any member not listed here,
                // including one added to the enum later, yields NONE.
                switch (Podminka)
                {
                    case ColumnsConditionsEnum.AEqualsB:
                    case ColumnsConditionsEnum.rovna:
                        return AvGridViewColumnCondition.EQUAL_TO;
                    // Example: with Hodnota1 "A", a row whose value is "A" fails NOT_EQUAL_TO and
                    // stays editable, while a row with "B" matches and becomes read-only.
                    case ColumnsConditionsEnum.SameAsString:
                    case ColumnsConditionsEnum.NotNEquale:
                    case ColumnsConditionsEnum.Not:
                    case ColumnsConditionsEnum.neni:
                        return AvGridViewColumnCondition.NOT_EQUAL_TO;
                    case ColumnsConditionsEnum.AIsLargerThanB:
                    case ColumnsConditionsEnum.jeVetsiNez:
                        return AvGridViewColumnCondition.GREATER_THAN;
                    case ColumnsConditionsEnum.AIsLargerOrEquals:
                    case ColumnsConditionsEnum.jeVeNeboVetsiNez:
                        return AvGridViewColumnCondition.GREATER_THAN_EQUAL;
                    case ColumnsConditionsEnum.jeMensi:
                        return AvGridViewColumnCondition.LESS_THAN;
                    case ColumnsConditionsEnum.AIsLowerOrEquals:
                    case ColumnsConditionsEnum.jeMensiNeboRovna:
                        return AvGridViewColumnCondition.LESS_THAN_EQUAL;
                    case ColumnsConditionsEnum.AIsBeetweenConditional:
                    case ColumnsConditionsEnum.jeVIntervaluZa:
                        return AvGridViewColumnCondition.BETWEEN;
                    case ColumnsConditionsEnum.AIsBeetweenConditionalInvese:
                    case ColumnsConditionsEnum.jeMimoIntervalu:
                        return AvGridViewColumnCondition.NOT_BETWEEN;
                    case ColumnsConditionsEnum.AIsNull:
                    case ColumnsConditionsEnum.prazdna:
                        return AvGridViewColumnCondition.EmptyValue;
                    default:
                        return AvGridViewColumnCondition.NONE;
                }
            }
        }

        /// <summary>
        /// All instances share this one static id, so every read-only rule reports the same style
        /// regardless of its columns or values.
        /// </summary>
        Guid IAvGridViewColumnCondition.ISortStyleId { get { return styleReadOnly; } }

        /// <summary>
        /// Color.Empty: this rule supplies no colour of its own.
        /// </summary>
        Color IAvGridViewColumnCondition.IColor { get { return Color.Empty; } }
    }
}
