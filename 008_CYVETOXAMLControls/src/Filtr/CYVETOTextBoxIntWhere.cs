/*
 * Filter text box for integer columns, built on CYVETOTextBoxWhere with CYVETOTextBoxInt editors
 * for the "from" (Od) and "to" (Do) parts. It offers integer-friendly operators, so Obsahuje is
 * left out, and drops Vycet on the web interface or when ZakazVycet is set. Values move between
 * callers and the Hodnota property of the typed editors. The Od editor is used without a null
 * check, while the Do editor is treated as optional, so every access to it goes through a null
 * test.
 */
using System;
using CYVETO.CYVETOFramework;
using CYVETO.XAMLControls.Basic;
using CYVETO.Prizpusobeni;

namespace CYVETO.XAMLControls.Filtr
{
    /// <summary>
    /// Textbox filtru pro Int
    /// </summary>
	public class CYVETOTextBoxIntWhere: CYVETOTextBoxWhere
	{
        public CYVETOTextBoxIntWhere()
            : base()
        {
            DoApostrofu = false;
        }

        /// <summary>
        /// typ kontrolky
        /// </summary>
        /// <returns></returns>
        protected override Type vratTypKontrolky()
        {
            return typeof(CYVETOTextBoxInt);
        }

        /// <summary>
        /// Builds the operator mask by OR-ing single-bit flags: 1+2+4+8+32+64+128+256 = 495.
        /// Removing Vycet (64) gives 431.
        /// </summary>
        protected override CYVETOWhereOperators.OperatorsEnum vratPovoleneOperatory()
        {
            CYVETOWhereOperators.OperatorsEnum povoleneOperatory = CYVETOWhereOperators.OperatorsEnum.JeRovno
                | CYVETOWhereOperators.OperatorsEnum.JeRuzne
                | CYVETOWhereOperators.OperatorsEnum.JeVetsi
                | CYVETOWhereOperators.OperatorsEnum.JeMensi
                | CYVETOWhereOperators.OperatorsEnum.OdDo
                | CYVETOWhereOperators.OperatorsEnum.Vycet
                | CYVETOWhereOperators.OperatorsEnum.JePrazdny
                | CYVETOWhereOperators.OperatorsEnum.NeniPrazdny;
            if (CYVETOAplication.Instance.CYVETORozhrani == CYVETOAplication.CYVETOTypRozhrani.CYVETOWeb)
            {
                povoleneOperatory &= ~CYVETOWhereOperators.OperatorsEnum.Vycet; //nebude fungovat bez dynamickeho sql
            }
            // This is checked separately from the web case. Clearing an already-cleared bit leaves
            // the mask unchanged, so both conditions may be true together.
            if (ZakazVycet)
                povoleneOperatory &= ~CYVETOWhereOperators.OperatorsEnum.Vycet;
            return povoleneOperatory;
        }

        /// <summary>
        /// vrací textbox Int
        /// </summary>
        protected CYVETOTextBoxInt txtIntOd
        {
            get
            {
                // Stays null until the base class has created the Od control, so callers receive
                // null rather than an exception before then.
                CYVETOTextBoxInt result = null;
                if (ctrlOd != null)
                {
                    // The cast throws if the base class ever creates Od as something other than
                    // CYVETOTextBoxInt.
                    result = (CYVETOTextBoxInt)ctrlOd;
                }
                return result;
            }
        }

        /// <summary>
        /// vrací textbox Int
        /// </summary>
        protected CYVETOTextBoxInt txtIntDo
        {
            get
            {
                // Same pattern as txtIntOd. VratHodnotuDo, NastavHodnotuDo and Smaz rely on this
                // returning null when no Do control exists.
                CYVETOTextBoxInt result = null;
                if (ctrlDo != null)
                {
                    result = (CYVETOTextBoxInt)ctrlDo;
                }
                return result;
            }
        }

        #region public methods

        /// <summary>
        /// Vrací hodnotu v editační části Od
        /// </summary>
        /// <returns>Hodnota</returns>
        public override object VratHodnotuOd()
        {
            return txtIntOd.Hodnota.Value;
        }

        public override object VratHodnotuDo()
        {
            object result = null;
            // When there is no Do control, the result stays null instead of reading Hodnota.
            if (txtIntDo != null)
            {
                result = txtIntDo.Hodnota.Value;
            }

            return result;
        }

        /// <summary>
        /// Nastaví hodnotu do Od
        /// </summary>
        /// <param name="o"></param>
        public override void NastavHodnotuOd(object o)
        {
            // A null input clears the box through the string assignment, with the explicit cast
            // choosing the string form of Hodnota.
            if (o == null)
            {
                txtIntOd.Hodnota = (string)null;
            }
            else
            {
                // int and DBInt are assigned as they are. Any other type is passed as its ToString
                // text, so a long 42 arrives as "42".
                if (o is int)
                {
                    txtIntOd.Hodnota = (int)o;
                }
                else
                {
                    if (o is DBInt)
                    {
                        txtIntOd.Hodnota = (DBInt)o;
                    }
                    else
                    {
                        txtIntOd.Hodnota = o.ToString();
                    }
                }
            }

        }

        /// <summary>
        /// Nastaví hodnotu do Do. Pokud do neexistuje, nedělá nic.
        /// </summary>
        /// <param name="o"></param>
        public override void NastavHodnotuDo(object o)
        {
            // Both branches check txtIntDo first, so with no Do control, neither null nor a value
            // has any effect.
            if (o == null)
            {
                if (txtIntDo != null)
                {
                    txtIntDo.Hodnota = (string)null;
                }
            }
            else if (txtIntDo != null)
            {
                if (o is int)
                {
                    txtIntDo.Hodnota = (int)o;
                }
                else
                {
                    if (o is DBInt)
                    {
                        txtIntDo.Hodnota = (DBInt)o;
                    }
                    else
                    {
                        txtIntDo.Hodnota = o.ToString();
                    }
                }
            }

        }

        /// <summary>
        /// Smaže hodnoty od a do
        /// </summary>
        public override void Smaz()
        {
            // Clears Od unconditionally and Do only if it exists, then restores the base class's
            // default operator. A reset therefore empties the values and also returns the operator
            // choice to its default.
            txtIntOd.Hodnota = (string)null;
            if (txtIntDo != null)
            {
                txtIntDo.Hodnota = (string)null;
            }
            NastavDefaultOperatorVComboBoxu();
        }

        #endregion  public methods
    }
}
