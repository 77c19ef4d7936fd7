using System;
using System.Collections;
using CYVETO.Prizpusobeni;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.XAMLControls.Agendy;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Zaklad agendy se seznamem ve stromu (obdoba AgendaGridBase). Strom (treeProZobrazeniDat) se
    /// sestavi v konstruktoru: nacita ho procedura ProceduraProNacteni, uzly skladaji sloupce "id",
    /// IDParentIdentifier (rodic) a IDText (text uzlu); zmena vybraneho uzlu synchronizuje agendu.
    /// </summary>
    public class AgendaTreeBase : PraAgenda
    {
        /// <summary>
        /// Strom agendy, ve kterem se zobrazuji data nactena procedurou ProceduraProNacteni.
        /// </summary>
        protected ITreeViewSeVsemaVlastnostma treeProZobrazeniDat;

        public AgendaTreeBase(PraAgenda.NoInitializeEnum ee)
            : base(ee)
        {
        }

        public AgendaTreeBase(IDefiniceAgendy agenda)
            : base(agenda)
        {
            InitTreeProZobrazeniDat();
        }

        public AgendaTreeBase(PraAgenda nadAgenda, Hashtable addp, string IDAgendy, string idForXML, string nadpisNadAgendou)
            : base(nadAgenda, addp, IDAgendy, idForXML, nadpisNadAgendou)
        {
            InitTreeProZobrazeniDat();
        }

        /// <summary>
        /// Jmeno procedury (SQL objektu), ktera nacita data stromu; odvozena agenda ho vraci.
        /// </summary>
        public virtual string ProceduraProNacteni
        {
            get { return this.PrimaryTableName; }
        }

        /// <summary>
        /// Sloupec s identifikatorem nadrizeneho uzlu.
        /// </summary>
        public virtual string IDParentIdentifier
        {
            get { return "idParent"; }
        }

        /// <summary>
        /// Sloupec s textem uzlu.
        /// </summary>
        public virtual string IDText
        {
            get { return "text"; }
        }

        /// <summary>
        /// Typ editacniho formulare pro dany ucel (napr. detail agendy); null znamena, ze agenda
        /// editacni formular nema.
        /// </summary>
        public virtual Type GetTypeOfEditForm(GetTypeOfEditFormOrBusinessObjectParams parametry)
        {
            return null;
        }

        #region sestaveni stromu

        /// <summary>
        /// Strom pro agendu z tovarny stromu podle rozhrani aplikace.
        /// </summary>
        protected virtual ITreeViewProAgendu GetTreeProAgendu()
        {
            return CYVETOAplication.TreeViewProAgendu.GetTreeViewProAgendu(this);
        }

        /// <summary>
        /// Sestavi strom agendy: zdroj dat (ProceduraProNacteni), sloupce uzlu, nacteni dat a menu;
        /// strom synchronizuje agendu s vybranym uzlem.
        /// </summary>
        protected virtual void InitTreeProZobrazeniDat()
        {
            ITreeViewProAgendu tree = GetTreeProAgendu();
            this.treeProZobrazeniDat = (ITreeViewSeVsemaVlastnostma)tree;
            this.Seznam = tree;
            IDataGridProAgendu seznam = (IDataGridProAgendu)tree;
            seznam.UID = this.ID;
            seznam.IDIdentifier = "id";
            tree.IDParentIdentifier = this.IDParentIdentifier;
            tree.IDText = this.IDText;
            ((ISeznamProMenu)tree).ObjektProLoad = GetOProNacteniDatForDetail();
            BeforeDataRequery();
            seznam.Requery();
            this.AvMenu = GetMenu();
            seznam.SynchronizeEvent += Synchronize;
        }

        /// <summary>
        /// Vola se pred nactenim dat stromu; odvozena agenda v nem nastavi strom.
        /// </summary>
        protected virtual void BeforeDataRequery()
        {
        }

        /// <summary>
        /// Zdroj dat stromu: procedura ProceduraProNacteni s dodatecnymi parametry agendy.
        /// </summary>
        public override DataProSeznam GetOProNacteniDatForDetail()
        {
            DataProSeznam data = new DataProSeznam(ProceduraProNacteni, Session.Current.ID);
            if (this.Parms != null && this.Parms.AdditionalParms != null)
            {
                foreach (DictionaryEntry p in this.Parms.AdditionalParms)
                    data.PridejAdditionalParms(p.Key.ToString(), p.Value);
            }
            return data;
        }

        /// <summary>
        /// Menu agendy se standardnimi polozkami nad editacnim formularem agendy; menu si ho od agendy
        /// vyzada az pri akci (formular muze byt WPF, ktery pod WinForms neni).
        /// </summary>
        protected virtual CYVETOObecneMenu GetMenu()
        {
            CYVETOObecneMenu menu = new CYVETOObecneMenu(this);
            menu.AutomatickyVyplnPolozky();
            return menu;
        }

        #endregion
    }
}
