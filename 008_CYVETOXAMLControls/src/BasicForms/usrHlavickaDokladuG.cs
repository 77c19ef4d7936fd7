using System.Data;
using System.Windows.Forms;
using static CYVETO.Prizpusobeni.CYVETOAplication;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.XAMLControls.Interfaces;
using DevExpress.Xpf.Grid;
using CYVETO.XAMLControls.BasicForms;



namespace CYVETO.XAMLControls.BasicForms
{
    /// <summary>
    /// usrHlavickaDokladuG - metody pro pouziti pri generovani definic._
    /// </summary>
    public class usrHlavickaDokladuG<T> : CYVETOFormUlozAPridej<T>, IusrHlavickaDokladu, IDetailForm where T : SmallBaseObject
    {
        private IfrmDoklad dokladForm = null;

        public usrHlavickaDokladuG()
        {
        }

        public usrHlavickaDokladuG(PraAgenda agenda)
            : base(agenda)
        {
        }

        /// <summary>
        /// Metoda do CYVETOFormUlozAPridej se da private, panel jej bude volat pres interfaci
        /// </summary>
        public void BeforeNactiPublic(string uid, DataRow dr, DataDoFormuPoAkciEnum poAkci)
        {
            BeforeNacti(uid, dr, poAkci);
        }

        public void NactiBussinesObjektPublic(string uid, DataRow dr, DataDoFormuPoAkciEnum poAkci)
        {
            nactiBussinesObjekt(uid, dr, poAkci);
        }

        public void AfterDataZFormuPublic()
        {
            AfterDataZFormu();
        }

        /// <summary>
        /// Provizoriní objekt - GetSmallBase se zatím musí používat pro pøevod na SmallBaseObject,
        /// ale mù¾e se pøedìlat, objekt by se mìl pøená¹et u¾ rovnou jako SBO a pravidla SBO musí
        /// být v jednom místì
        /// </summary>
        public SmallBaseObject GetSmallBase()
        {
            return BusObject;
        }

        public void CreateNewBusObjectPublic(DataDoFormuPoAkciEnum poAkci)
        {
            createNewBusObject(poAkci);
        }

        public void BeforeDataDoFormuPublic(DataDoFormuPoAkciEnum poAkci)
        {
            BeforeDataDoFormu(poAkci);
        }

        public void DataDoFormuPublic()
        {
            DataDoFormu();
        }

        public void AfterDataDoFormuPublic(DataDoFormuPoAkciEnum poAkci)
        {
            AfterDataDoFormu(poAkci);
        }

        public void DataZFormuPublic()
        {
            DataZFormu();
        }

        /// <summary>
        /// Reference na form, kde se edituje/vytvari master a je na nem podrizena agenda DetailRadku
        /// (odkaz na <see cref="XAMLControls.frmDoklad"/>) 
        /// </summary>
        public IfrmDoklad DokladForm
        {
            get
            {
                return this.dokladForm;
            }
            set
            {
                this.dokladForm = value;
            }
        }
    }
}
