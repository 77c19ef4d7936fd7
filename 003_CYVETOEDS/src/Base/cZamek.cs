using System;

using CYVETO.CYVETOFramework;
using CYVETO.EDS.Akce;

namespace CYVETO.EDS.Base
{
    /// <summary>
    /// Zjištění zámku projektu (akce). Projekt je zamčen, když je zařazen do návrhu rozpočtového opatření
    /// nebo když si jej zamkl uživatel. Vrací text, který se připojuje za nadpis formuláře:
    /// prázdný text = projekt je volný, jinak je projekt zamčen.
    /// </summary>
    public class cZamek
    {
        public const string TextZamcenoNavrhem = " (zamčeno v návrhu rozpočtového opatření)";
        public const string TextZamcenoUzivatelem = " (zamčeno uživatelem)";

        private cZamek()
        {
        }

        /// <summary>
        /// Zámek projektu návrhem i uživatelem.
        /// </summary>
        /// <param name="eProjekt_id">ID projektu (akce)</param>
        public static string JeZamceno(string eProjekt_id)
        {
            return zjistiZamek(eProjekt_id, false);
        }

        /// <summary>
        /// Zámek projektu jen návrhem rozpočtového opatření; zámek uživatelem se nebere v úvahu.
        /// </summary>
        /// <param name="eProjekt_id">ID projektu (akce)</param>
        public static string JeZamcenoNavrhem(string eProjekt_id)
        {
            return zjistiZamek(eProjekt_id, true);
        }

        /// <summary>
        /// Text zámku z údajů projektu: návrh, ve kterém je projekt, a uživatel, který jej zamkl.
        /// </summary>
        public static string TextZamku(DBGuid eRozpoctoveOpatreni_id, DBGuid cUzivatel_id_zamkl, bool jenNavrhem)
        {
            if (!eRozpoctoveOpatreni_id.IsNull)
                return TextZamcenoNavrhem;
            if (!jenNavrhem && !cUzivatel_id_zamkl.IsNull)
                return TextZamcenoUzivatelem;
            return "";
        }

        private static string zjistiZamek(string eProjekt_id, bool jenNavrhem)
        {
            // nový záznam nemá projekt, není co zamykat
            if (String.IsNullOrEmpty(eProjekt_id))
                return "";

            cProjekt projekt = (cProjekt)new cProjekt(Session.Current.ID).ClientLoad(eProjekt_id);
            if (projekt == null)
                return "";
            return TextZamku(projekt.ERozpoctoveOpatreni_id, projekt.CUzivatel_id_zamkl, jenNavrhem);
        }
    }
}
