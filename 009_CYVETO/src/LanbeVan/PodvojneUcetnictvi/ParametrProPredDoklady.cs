using System;
using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.PodvojneUcetnictvi
{
    /// <summary>
    /// Parametry pro sestaveni predkontace z prvotniho dokladu: doklad (id, SQL objekt, kod), castka k prevodu,
    /// mena a kurz, popisek, zakazka, zamestnanec, pobocka, stredisko, datum ucetniho pripadu, obdobi a sazba DPH.
    /// </summary>
    [Serializable]
    public class ParametrProPredDoklady
    {
        public ParametrProPredDoklady(string idPrvotnihoDokladu, string sqlObjektu, string kodDokladu, decimal castkaKPrevodu, bool platebni)
        {
            this.IdPrvotnihoDokladu = idPrvotnihoDokladu;
            this.SqlObjektu = sqlObjektu;
            this.KodDokladu = kodDokladu;
            this.CastkaKPrevodu = castkaKPrevodu;
            this.Platebni = platebni;
        }

        public string IdPrvotnihoDokladu { get; private set; }
        public string SqlObjektu { get; private set; }
        public string KodDokladu { get; private set; }
        public decimal CastkaKPrevodu { get; private set; }

        /// <summary>
        /// Platebni (true) nebo zuctovaci predkontace.
        /// </summary>
        public bool Platebni { get; private set; }

        public decimal CastaCM { get; set; }
        public decimal Kurz { get; set; }
        public Guid CMena_id { get; set; }
        public DBDateTime DatumKurzu { get; set; }
        public string Poznamka { get; set; }
        public bool IsAgendaReadOnly { get; set; }
        public string PopisekDokladu { get; set; }
        public string CPobocka_id { get; set; }
        public string CZamestnanec_id { get; set; }
        public string CZakazka_id { get; set; }
        public string CStrediskoD_id { get; set; }
        public DBDateTime DatumUcPripadu { get; set; }

        /// <summary>
        /// Obdobi RRMM podle data ucetniho pripadu.
        /// </summary>
        public string ObdobiNastrel { get; set; }

        /// <summary>
        /// Otevrene obdobi modulu a jeho popis pro uzivatele.
        /// </summary>
        public string Obdobi { get; set; }
        public string ObdobiInfo { get; set; }

        public string CPlatba_id { get; set; }
        public string SazbaDph { get; set; }
    }
}
