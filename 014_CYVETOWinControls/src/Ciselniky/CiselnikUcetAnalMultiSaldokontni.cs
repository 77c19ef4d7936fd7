/*
 * Multi-select account lookup whose constructor, after the base constructor has run, replaces
 * AdditionalParms with a new table holding only "saldokontni" = "A".
 */
using System.Collections;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Класс с параметрами для использования в качестве справочника множественного выбора.
    /// </summary>
    public class CiselnikUcetAnalMultiSaldokontni : CiselnikUcetAnalMulti
    {
        public CiselnikUcetAnalMultiSaldokontni()
            : base()
        {
            Hashtable parms = new Hashtable();
            parms.Add("saldokontni", "A");

            // Assigning a new table discards any entries the base constructor chain left in
            // AdditionalParms.
            this.AdditionalParms = parms;
        }

        public override bool Multiselect
        {
            get { return true; }
        }

        public override bool UseTempTable
        {
            get { return true; }
        }
    }
}
