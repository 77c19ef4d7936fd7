/*
 * User lookup picker that shows login as its code and the full name as detail, listing login,
 * personal number, surname and first name in its popup.
 */
using System;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.Prizpusobeni;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky
{
    /// <summary>
    /// Ciselnik uzivatel
    /// </summary>
    [MDAName("CYVETOSpolCiselniky:CiselnikUzivatelWpf")]
    public class CiselnikUzivatelWpf : CYVETOCiselnik
    {

       /// <summary>
       /// Only passes operator settings to the base class; it sets none of the fields, columns or
       /// source the parameterless constructor sets.
       /// </summary>
       public CiselnikUzivatelWpf(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
          : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
       {



       }


     /// <summary>
     /// ruzne informace o ciselniku uzivatel
     /// </summary>
     public CiselnikUzivatelWpf()
     {
         try
         {
             Width = 296;
             DisplayWidth = 96;

             KeyField = "id";
             DisplayField = "login";
             DetailField = "celeJmeno";

             IDProCache = "cUzivatel";
             Init("cCiselnikUzivatel");

             AddPopupColumn("login", "Login", 30);
             AddPopupColumn("osobniCislo", "Osobní číslo", 30);
             AddPopupColumn("prijmeni", "Příjmení", 150);
             AddPopupColumn("jmeno", "Jméno", 150);

             SqlTablePrefix = "a";
         }
         catch (Exception e)
         {
             // The error is shown and not rethrown, so the picker may stay partly configured.
             CYVETOAplication.MessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + e.Message, "Error", CYVETO.Prizpusobeni.CYVETOMessageBoxButtons.OK, CYVETO.Prizpusobeni.CYVETOMessageBoxIcon.Error);
         }
     }


    
    
    }
}
