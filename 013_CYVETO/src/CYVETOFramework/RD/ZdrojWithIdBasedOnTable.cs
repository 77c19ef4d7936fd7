using System;
using CYVETO.CYVETOFramework.Interfaces.Reports;

namespace CYVETO.CYVETOFramework.RD
{
    /// <summary>
    /// Zdroj, jehoz navrh pripojuje tabulku BasedOnTableName (nazev oriznuty a malymi pismeny).
    /// </summary>
    [Serializable]
    public class ZdrojWithIdBasedOnTable
    {
        public string BasedOnTableName { get; set; }
        public IRDDatovyZdrojBussiness RDDatovyZdroj { get; set; }
    }
}
