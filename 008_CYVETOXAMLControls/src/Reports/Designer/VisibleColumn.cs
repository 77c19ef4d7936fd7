/*
 * A report column that is displayed: adds an aggregate function, sort direction and sort priority
 * to ColumnBase. Its properties follow the base pattern of change-only setters that notify
 * listeners and trigger validation. A sum aggregate is accepted only on Integer or Decimal data.
 */
using System;
using System.ComponentModel;
using CYVETO.CYVETOFramework.RDReports;
using CYVETO.XAMLControls.Reports.Controls;

namespace CYVETO.XAMLControls.Reports.Designer
{
    public class VisibleColumn : ColumnBase
    {
        #region Předdefinované vlastnosti

        [XAMLControls.Reports.Controls.ReadOnlyPropertyListBox()]
        [XAMLControls.Reports.Controls.CaptionPropertyListBox("Název datové položky")]
        public override string SqlName
        {
            get { return base.SqlName; }

            set 
            { 
                // The base setter ignores an unchanged value, but this check runs anyway. Example:
                // with Caption cleared to blank, assigning the same SqlName "Castka" raises no
                // event, yet Caption becomes "Castka" again here.
                base.SqlName = value;
                if (SqlName != null && String.IsNullOrWhiteSpace(Caption)) Caption = value;
            }
        }

        /// <summary>
        /// The attribute names ValidateAggregate below as the check for this property.
        /// </summary>
        [ValidateProperty("ValidateAggregate", "nemůže být součtovým sloupcem.")]
        [XAMLControls.Reports.Controls.CaptionPropertyListBox("Agregační funkce")]
        public AggregateEnum Aggregate
        {
            get { return aggregate; }

            set
            {
                if (aggregate != value)
                {
                    aggregate = value;
                    onPropertyChanged("Aggregate");
                }
            }
        }

        private AggregateEnum aggregate;

        public bool ValidateAggregate()
        {
            // False only for sum on a non-numeric type. Example: sum with Integer gives true,
            // while sum with any type other than Integer or Decimal gives false.
            return Aggregate != AggregateEnum.sum || DataType == DataTypeEnum.Integer || DataType == DataTypeEnum.Decimal;
        }

        [XAMLControls.Reports.Controls.CaptionPropertyListBox("Směr řazení")]
        public SortDirectionEnum SortDirection
        {
            get { return sortDirection; }

            set
            {
                if (sortDirection != value)
                {
                    sortDirection = value;
                    onPropertyChanged("SortDirection");
                }
            }
        }
        
        private SortDirectionEnum sortDirection;

        /// <summary>
        /// Negative priorities fail validation; new columns start at 0.
        /// </summary>
        [XAMLControls.Reports.Controls.CaptionPropertyListBox("Priorita řazení")]
        [ValidateProperty(ValidatePropertyAttribute.ValidateCondition.notNegative)]
        public int SortOrder
        {
            get { return sortOrder; }

            set
            {
                if (sortOrder != value)
                {
                    sortOrder = value;
                    onPropertyChanged("SortOrder");
                }
            }
        }

        private int sortOrder = 0;
        #endregion Předdefinované vlastnosti
    }
}
