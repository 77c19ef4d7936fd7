/*
 * A date filter variant that passes its dates only through PridejAddParams, because ModAddParams
 * always reads true and VratVyrazWhere then returns null.
 */
using System;
using CYVETO.WinControls;
using CYVETO.WinControls.Filter;

namespace CYVETO.WinControls.CiselnikyWhere
{
    public class TextBoxDatumWhereAddPar : TextBoxDatumWhere
    {
        public TextBoxDatumWhereAddPar()
        {
            // Limits the allowed operators to > and between, with < given as the preset.
            NastavOperatory(
                new String[] { ">", "between" },
                "<", ""
            );
        }

        public override bool ZobrazitOperatorVycet
        {
            get
            {
                return true;
            }
            set
            {
                return;
            }
        }

        public override bool ModAddParams
        {
            get
            {
                return true;
            }
            set
            {
                base.ModAddParams = value;
            }
        }
    }
}
