/*
 * Holds a form's data object and its bilance, and forwards the bilance calls with that data.
 * DataFormu can be replaced only while the application runs as a form; otherwise the setter
 * throws. The project and participant IDs are read and written through the current DataFormu, so
 * replacing it changes what they return.
 */
using System;
using System.Windows.Forms;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.WinControls;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.CYVETOFramework;
using CYVETO.EDS.Base;
using CYVETO.Prizpusobeni;
using System.ServiceModel;

namespace CYVETO.EDS.Akce
{
    public class cSynchroDataFormu
    {
        #region NESYNCHRONIZACE

        private frmIsprofinUPBase frmNaKteremLezim;

        public bilance bilance = new bilance();
        #endregion

        #region SYNCHRONIZOVANE

        private cDataFormu dataFormu = new cDataFormu();

        public cDataFormu DataFormu
        {
            get 
            {
                return dataFormu;
            }
            set 
            {
                if (CYVETOAplication.Instance.BezimJakoFormular())
                    dataFormu = value;
                else
                    throw new Exception("Pouze na formuláři je možné přiřadit DataFormu");
            }
        }


        public DBGuid eProjektID
        { 
            get { return this.DataFormu.eProjektID;}
            set { this.DataFormu.eProjektID = value;}
        }
        public DBGuid eProjektUcastnikID
        { get { return this.DataFormu.eProjektUcastnikID;}
            set { this.DataFormu.eProjektUcastnikID = value;}
        }


        public string Kapitola_id;
        public string DotacniTitul_id;
        public bool IsPravniForma_usc;
        public bool ZkontrolujBilanci;

        #endregion
        #region metody

        public void NactiBilance()
        {
            bilance.Nacti(this.DataFormu);
        }
        /// <summary>
        /// Returns false without loading when either panel is unassigned. Otherwise it reloads both
        /// panels and returns true only if together they hold at least one row.
        /// </summary>
        public bool IsVyplnenaBilance()
        {
            bool vyplnena = false;
            if (bilance.InvestPanel != null && bilance.NeinvestPanel != null)
            {
                bilance.Nacti(this.DataFormu);
                vyplnena = ((bilance.InvestPanel.VratPocetRadku() + bilance.NeinvestPanel.VratPocetRadku()) > 0);

            }
            return vyplnena;
        }
		public frmIsprofinUPBase FrmNaKteremLezim
		{
			set{frmNaKteremLezim = value;}
			get{return frmNaKteremLezim;}
		}
        public void NastavZmeneno(bool zmeneno)
        {   
            bilance.NastavZmeneno(zmeneno);
            return;
        }


        public void ResetNacteno()
        {

            bilance.ResetNacteno();
            
        }

        public void PrepocitejSouctovouBilanci() 
        {
            bilance.PrepocitejSouctovouBilanci(this.DataFormu);
        }
        #endregion
    }
    
}
