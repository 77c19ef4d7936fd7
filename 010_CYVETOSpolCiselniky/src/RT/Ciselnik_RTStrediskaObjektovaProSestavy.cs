/*
 * Sets up an AvCiselnik lookup over cRTStrediskaObjektovaAgenda, keyed by id, displaying kod with
 * nazev as detail and caching as cRTStrediskaObjektova. The form class extends InitializeFromMDA.
 * After the base setup it sets Aktual to true, fills an AddTreeViewButtonParams object that
 * describes a tree, and passes it to AddTreeViewButton.
 */
using System;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.SpolCiselniky.RT
{
    public class CiselnikRTStrediskaObjektovaProSestavyGen : AvCiselnik, AvICiselnik
    {
        public CiselnikRTStrediskaObjektovaProSestavyGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) :
            base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
             {}

        public CiselnikRTStrediskaObjektovaProSestavyGen() : base()
        {
        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayField = "kod";
            this.AddPopupColumn("kod", "Kód", 80);
            this.DetailField = "nazev";
            this.AddPopupColumn("nazev", "Název", 80);
            this.IDProCache = "cRTStrediskaObjektova";
            this.Init("cRTStrediskaObjektovaAgenda");
        }
    }

    /// <summary>
    /// Implementace třídy CiselnikRTStrediskaObjektovaProSestavy použité na formulářích
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikRTStrediskaObjektovaProSestavy")]
    public class CiselnikRTStrediskaObjektovaProSestavy : CiselnikRTStrediskaObjektovaProSestavyGen
    {
        protected override void InitializeFromMDA()
        {
            // Init has already run in this base call before Aktual and the tree button are set.
            base.InitializeFromMDA();

            // Vybíráme jen aktuální střediska objektová - toto chování nelze vynutit zvenku
            this.Aktual = true;

            // Strom míst
            AvCiselnik.AddTreeViewButtonParams treeViewParams = new AvCiselnik.AddTreeViewButtonParams();
            treeViewParams.NadpisNadForm = "Střediska objektová";
            treeViewParams.Column_id = "id";
            // id identifies each node, cRTStrediskaObjektova_id its parent, and treeViewText its
            // text.
            treeViewParams.Column_parent_id = "cRTStrediskaObjektova_id";
            treeViewParams.Column_text = "treeViewText";
            treeViewParams.Column_imageIndexField = "uroven";
            // The normal and selected image indexes both come from the uroven column.
            treeViewParams.Column_selectedImageIndexField = "uroven";
            // Three icon paths, taken from the ucetni_sklad and spisova_sluzba image folders.
            treeViewParams.Pictures = new String[] { @"\Images\ucetni_sklad\umisteni.ico", 
                                                     @"\Images\spisova_sluzba\SS_umisteni.ico", 
                                                     @"\Images\spisova_sluzba\SS_umisteni_n.ico" };
            // The button is added only after every field of treeViewParams has been filled.
            this.AddTreeViewButton(treeViewParams);

        }

        public CiselnikRTStrediskaObjektovaProSestavy()
        {
        }
    }
}
