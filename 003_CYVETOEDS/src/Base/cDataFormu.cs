/*
 * Keeps the data of one project form and moves it between the form and one of three stores: a data
 * file, the database through proxies, or a web service. OtevriSouborProjektu opens a file by
 * looping over vyberSoubor and jeSouborVPoradku until a file is accepted or the dialog is
 * cancelled. The check reads the file's extended properties, brings older column layouts up to
 * date, and only then stores the two datasets in dsCiselniky and dsProjektu. UlozData saves to the
 * store chosen by KamUkladamData; for a file it first rebuilds dsProjektu in NaplnitDSProjektu and
 * then writes both datasets. Nacti, VratTabulku and VratTabulkyBilance read from those same
 * datasets in file and web mode, so in those modes dsProjektu must be filled before they are
 * called.
 */
using System;
using System.Data;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.EDS.Akce;
using CYVETO.EDS.Base.EDSWebForm;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.Prizpusobeni;
using CYVETO.Sys;
using System.IO.Compression;
using System.Threading.Tasks;


namespace CYVETO.EDS.Base
{
    /// <summary>
    /// One instance carries the state of the open form across calls. A failed open leaves
    /// dsCiselniky and dsProjektu as they were, because jeSouborVPoradku replaces them only after
    /// every check has passed.
    /// </summary>
    public class cDataFormu
    {
        /// <summary>
        /// Set from the file's Obsah property when a file is opened. UlozData passes it to
        /// NaplnitDSProjektu and supNaWeb as the kind of content being saved.
        /// </summary>
        public KlicovaSlovaEDS JeToProjektNeboCerpani;
        /// <summary>
        /// Passed unchanged as a flag to the database save in UlozData.
        /// </summary>
        public bool ImportovanoZeSouboru = false;
        /// <summary>
        /// Potřebuji, když je formulář hostován, aby věděl v jakém roce má otevřít svůj soubor.
        /// </summary>
        public int KapitolaRok
        {
            get { return kapitolaRok; }
            set { kapitolaRok = value; }
        }
        /// <summary>
        /// Set to caMain.Rok at the end of every successful file open in jeSouborVPoradku.
        /// </summary>
        private int kapitolaRok = 0;
        /// <summary>
        /// Starting value only. Each createWebClient call runs nactiConfig, which overwrites it
        /// with the trimmed webServiceAddress attribute. If reading the config throws, the field
        /// keeps its previous value and no client is created.
        /// </summary>
        string WEB_SERVICE_ADDRESS = "http://localhost:9999/FormularEDSSMVS/WebEndpoint";
        /// <summary>
        /// Loaded from the project file's "Options" table when a file is opened. NaplnitDSProjektu
        /// writes it back as a table through VratDT.
        /// </summary>
        public cOptions options = new cOptions();
        /// <summary>
        /// Holds the first dataset of an opened file. UlozitDataDoSouboru writes it back at index
        /// 0, in the same order it was read.
        /// </summary>
        private DataSet dsCiselniky;
        /// <summary>
        /// Holds the second dataset of an opened file, with _eProjekt, _eProjektUcastnik and the
        /// bilance tables. NaplnitDSProjektu replaces it entirely on every file save.
        /// </summary>
        private DataSet dsProjektu;
        private DBDateTime datumExpirace;
        private string souborMatriceDT;
        private string souborPracovni;
        /// <summary>
        /// Stays Neurceno until the property is first read; the getter then fixes it for good.
        /// </summary>
        private KamSDatyEnum kamUkladamData = KamSDatyEnum.Neurceno;
        /// <summary>
        /// Path for the next save. vyberSouborProUlozeni uses it once instead of showing a dialog
        /// and then clears it.
        /// </summary>
        private string soubor2Argument = null;
        private bool ulozaKopiruj = false;
        private string povinnostBilance;
        private string povinnostHarmonogram;
        private string povinnostParametry;
        private string povinnostIndikatory;
        private bool opravIdeckaPoChybeKoporovani = false;
        /// <summary>
        /// Null until assigned. VratTabulku and VratTabulkyBilance then use the empty Guid's text
        /// as the project filter, and Nacti skips loading from the database.
        /// </summary>
        private DBGuid projektID = (DBGuid)(string)null;
        private DBGuid projektUcastnikID = (DBGuid)(string)null;
        /// <summary>
        /// The project object that supNaWeb last sent. In Webservice mode, Nacti&lt;cProjekt&gt;
        /// returns this object instead of a new one.
        /// </summary>
        private cProjekt projektSchovanyZWebu;

        public bool JeToCerpani
        {
            get
            {
                return (JeToProjektNeboCerpani == KlicovaSlovaEDS.ProjektCerpani);
            }
        }
        public KamSDatyEnum KamUkladamData
        {
            get
            {
                // The first read decides the store: Soubor when AvTrace.BezimBezDatabaze is set,
                // Databaze otherwise. Later reads return the stored value, so a change to that
                // flag has no effect unless the setter assigns Neurceno again.
                if (kamUkladamData == KamSDatyEnum.Neurceno)
                    if (AvTrace.BezimBezDatabaze)
                        kamUkladamData = KamSDatyEnum.Soubor;
                    else
                        kamUkladamData = KamSDatyEnum.Databaze;
                return kamUkladamData;
            }
            set
            {
                kamUkladamData = value;
            }
        }
        public DataSet DsCiselniky
        {
            get { return dsCiselniky; }
            set { dsCiselniky = value; }
        }
        public DataSet DsProjektu
        {
            get { return dsProjektu; }
            set { dsProjektu = value; }
        }
        public DBDateTime DatumExpirace
        {
            get { return datumExpirace; }
            set { datumExpirace = value; }
        }
        public string SouborMatriceDT
        {
            get { return souborMatriceDT; }
            set { souborMatriceDT = value; }
        }
        public string SouborPracovni
        {
            get { return souborPracovni; }
            set { souborPracovni = value; }
        }
        public string PovinnostBilance
        {
            get { return povinnostBilance; }
            set { povinnostBilance = value; }
        }
        public string PovinnostHarmonogram
        {
            get { return povinnostHarmonogram; }
            set { povinnostHarmonogram = value; }
        }
        public string PovinnostParametry
        {
            get { return povinnostParametry; }
            set { povinnostParametry = value; }
        }
        public string PovinnostIndikatory
        {
            get { return povinnostIndikatory; }
            set { povinnostIndikatory = value; }
        }
        public string Soubor2Argument
        {
            get
            {
                return soubor2Argument;
            }
            set
            {
                soubor2Argument = value;
            }
        }
        public bool UlozaKopiruj
        {
            get
            {
                return ulozaKopiruj;
            }
            set
            {
                ulozaKopiruj = value;
            }
        }
        public bool OpravIdeckaPoChybeKoporovani
        {
            get { return opravIdeckaPoChybeKoporovani; }
            set { opravIdeckaPoChybeKoporovani = value; }
        }

        public string VerzeDatovehoSouboru
        {
            get
            {
                return caMain.VerzeDatovehoSouboru;
            }
        }
        /// <summary>
        /// Returns true without showing a dialog when soubor already names an existing file.
        /// Otherwise it shows an open dialog and writes the chosen path into soubor. On cancel it
        /// returns false and leaves soubor unchanged.
        /// </summary>
        private bool vyberSoubor(ref string soubor)
        {
            bool r = false;
            if (string.IsNullOrEmpty(soubor) || !File.Exists(soubor))
            {

                OpenFileDialog ofd = new OpenFileDialog();
                ofd.RestoreDirectory = true;
                ofd.CheckFileExists = true;
                // The three EDS application identifiers get the EDS title and filters; every other
                // identifier gets the SMVS ones.
                if (CYVETOAplication.Instance.ApplicationIdentifier == CYVETOAplication.ApplicationIdentifierEnum.EDS
                    || CYVETOAplication.Instance.ApplicationIdentifier == CYVETOAplication.ApplicationIdentifierEnum.FormularEDS
                    || CYVETOAplication.Instance.ApplicationIdentifier == CYVETOAplication.ApplicationIdentifierEnum.EDSForm)
                {
                    ofd.Title = "Výběr souboru EDS";
                    ofd.DefaultExt = ".EDS";
                    ofd.Filter = "Projekty EDS (*.EDS)|*.EDS|Dotační tituly (*.DotacniTitul.EDS)|*.DotacniTitul.EDS";
                }
                else
                {
                    ofd.Title = "Výběr souboru SMVS";
                    ofd.DefaultExt = ".SMVS";
                    ofd.Filter = "Projekty SMVS (*.SMVS)|*.SMVS|Výdajové tituly (*.VydajovyTitul.SMVS)|*.VydajovyTitul.SMVS";
                }
 
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    soubor = ofd.FileName;
                    r = true;
                }
            }
            else
                r = true;
            return r;
        }
     
        /// <summary>
        /// Returns true with the target path in soubor, or false when the dialog is cancelled. A
        /// path set in Soubor2Argument wins and is used without a dialog or extension handling.
        /// Clearing it afterwards makes the next save show the dialog again.
        /// </summary>
        public bool vyberSouborProUlozeni(ref string soubor)
        {
            bool r = false;

            if (string.IsNullOrEmpty(Soubor2Argument))
            {
                SaveFileDialog sfd = new SaveFileDialog();
                if (CYVETOAplication.Instance.ApplicationIdentifier == CYVETOAplication.ApplicationIdentifierEnum.FormularEDS
                    || CYVETOAplication.Instance.ApplicationIdentifier == CYVETOAplication.ApplicationIdentifierEnum.EDS
                    || CYVETOAplication.Instance.ApplicationIdentifier == CYVETOAplication.ApplicationIdentifierEnum.EDSForm)
                {
                    sfd.Title = "Uložení projektu EDS";
                    sfd.Filter = "Projekty EDS (*.EDS)|*.EDS";
                }
                else
                {
                    sfd.Title = "Uložení projektu SMVS";
                    sfd.Filter = "Projekty SMVS (*.SMVS)|*.SMVS";
                }
                sfd.FilterIndex = 0;
                sfd.ValidateNames = true;
                sfd.AddExtension = true;
                sfd.RestoreDirectory = true;
                sfd.OverwritePrompt = true;

                // On cancel, soubor keeps whatever value it had.
                if (sfd.ShowDialog() != DialogResult.OK) r = false;
                else
                {
                    soubor = sfd.FileName;
                    // Adds the extension when the user typed none: ".EDS" for the EDS form applications,
                    // ".SMVS" otherwise.
                    if (Path.GetExtension(soubor) == null || Path.GetExtension(soubor).Length == 0)
                    {
                        if (CYVETOAplication.Instance.ApplicationIdentifier == CYVETOAplication.ApplicationIdentifierEnum.FormularEDS
                            || CYVETOAplication.Instance.ApplicationIdentifier == CYVETOAplication.ApplicationIdentifierEnum.EDSForm)
                            soubor = soubor + ".EDS";
                        else
                            soubor = soubor + ".SMVS";
                    }
                    r = true;
                }
            }
            else
            {
                soubor = Soubor2Argument;
                Soubor2Argument = null;
                r = true;
            }
            return r;
        }

        /// <summary>
        /// Otevře soubor projektu
        /// </summary>
        /// <returns></returns>
        public bool OtevriSouborProjektu()
        {
            // Loops until a file is accepted or the user cancels, and returns true only when
            // jeSouborVPoradku returned 0. A result of -1 clears both the path and its backup. The
            // next pass then finds an empty path and shows the dialog, rather than retrying the
            // same rejected file.
            bool probihaNacitani = true;
            bool lzeNacistMatici = true;
            // Keeps the path that was set before the call. The first pass tries that file
            // directly, because vyberSoubor skips the dialog when the file exists.
            string zalohaPracsoru = souborPracovni;

            while (probihaNacitani)
            {
                // Reset on every attempt, because jeSouborVPoradku sets it only for a template
                // (DotacniTitul) file. A value from an earlier rejected attempt must not survive.
                SouborMatriceDT = null;
                souborPracovni = zalohaPracsoru;
                if (vyberSoubor(ref souborPracovni))
                {
                    if (!string.IsNullOrEmpty(souborPracovni))
                    {
                        int otevreno = jeSouborVPoradku();
                        if (otevreno == 0)
                        {
                            probihaNacitani = false;
                            lzeNacistMatici = true;
                        }
                        if (otevreno == 1)
                        {
                            probihaNacitani = false;
                            lzeNacistMatici = false;
                            souborPracovni = null;
                        }
                        if (otevreno == -1)
                        {
                            souborPracovni = null;
                            // Example: a preset path whose file has the wrong year returns -1.
                            // Both variables become null, and the next pass opens the dialog.
                            zalohaPracsoru = null;
                        }
                    }

                }
                else
                {
                    // The dialog was cancelled, so the loop ends and the caller gets false.
                    probihaNacitani = false;
                    lzeNacistMatici = false;
                }
            }
            return lzeNacistMatici;
        }
        /// <summary>
        /// Checks the file named by souborPracovni and loads it. Returns 0 when the file is
        /// accepted and -1 otherwise, and every rejection shows a message box. Only after
        /// acceptance are old layouts patched and the datasets, IDs and year stored on the
        /// instance.
        /// </summary>
        private int jeSouborVPoradku()
        {
            string jmenoEDS;
            bool isMatice = false;
            bool isPracovni = false;
            bool isProjektExport = false;
            int r = -1;
            DataSet[] ds = null;
            string soubor = souborPracovni;
            string verze = string.Empty;

            if (CYVETOAplication.Instance.ApplicationIdentifier == CYVETOAplication.ApplicationIdentifierEnum.EDS
                 || CYVETOAplication.Instance.ApplicationIdentifier == CYVETOAplication.ApplicationIdentifierEnum.FormularEDS
                    || CYVETOAplication.Instance.ApplicationIdentifier == CYVETOAplication.ApplicationIdentifierEnum.EDSForm)
            {
                jmenoEDS = "EDS";
            }
            else
            {
                jmenoEDS = "SMVS";
            }
            // A relative path is resolved against the process's current directory, so the messages
            // show the full path.
            if (!Path.IsPathRooted(soubor))
                soubor = Path.GetFullPath(soubor);
            try
            {
                // The code uses index 0 of the returned array as codelists and index 1 as the
                // project data.
                ds = cFileDataEDS.NacistDDS(soubor, 2);



                // The year must match only outside the hosted form. The hosted form takes the
                // file's year instead, further down.
                if (!CYVETOAplication.Instance.BezimJakoFormular())
                    if (caMain.Rok != Convert.ToInt32(ds[1].Tables["_eProjekt"].Rows[0]["rok"]))
                    {
                        AvMessageBox.Show("Soubor " + soubor + " nelze nahrát, je vytvořen pro rok " + Convert.ToInt32(ds[1].Tables["_eProjekt"].Rows[0]["rok"]) + ". Zažádejte si prosím o aktuální.", "Chyba",
                                                           MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return r;
                    }
                // A file without a Verze property is rejected as not valid for this application.
                if (ds[1].ExtendedProperties.ContainsKey(KlicovaSlovaEDS.Verze.ToString()))
                {

                    // The projektEDS property may be missing. When present, it must equal the
                    // first letter of jmenoEDS ("E" or "S"), which is the value NaplnitDSProjektu
                    // writes. Example: a file saved by the SMVS application carries "S" and is
                    // rejected in EDS.
                    if (!ds[1].ExtendedProperties.ContainsKey(KlicovaSlovaEDS.projektEDS.ToString()) ||
                          (ds[1].ExtendedProperties.ContainsKey(KlicovaSlovaEDS.projektEDS.ToString()) &&
                          String.Compare(ds[1].ExtendedProperties[KlicovaSlovaEDS.projektEDS.ToString()].ToString(), jmenoEDS.Substring(0, 1)) == 0))
                    {
                        if (!ds[1].ExtendedProperties.ContainsKey(KlicovaSlovaEDS.Obsah.ToString()))
                        {
                            AvMessageBox.Show("Soubor " + soubor + " není platný pro " + jmenoEDS, "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return r;
                        }
                        // Only ProjektCerpani marks a drawing (čerpání) file. Every other Obsah
                        // value, including DotacniTitul and ProjektExport, is treated as Projekt
                        // here.
                        if (String.Compare(ds[1].ExtendedProperties[KlicovaSlovaEDS.Obsah.ToString()].ToString(), KlicovaSlovaEDS.ProjektCerpani.ToString()) == 0)
                            JeToProjektNeboCerpani = KlicovaSlovaEDS.ProjektCerpani;
                        else
                            JeToProjektNeboCerpani = KlicovaSlovaEDS.Projekt;
                        // Outside the hosted form, drawing files are opened only through
                        // OtevriSouborCerpani.
                        if (!CYVETOAplication.Instance.BezimJakoFormular() && JeToProjektNeboCerpani == KlicovaSlovaEDS.ProjektCerpani)
                        {
                            AvMessageBox.Show("Soubor " + soubor + " obsahuje data čerpání.\n\rPro jeho otevření je třeba použít funkci 'Otevři soubor čerpání'", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return r;
                        }
                        // A file whose Obsah matches none of these three flags and is not a
                        // drawing file fails the test further down. It leaves r at -1 without any
                        // message.
                        isMatice = String.Compare(ds[1].ExtendedProperties[KlicovaSlovaEDS.Obsah.ToString()].ToString(), KlicovaSlovaEDS.DotacniTitul.ToString()) == 0;
                        isPracovni = String.Compare(ds[1].ExtendedProperties[KlicovaSlovaEDS.Obsah.ToString()].ToString(), KlicovaSlovaEDS.Projekt.ToString()) == 0;
                        isProjektExport = String.Compare(ds[1].ExtendedProperties[KlicovaSlovaEDS.Obsah.ToString()].ToString(), KlicovaSlovaEDS.ProjektExport.ToString()) == 0;
                        verze = ds[1].ExtendedProperties[KlicovaSlovaEDS.Verze.ToString()].ToString();
                        caMain.VerzeOtevrenehoSouboru = verze;
                        // The property is read without a ContainsKey check. If it is missing,
                        // ToString on null throws, and the catch below reports the file.
                        caMain.DatumExportuOtevrenehoSouboru = ds[1].ExtendedProperties[KlicovaSlovaEDS.DatumExportu.ToString()].ToString();
                        //aktualizace ze starších verzí
                        if ((verze.CompareTo(VerzeDatovehoSouboru) != 0 && verze.CompareTo("1.0.1.6") != 0 && verze.CompareTo("1.0.1.7") != 0 && verze.CompareTo("1.0.1.8") != 0
                            || JeToCerpani) && verze.CompareTo(VerzeDatovehoSouboru) != 0 && verze.CompareTo("1.1.1.8") != 0)
                        {
                            AvMessageBox.Show("Soubor " + soubor + " nelze otevřít.\n\rVerze souboru: " + verze + "\n\rPožadovaná verze: " + VerzeDatovehoSouboru,
                            "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        }
                        else
                        {

                            if (isPracovni || isProjektExport || isMatice || JeToCerpani)
                            {
                                // A file is accepted only if it has DatumExpirace. The same branch
                                // reads the four Povinnost values and the default currency and
                                // country IDs. A bad Guid text throws a FormatException, which is
                                // caught below.
                                if (ds[1].ExtendedProperties.ContainsKey(KlicovaSlovaEDS.DatumExpirace.ToString()))
                                {
                                    PovinnostBilance = ds[1].ExtendedProperties[KlicovaSlovaEDS.PovinnostBilance.ToString()].ToString();
                                    PovinnostHarmonogram = ds[1].ExtendedProperties[KlicovaSlovaEDS.PovinnostHarmonogram.ToString()].ToString();
                                    PovinnostParametry = ds[1].ExtendedProperties[KlicovaSlovaEDS.PovinnostParametry.ToString()].ToString();
                                    PovinnostIndikatory = ds[1].ExtendedProperties[KlicovaSlovaEDS.PovinnostIndikatory.ToString()].ToString();
                                    cIsprofinMain.NastavDefaultMena(new Guid(ds[1].ExtendedProperties[KlicovaSlovaEDS.DefaultMena_ID.ToString()].ToString()));
                                    cIsprofinMain.NastavDefaultStat(new Guid(ds[1].ExtendedProperties[KlicovaSlovaEDS.DefaultStat_ID.ToString()].ToString()));
                                    DatumExpirace = (DBDateTime)Convert.ToDateTime(ds[1].ExtendedProperties[KlicovaSlovaEDS.DatumExpirace.ToString()].ToString());
                                    if (DateTime.Compare(DatumExpirace.ToDateTime(), DateTime.Now) < 0 && isMatice)
                                        AvMessageBox.Show("Soubor " + soubor + " nelze otevřít.\n\rPlatnost souboru je do " + DatumExpirace.ToString(), "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    // A template file is opened as the source of a new project.
                                    // The working path is cleared so the next UlozitDataDoSouboru
                                    // asks for a new file name, and the template's path is kept in
                                    // souborMatriceDT.
                                    if (isMatice)
                                    {
                                        SouborPracovni = null;
                                        souborMatriceDT = soubor;
                                    }
                                    r = 0;
                                }
                                else
                                    AvMessageBox.Show("Soubor " + soubor + " není platný pro " + jmenoEDS, "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                    }
                    else
                        AvMessageBox.Show("Soubor " + soubor + " není platný pro " + jmenoEDS, "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                    AvMessageBox.Show("Soubor " + soubor + " není platný pro " + jmenoEDS, "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception err)
            {
                // Any exception while reading or checking ends here, for example a missing table,
                // row or property. r stays -1, so nothing is stored.
                AvMessageBox.Show("Soubor " + soubor + " nelze otevřít nebo není platný pro " + jmenoEDS + ".\n\r" + err.Message, "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
            // Brings an accepted file of an older layout up to the current column set. Missing
            // columns are added, and old names are renamed only when they are present, so a file
            // that is already current is left unchanged. Example: kodyka_id in _eProjekt becomes
            // eKodyKapitola_id.
            if (ds != null && r == 0)
            {
                if (!ds[1].Tables["BilanceI"].Columns.Contains("editZdroj"))
                    ds[1].Tables["BilanceI"].Columns.Add("editZdroj", typeof(string));
                if (!ds[1].Tables["BilanceN"].Columns.Contains("editZdroj"))
                    ds[1].Tables["BilanceN"].Columns.Add("editZdroj", typeof(string));
                if (ds[1].Tables["_eProjekt"].Columns.Contains("kodyka_id"))
                    ds[1].Tables["_eProjekt"].Columns["kodyka_id"].ColumnName = "eKodyKapitola_id";
                if (ds[1].Tables["_eProjekt"].Columns.Contains("eKodyCinnosti_id"))
                    ds[1].Tables["_eProjekt"].Columns["eKodyCinnosti_id"].ColumnName = "eKodyCinnost_id";
                if (ds[1].Tables["_eProjekt"].Columns.Contains("eKodyFunkceStatu1u_id"))
                    ds[1].Tables["_eProjekt"].Columns["eKodyFunkceStatu1u_id"].ColumnName = "eKodyFunkceStatu_id_1u";
                if (ds[1].Tables["_eProjekt"].Columns.Contains("trankap_id"))
                    ds[1].Tables["_eProjekt"].Columns["trankap_id"].ColumnName = "eKodyKapitola_id_trankap";
                if (ds[1].Tables["_eProjekt"].Columns.Contains("tranStredisko_id"))
                    ds[1].Tables["_eProjekt"].Columns["tranStredisko_id"].ColumnName = "cStredisko_id_trankap";
                if (ds[1].Tables["_eProjekt"].Columns.Contains("zamklUzivatel_id"))
                    ds[1].Tables["_eProjekt"].Columns["zamklUzivatel_id"].ColumnName = "cUzivatel_id_Zamkl";

                if (!ds[1].Tables["_eProjekt"].Columns.Contains("unqCisloEDS"))
                    ds[1].Tables["_eProjekt"].Columns.Add("unqCisloEDS");
                if (!ds[1].Tables["_eProjekt"].Columns.Contains("hashIISSP"))
                    ds[1].Tables["_eProjekt"].Columns.Add("hashIISSP");
                if (!ds[1].Tables["_eProjekt"].Columns.Contains("hashIISSP"))
                    ds[1].Tables["_eProjekt"].Columns.Add("hashIISSP");
                if (!ds[1].Tables["_eProjekt"].Columns.Contains("hashbyteCol"))
                    ds[1].Tables["_eProjekt"].Columns.Add("hashbyteCol");
                if (!ds[1].Tables["_eProjekt"].Columns.Contains("cRSPKodyZaznamovaJednotka_id"))
                    ds[1].Tables["_eProjekt"].Columns.Add("cRSPKodyZaznamovaJednotka_id", typeof(System.Guid));
                if (!ds[1].Tables["_eProjektUcastnik"].Columns.Contains("eProjektNotNull"))
                    ds[1].Tables["_eProjektUcastnik"].Columns.Add("eProjektNotNull");
                if (!ds[1].Tables["_eProjektUcastnik"].Columns.Contains("hashbyteCol"))
                    ds[1].Tables["_eProjektUcastnik"].Columns.Add("hashbyteCol");
                if (ds[1].Tables["_eProjektUcastnik"].Columns.Contains("kodyka_id"))
                    ds[1].Tables["_eProjektUcastnik"].Columns["kodyka_id"].ColumnName = "eKodyKapitola_id";
                if (!ds[1].Tables["_eProjektUcastnik"].Columns.Contains("datumNarozeni"))
                    ds[1].Tables["_eProjektUcastnik"].Columns.Add("datumNarozeni");
                if (!ds[1].Tables["BilanceI"].Columns.Contains("editUcel"))
                    ds[1].Tables["BilanceI"].Columns.Add("editUcel", typeof(string));
                if (!ds[1].Tables["BilanceI"].Columns.Contains("cRSPKodyZdroj_id"))
                    ds[1].Tables["BilanceI"].Columns.Add("cRSPKodyZdroj_id", typeof(System.Guid));
                if (!ds[1].Tables["BilanceI"].Columns.Contains("cRSPKodyUcel_id"))
                    ds[1].Tables["BilanceI"].Columns.Add("cRSPKodyUcel_id", typeof(System.Guid));
                if (!ds[1].Tables["BilanceI"].Columns.Contains("eKodyOdvetvoveTrideni_id"))
                    ds[1].Tables["BilanceI"].Columns.Add("eKodyOdvetvoveTrideni_id", typeof(System.Guid));

                if (!ds[1].Tables["BilanceN"].Columns.Contains("editUcel"))
                    ds[1].Tables["BilanceN"].Columns.Add("editUcel", typeof(string));
                if (!ds[1].Tables["BilanceN"].Columns.Contains("cRSPKodyZdroj_id"))
                    ds[1].Tables["BilanceN"].Columns.Add("cRSPKodyZdroj_id", typeof(System.Guid));
                if (!ds[1].Tables["BilanceN"].Columns.Contains("cRSPKodyUcel_id"))
                    ds[1].Tables["BilanceN"].Columns.Add("cRSPKodyUcel_id", typeof(System.Guid));
                if (!ds[1].Tables["BilanceN"].Columns.Contains("eKodyOdvetvoveTrideni_id"))
                    ds[1].Tables["BilanceN"].Columns.Add("eKodyOdvetvoveTrideni_id", typeof(System.Guid));
                if (ds[0].Tables["_eKodyCinnost"].Columns.Contains("gesceKapitola_ID"))
                    ds[0].Tables["_eKodyCinnost"].Columns["gesceKapitola_ID"].ColumnName = "eKodyKapitola_id";
                if (ds[1].Tables["_eProjekt"].Columns.Contains("eProjektUcastnik_id"))
                    ds[1].Tables["_eProjekt"].Columns["eProjektUcastnik_id"].ColumnName = "eProjektUcastnik_id_noFK";
                if (ds[1].Tables["_eProjekt"].Columns.Contains("eNavrhRozpoctu_id"))
                    ds[1].Tables["_eProjekt"].Columns["eNavrhRozpoctu_id"].ColumnName = "eRozpoctoveOpatreni_id";

                // The held datasets are replaced only here, after every check has passed.
                dsCiselniky = ds[0];
                dsProjektu = ds[1];
         

                // VratTabulku reads from dsProjektu only in Soubor or Webservice mode. This
                // therefore relies on the assignment just above; in Databaze mode it queries the
                // database instead.
                if (ds[1].Tables.Contains("Options"))
                    options.ZpracujDT(VratTabulku("Options"));
                // A template gets fresh IDs on every open, so two projects created from the same
                // template file never share an ID. An empty ID is filled the same way.
                if (dsProjektu.Tables["_eProjekt"].Rows[0]["ID"].ToString() == string.Empty || isMatice)
                    dsProjektu.Tables["_eProjekt"].Rows[0]["ID"] = Guid.NewGuid();
                if (dsProjektu.Tables["_eProjektUcastnik"].Rows[0]["ID"].ToString() == string.Empty || isMatice)
                    dsProjektu.Tables["_eProjektUcastnik"].Rows[0]["ID"] = Guid.NewGuid();
                // Links the two rows in both directions after any new IDs, so the participant
                // points to the project and the project to the participant.
                dsProjektu.Tables["_eProjektUcastnik"].Rows[0]["eProjekt_id"] = dsProjektu.Tables["_eProjekt"].Rows[0]["ID"];
                dsProjektu.Tables["_eProjekt"].Rows[0]["eProjektUcastnik_id_noFK"] = dsProjektu.Tables["_eProjektUcastnik"].Rows[0]["ID"];
                // The hosted form takes its year from the file. Outside the form, the year already
                // matched caMain.Rok in the check above.
                if (CYVETOAplication.Instance.BezimJakoFormular())
                    caMain.Rok = Convert.ToInt32(dsProjektu.Tables["_eProjekt"].Rows[0]["rok"]);
                kapitolaRok = caMain.Rok;
            }
            return r;
        }
        public string UlozData(cProjekt projekt, cProjektUcastnik ucastnik, DataTable investTable, DataTable neinvestTable, int ai_minRokI,
            int ai_maxRokI, int ai_minRokN, int ai_maxRokN, DataTable harmonogramTable, DataTable parametryTable, DataTable cileTable, DataTable indikatoryTable, DataTable poznamkyTable)
        {
            // matice a čerpání nemusím resetovat
            string r = "";
            // In the hosted form, every row of both bilance tables gets editkodRadku "N" before
            // any store is chosen. This changes the caller's tables in place.
            if (CYVETOAplication.Instance.BezimJakoFormular())
            {
                if (neinvestTable != null)
                {
                    foreach (DataRow row in neinvestTable.Rows)
                    {
                        row["editkodRadku"] = "N";
                    }
                }
                if (investTable != null)
                {
                    foreach (DataRow row in investTable.Rows)
                    {
                        row["editkodRadku"] = "N";
                    }
                }
            }
            // The return value depends on the store: the proxy's answer for Databaze, projekt.ID
            // for Soubor, and the service message for Webservice.
            switch (KamUkladamData)
            {
                case KamSDatyEnum.Databaze:
                    r = cProjektSingle_Proxy.UlozData(CYVETO.CYVETOFramework.Session.Current.ID, eProjektID, projekt, ucastnik,
                        investTable, neinvestTable, ai_minRokI, ai_maxRokI, ai_minRokN, ai_maxRokN, harmonogramTable,
                        parametryTable, cileTable, indikatoryTable, poznamkyTable, ImportovanoZeSouboru, false);
                    break;
                case KamSDatyEnum.Soubor:
                    // A file save needs the codelist dataset. It is set by a successful file open
                    // or through DsCiselniky.
                    if (dsCiselniky == null)
                        throw new OnlyMessageBoxException("Není naplněn dataset číselníku. Pro vytvožení souboru je třeba volat funkci NaplnitEDS");

                    // NaplnitDSProjektu replaces dsProjektu, and only after that does
                    // UlozitDataDoSouboru write both datasets, so the order matters.
                    NaplnitDSProjektu(projekt, ucastnik, investTable, neinvestTable, ai_minRokI, ai_maxRokI, ai_minRokN, ai_maxRokN,
                        harmonogramTable, parametryTable, cileTable, indikatoryTable, poznamkyTable, JeToProjektNeboCerpani);
                    // projekt.ID is returned even when the user then cancels the save dialog in
                    // UlozitDataDoSouboru.
                    r = projekt.ID;
                    UlozitDataDoSouboru();
                    break;
                case KamSDatyEnum.Webservice:
                    r = supNaWeb(projekt, ucastnik, investTable, neinvestTable, ai_minRokI, ai_maxRokI, ai_minRokN, ai_maxRokN, harmonogramTable,
                        parametryTable, cileTable, indikatoryTable, poznamkyTable, JeToProjektNeboCerpani);
                    break;
            }
            return r;
        }


        /// <summary>
        /// vyprázdněoví id Radek u bilancí - využívám u schválených projektů, kdy je třeba načíst data do ostrého formuláře.
        /// </summary>
        /// <param name="dt">tabulka bilancí</param>
        private void vynulujIDbilanceRoky(DataTable dt)
        {
            // Scans every column whose name starts with "IDR". Each non-empty cell gets a new
            // Guid, and empty cells stay empty.
            foreach (DataColumn col in dt.Columns)
                if (col.ColumnName.StartsWith("IDR"))
                {
                    foreach (DataRow row in dt.Rows)
                        if (row[col].ToString().Length > 0)
                            row[col] = Guid.NewGuid();
                }
        }
        private string supNaWeb(cProjekt projekt, cProjektUcastnik ucastnik, DataTable investTable, DataTable neinvestTable, int ai_minRokI,
                    int ai_maxRokI, int ai_minRokN, int ai_maxRokN, DataTable harmonogramTable, DataTable parametryTable, DataTable cileTable,
                    DataTable indikatoryTable, DataTable poznamkyTable, KlicovaSlovaEDS coUkladam)
        {
            // First asks the service for the state of eProjektID. Only an empty answer or "E0"
            // lets the data be sent; any other state ends in an OnlyMessageBoxException. On
            // success it returns the service's Hlaska text, and the service's Chyba text becomes
            // an exception.
            string result = "";

            try
            {
                IcProjektSingle_WcfClient wcfClientProjektSingle = createWebClient();
                // The second argument is false here; DejStav asks with true.
                result = Task.Run(() => wcfClientProjektSingle.EDSDejStav(eProjektID.ToString(), false)).GetAwaiter().GetResult();
                projektSchovanyZWebu = projekt;
                if (string.IsNullOrEmpty(result) || string.Compare(result, "E0") == 0)//"ŽÁDOST EDS - NEÚSPĚŠNĚ PODÁNA" ženu ji tam i když je ve stavu neúspěšně podaná
                {

                    // A CisloEDS shorter than 10 characters is cleared before sending. A null
                    // value is left alone.
                    if (!projekt.CisloEDS.IsNull && projekt.CisloEDS.Length < 10)
                        projekt.CisloEDS = (DBString)(string)null;

                    // The first argument is true when ProjektEDS starts with "E".
                    NH_Projekt odpoved = Task.Run(() => wcfClientProjektSingle.EDSUlozDataZWebu(projekt.ProjektEDS.ToString().StartsWith("E"), eProjektID, projekt, ucastnik, investTable, neinvestTable, ai_minRokI,
                      ai_maxRokI, ai_minRokN, ai_maxRokN, harmonogramTable, parametryTable, cileTable, indikatoryTable, poznamkyTable)).GetAwaiter().GetResult();

                    if (!string.IsNullOrEmpty(odpoved.Chyba))
                        throw new Exception(odpoved.Chyba);
                    result = odpoved.Hlaska;


                    // projektSchovanyZWebu refers to the same object as projekt, so the caller's
                    // project also receives the request number. Nacti<cProjekt> returns this
                    // object later.
                    projektSchovanyZWebu.CisloZadosti = (DBString)odpoved.CisloZadosti;
                }
                else
                {
                    projektSchovanyZWebu = projekt;
                    // odmítnutí není ID projektu, které volající (frmEDS.saveForm) čeká: uživatel dostane hlášku programu
                    throw new OnlyMessageBoxException("Projekt je ve stavu " + result + " a už není možné jeho uložení na web.");
                }
            }
            catch (NeprihlasenoException) { throw; }
            catch (Exception)
            {
                throw;
            }
            return result;
        }
        public string TestSpojeni()
        {
            // Returns the service's answer. On any failure, it throws the caught exception's
            // InnerException instead of the exception itself.
            try
            {
                string result = "";
                IcProjektSingle_WcfClient wcfClientProjektSingle = createWebClient();
                result = Task.Run(() => wcfClientProjektSingle.EDSTestSpojeni()).GetAwaiter().GetResult();
                return result;
            }
            catch (Exception ex)
            {
                throw ex.InnerException;

            }
        }
        public string DejStav(string ID)
        {
            // Builds a new client on each call, which rereads the configuration, and asks for the
            // state of the given ID with the flag set to true.
            string result = "";
            IcProjektSingle_WcfClient wcfClientProjektSingle = createWebClient();
            result = Task.Run(() => wcfClientProjektSingle.EDSDejStav(ID, true)).GetAwaiter().GetResult();
            return result;
        }

        /// <summary>
        /// The configuration is read again on every call, so a change to the service address takes
        /// effect without a restart.
        /// Klienta volají metody výše přes Task.Run, mimo SynchronizationContext vlákna formuláře: WCF pod Mono
        /// (HttpWebRequest.MyGetResponseAsync) dokončuje volání v kontextu vlákna, které na odpověď čeká, a volání
        /// z vlákna formuláře pak vyprší (60 s, „The operation has timed out.“).
        /// </summary>
        private IcProjektSingle_WcfClient createWebClient()
        {
            nactiConfig();
            return WebServiceClient.CreateClient<IcProjektSingle_WcfClient>(WEB_SERVICE_ADDRESS, "");
        }
        /// <summary>
        /// Reads the client configuration file from the application path and takes the first
        /// webServiceFormular element. A missing file, element or webServiceAddress attribute each
        /// throws a separate exception before the address is changed.
        /// </summary>
        private void nactiConfig()
        {
            if (!File.Exists(Path.Combine(Enviroment.GetAppPath(), AvTrace.FileNameClientConfigApplicationIdentifier)))//pokud je volán z jiného appliction path - např. MATLAB
                throw new Exception("Chybí soubor: " + Path.Combine(Enviroment.GetAppPath(), AvTrace.FileNameClientConfigApplicationIdentifier));
            XmlNode attributes = null;
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(Enviroment.GetAppPath(), AvTrace.FileNameClientConfigApplicationIdentifier));
            attributes = doc.GetElementsByTagName("webServiceFormular")[0];
            if (attributes == null)
                throw new Exception("Chybí node webServiceFormular");
            if (attributes.Attributes["webServiceAddress"] != null)
                WEB_SERVICE_ADDRESS = attributes.Attributes["webServiceAddress"].Value.Trim();
            else
                throw new Exception("Chybí atribut webServiceAddress");

        }
     
        public void UlozitDataDoSouboru()
        {
            // Writes the codelists at index 0 and the project at index 1, the same order
            // jeSouborVPoradku reads.
            DataSet[] ds = new DataSet[2];
            ds[0] = DsCiselniky;
            ds[1] = DsProjektu;
            // Without a working file, the user chooses one. A name containing ".dotacnititul." in
            // any letter case is refused, because the open dialog lists such files as templates.
            // Example: "Plan.DotacniTitul.EDS" lowercased matches and is refused.
            if (string.IsNullOrEmpty(SouborPracovni))
            {
                if (!vyberSouborProUlozeni(ref souborPracovni))
                    return;
                if (souborPracovni.ToLower().Contains(".dotacnititul."))
                {
                    AvMessageBox.Show("Jméno souboru " + souborPracovni + " nesmí obsahovat '.DotacniTitul.'",
                        "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            // Reached without a path only when the dialog was cancelled, and that case already
            // returned above.
            if (!string.IsNullOrEmpty(souborPracovni))
                cFileDataEDS.UlozitDDS(SouborPracovni, ds);
        }

        /// <summary>
        /// Naplní dataset projektu daty všech tabulek
        /// </summary>
        /// <param name="investTable"></param>
        /// <param name="neinvestTable"></param>
        /// <param name="ai_minRokI"></param>
        /// <param name="ai_maxRokI"></param>
        /// <param name="ai_minRokN"></param>
        /// <param name="ai_maxRokN"></param>
        /// <param name="coUkladam"></param>
        /// <param name="harmonogramTable"></param>
        public void NaplnitDSProjektu(cProjekt projekt, cProjektUcastnik ucastnik, DataTable investTable, DataTable neinvestTable, int ai_minRokI,
            int ai_maxRokI, int ai_minRokN, int ai_maxRokN, DataTable harmonogramTable, DataTable parametryTable, DataTable cileTable,
            DataTable indikatoryTable, DataTable poznamkyTable, KlicovaSlovaEDS coUkladam)
        {
            // Each table passed as null is replaced by a copy of the current one from VratTabulku.
            // That copy comes from the previous dsProjektu in file or web mode, or from the
            // database otherwise.
            if (investTable == null)
            {
                investTable = VratTabulku("BilanceI").Copy();
            }
            if (neinvestTable == null)
            {
                neinvestTable = VratTabulku("BilanceN").Copy();
            }

            if (harmonogramTable == null)
                harmonogramTable = VratTabulku("_eHarmonogramGrid").Copy();
            if (parametryTable == null)
                parametryTable = VratTabulku("_eParametr").Copy();
            if (cileTable == null)
                cileTable = VratTabulku("_eCil").Copy();
            if (indikatoryTable == null)
                indikatoryTable = VratTabulku("_eIndikator").Copy();
            if (poznamkyTable == null)
                poznamkyTable = VratTabulku("_ePoznamka").Copy();

            // The names are forced because every reader, such as vratTabulku and
            // VratTabulkyBilance, finds these tables by exact name.
            investTable.TableName = "BilanceI";
            neinvestTable.TableName = "BilanceN";
            harmonogramTable.TableName = "_eHarmonogramGrid";
            parametryTable.TableName = "_eParametr";
            cileTable.TableName = "_eCil";
            indikatoryTable.TableName = "_eIndikator";
            poznamkyTable.TableName = "_ePoznamka";
            DataSet dsTMP = new DataSet("DataProjektu"); // tady uchovám data projektu
            // The template and export kinds take the project and participant tables from the
            // proxy. Projekt and ProjektCerpani let each object fill a copy of its current table.
            // Any other value adds neither table.
            switch (coUkladam)
            {
                case KlicovaSlovaEDS.DotacniTitul:
                    dsTMP.Tables.Add(cProjektSingle_Proxy.GetDataProUlozeniDoSouboru(projekt).RetDataTable);
                    dsTMP.Tables.Add(cProjektSingle_Proxy.GetDataProUlozeniDoSouboru(ucastnik).RetDataTable);
                    break;
                case KlicovaSlovaEDS.Projekt:
                case KlicovaSlovaEDS.ProjektCerpani:
                    dsTMP.Tables.Add(projekt.GetDataProUlozeniDoSouboru(VratTabulku(projekt.SQLObjectName).Copy()));
                    dsTMP.Tables.Add(ucastnik.GetDataProUlozeniDoSouboru(VratTabulku(ucastnik.SQLObjectName).Copy()));
                    break;
                case KlicovaSlovaEDS.ProjektExport:
                case KlicovaSlovaEDS.ProjektCerpaniExport:
                    dsTMP.Tables.Add(cProjektSingle_Proxy.GetDataProUlozeniDoSouboru(projekt).RetDataTable);
                    dsTMP.Tables.Add(cProjektSingle_Proxy.GetDataProUlozeniDoSouboru(ucastnik).RetDataTable);
                    break;
            }

            // The caller's bilance tables get their properties cleared and minRok and maxRok set
            // before they are copied in. VratTabulkyBilance reads these years back.
            investTable.ExtendedProperties.Clear();
            investTable.ExtendedProperties.Add(KlicovaSlovaEDS.minRok.ToString(), ai_minRokI);
            investTable.ExtendedProperties.Add(KlicovaSlovaEDS.maxRok.ToString(), ai_maxRokI);
            dsTMP.Tables.Add(investTable.Copy());
            neinvestTable.ExtendedProperties.Clear();
            neinvestTable.ExtendedProperties.Add(KlicovaSlovaEDS.minRok.ToString(), ai_minRokN);
            neinvestTable.ExtendedProperties.Add(KlicovaSlovaEDS.maxRok.ToString(), ai_maxRokN);
            dsTMP.Tables.Add(neinvestTable.Copy());

            dsTMP.Tables.Add(harmonogramTable.Copy());
            dsTMP.Tables.Add(parametryTable.Copy());
            dsTMP.Tables.Add(cileTable.Copy());
            dsTMP.Tables.Add(indikatoryTable.Copy());
            dsTMP.Tables.Add(poznamkyTable.Copy());
            dsTMP.Tables.Add(options.VratDT());

            if (CYVETOAplication.Instance.ApplicationIdentifier == CYVETOAplication.ApplicationIdentifierEnum.EDS
                     || CYVETOAplication.Instance.ApplicationIdentifier == CYVETOAplication.ApplicationIdentifierEnum.FormularEDS
                    || CYVETOAplication.Instance.ApplicationIdentifier == CYVETOAplication.ApplicationIdentifierEnum.EDSForm)
                dsTMP.ExtendedProperties.Add(KlicovaSlovaEDS.projektEDS.ToString(), "E");
            else
                dsTMP.ExtendedProperties.Add(KlicovaSlovaEDS.projektEDS.ToString(), "S");
            // These extended properties are the ones jeSouborVPoradku checks when the file is
            // opened again: projektEDS, Verze, Obsah, DatumExpirace, the default IDs and the four
            // Povinnost values.
            dsTMP.ExtendedProperties.Add(KlicovaSlovaEDS.DatumExportu.ToString(), DateTime.Now.ToString("yyyy/MM/dd hh:mm:ss"));
            dsTMP.ExtendedProperties.Add(KlicovaSlovaEDS.Verze.ToString(), VerzeDatovehoSouboru);



            // A missing expiry becomes twelve months from now and is kept in DatumExpirace, so
            // later saves reuse the same date. Example: a first save on 10 March writes an expiry
            // of 10 March of the next year.
            if (DatumExpirace.IsNull)
                DatumExpirace = (DBDateTime)DateTime.Now.AddMonths(12);
            dsTMP.ExtendedProperties.Add(KlicovaSlovaEDS.DatumExpirace.ToString(), DatumExpirace.ToString());
            // Export kinds are stored as their plain kind, so files written here never carry
            // ProjektExport or ProjektCerpaniExport in Obsah.
            if (coUkladam == KlicovaSlovaEDS.ProjektExport)
                coUkladam = KlicovaSlovaEDS.Projekt;
            if (coUkladam == KlicovaSlovaEDS.ProjektCerpaniExport)
                coUkladam = KlicovaSlovaEDS.ProjektCerpani;
            dsTMP.ExtendedProperties.Add(KlicovaSlovaEDS.Obsah.ToString(), coUkladam.ToString());
            dsTMP.ExtendedProperties.Add(KlicovaSlovaEDS.DefaultStat_ID.ToString(), caMain.DefaultStat_ID);
            dsTMP.ExtendedProperties.Add(KlicovaSlovaEDS.DefaultMena_ID.ToString(), caMain.DefaultMena_ID);
            dsTMP.ExtendedProperties.Add(KlicovaSlovaEDS.PovinnostBilance.ToString(), PovinnostBilance);
            dsTMP.ExtendedProperties.Add(KlicovaSlovaEDS.PovinnostHarmonogram.ToString(), PovinnostHarmonogram);
            dsTMP.ExtendedProperties.Add(KlicovaSlovaEDS.PovinnostParametry.ToString(), PovinnostParametry);
            dsTMP.ExtendedProperties.Add(KlicovaSlovaEDS.PovinnostIndikatory.ToString(), PovinnostIndikatory);

            // The new dataset replaces the held one only after all of its tables and properties
            // are added.
            DsProjektu = dsTMP;
        }

        public DBGuid eProjektID
        {
            get
            {
                return projektID;
            }
            set
            {
                projektID = value;
            }
        }
        public DBGuid eProjektUcastnikID
        {
            get
            {
                return projektUcastnikID;
            }
            set
            {
                projektUcastnikID = value;
            }
        }
        public virtual T Nacti<T>() where T : class
        {
            // Only cProjekt and cProjektUcastnik are handled; any other type throws. A cProjekt is
            // loaded from the database when it has an ID in Databaze mode. Without an ID, it gets
            // default values unless running without a database. In Soubor mode its properties come
            // from dsProjektu, and in Webservice mode the object kept by supNaWeb is returned if
            // there is one.
            if (typeof(T) == typeof(cProjekt))
            {
                cProjekt projekt = new cProjekt(CYVETOFramework.Session.Current.ID);

                if (!projektID.IsNull)
                {
                    switch (KamUkladamData)
                    {
                        case KamSDatyEnum.Databaze:
                            projekt = (cProjekt)projekt.ClientLoad(projektID.ToString());
                            break;
                    }
                }
                else if (!AvTrace.BezimBezDatabaze) // formulář bez databáze má výchozí hodnoty ze souboru (šablony)
                    projekt.DataVychozi();
                // In file mode, the file values are applied on top of whatever the steps above
                // produced.
                if (KamUkladamData == KamSDatyEnum.Soubor)
                    projekt.NastavPropertyDleSouboru(vratTabulku(projekt.SQLObjectName, DsProjektu));
                if (KamUkladamData == KamSDatyEnum.Webservice && projektSchovanyZWebu != null)
                    projekt = projektSchovanyZWebu;
                return projekt as T;
            }
            else if (typeof(T) == typeof(cProjektUcastnik))
            {
                cProjektUcastnik ucastnik = new cProjektUcastnik(CYVETOFramework.Session.Current.ID);
                if (!projektUcastnikID.IsNull)
                {
                    switch (KamUkladamData)
                    {
                        case KamSDatyEnum.Databaze:
                            ucastnik = (cProjektUcastnik)ucastnik.ClientLoad(projektUcastnikID.ToString());
                            break;
                    }
                }

                // Unlike the project, a participant in Webservice mode is also filled from
                // dsProjektu.
                if (KamUkladamData == KamSDatyEnum.Soubor || KamUkladamData == KamSDatyEnum.Webservice)
                    ucastnik.NastavPropertyDleSouboru(vratTabulku(ucastnik.SQLObjectName, DsProjektu));
                return ucastnik as T;
            }
            else
            {
                throw new Exception("Tento typ neumím zpracovat");
            }
        }
        /// <summary>
        /// Vrací tabulku podle jména
        /// </summary>
        /// <param name="jmenoProcky"></param>
        /// <returns></returns>
        public DataTable VratTabulku(string jmenoProcky)
        {
            // In file and web mode, the table is looked up by name in dsProjektu. Otherwise the
            // database is queried with a filter on eProjekt_id, using projektID or, when that is
            // null, the empty Guid's text.
            string id;
            id = Guid.Empty.ToString();
            if (!projektID.IsNull)
                id = projektID.ToString();

            if (KamUkladamData == KamSDatyEnum.Soubor || KamUkladamData == KamSDatyEnum.Webservice)
                return vratTabulku(jmenoProcky, DsProjektu);
            return IsDataComunication.GetTable(jmenoProcky, CYVETOFramework.Session.Current.ID, "eProjekt_id ='" + id + "'");
        }
        public DataTable VratTabulkuCiselniku(string IDProCache)
        {
            // Always looks in dsCiselniky, whatever KamUkladamData is.
            return vratTabulku(IDProCache, dsCiselniky);
        }
        private DataTable vratTabulku(string jmenoProcky, DataSet ds)
        {

            // Takes the first table whose name matches exactly. String.Compare without options is
            // case-sensitive, so "bilancei" does not find "BilanceI".
            int index = -1;
            for (int i = 0; i < ds.Tables.Count; i++)
            {
                if (String.Compare(ds.Tables[i].TableName, jmenoProcky) == 0)
                {
                    index = i;
                    break;
                }
            }
            if (index == -1)
            {
                // A missing table falls back to the built-in one from createZaznamovaJednotka. For
                // any other name this throws and names the dataset.
                DataTable dt = createZaznamovaJednotka(jmenoProcky);
                if (dt == null)
                    throw new Exception(" nenašla se tabulka " + jmenoProcky + " v datasetu " + ds.DataSetName);
                return dt;
            }
            return ds.Tables[index];
        }

        private DataTable createZaznamovaJednotka(string jmenoProcky)
        {
            try
            {
                // Builds a new table on every call, so changes to it are not kept. Only
                // cRSPKodyZaznamovaJednotka gets a table, with one fixed row whose validity dates
                // stay DBNull. Every other name returns null.
                DataTable tbl = new DataTable();

                switch (jmenoProcky)
                {

                    case "cRSPKodyZaznamovaJednotka":
                        tbl.Columns.Add("kod", typeof(System.String));
                        tbl.Columns.Add("nazev", typeof(System.String));
                        tbl.Columns.Add("popis", typeof(System.String));
                        tbl.Columns.Add("id", typeof(DBGuid));
                        tbl.Columns.Add("platnostOd", typeof(System.DateTime));
                        tbl.Columns.Add("platnostDo", typeof(System.DateTime));

                        DataRow row1 = tbl.NewRow();
                        row1["kod"] = "NIC";
                        row1["nazev"] = "Nepoužívat";
                        row1["popis"] = "Nepoužívat";
                        row1["id"] = DBGuid.GetNotNullValue((DBGuid)"EBAC676C-63D9-4644-9263-3238598994E8");

                        tbl.Rows.Add(row1);

                        break;
                    default:
                        tbl = null;
                        break;
                }
                return tbl;
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Vrací tabulky bilancí
        /// </summary>
        /// <returns></returns>
        public NH_DT_DT_Int_Int_Int_Int VratTabulkyBilance()
        {
            // Uses 0 as the year for an empty bilance.
            return VratTabulkyBilance(0);
        }
        public NH_DT_DT_Int_Int_Int_Int VratTabulkyBilance(int rokProPrazdnouBilanci)
        {
            string id;
            id = Guid.Empty.ToString();
            if (!projektID.IsNull)
                id = projektID.ToString();
            NH_DT_DT_Int_Int_Int_Int ret = new NH_DT_DT_Int_Int_Int_Int();
            // In file and web mode, both tables come from dsProjektu and the year range from their
            // extended properties, as written by NaplnitDSProjektu. A missing property gives 0,
            // because Convert.ToInt32 returns 0 for null.
            if (KamUkladamData == KamSDatyEnum.Soubor || KamUkladamData == KamSDatyEnum.Webservice)
            {
                ret.RetDataTableI = vratTabulku("BilanceI", DsProjektu);
                ret.RetDataTableN = vratTabulku("BilanceN", DsProjektu);
                ret.MinRokInvest = Convert.ToInt32(ret.RetDataTableI.ExtendedProperties[KlicovaSlovaEDS.minRok.ToString()]);
                ret.MaxRokInvest = Convert.ToInt32(ret.RetDataTableI.ExtendedProperties[KlicovaSlovaEDS.maxRok.ToString()]);

                ret.MinRokNeInvest = Convert.ToInt32(ret.RetDataTableN.ExtendedProperties[KlicovaSlovaEDS.minRok.ToString()]);
                ret.MaxRokNeInvest = Convert.ToInt32(ret.RetDataTableN.ExtendedProperties[KlicovaSlovaEDS.maxRok.ToString()]);

            }
            else
                ret = cBilanceGridSingle_Proxy.NactiData(Session.Current.ID, id, (string)null,rokProPrazdnouBilanci);

            return ret;
        }
        public DataSet[] OtevriSouborCerpani()
        {
            // Starts as null, so vyberSouborCerpani always shows the dialog.
            string soubor = null;
            DataSet[] ds = null;
            // Returns the two datasets to the caller without storing them on the instance. Returns
            // null on cancel or rejection. Unlike jeSouborVPoradku, it accepts only the exact
            // current version, and read errors propagate to the caller instead of showing a
            // message.
            if (vyberSouborCerpani(ref soubor))
            {
                if (!Path.IsPathRooted(soubor))
                    soubor = Path.GetFullPath(soubor);
                try
                {

                    ds = cFileDataEDS.NacistDDS(soubor, 2);
                    if (!ds[1].ExtendedProperties.ContainsKey(KlicovaSlovaEDS.Verze.ToString()))
                    {
                        AvMessageBox.Show("Soubor " + soubor + " je blbej.\n\rNeobsahuje verzi", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return null;
                    }
                    if (ds[1].ExtendedProperties[KlicovaSlovaEDS.Verze.ToString()].ToString().CompareTo(VerzeDatovehoSouboru) != 0)
                    {
                        AvMessageBox.Show("Soubor " + soubor + " nelze otevřít.\n\rVerze souboru: " + ds[1].ExtendedProperties[KlicovaSlovaEDS.Verze.ToString()].ToString() +
                            "\n\rPožadovaná verze: " + VerzeDatovehoSouboru,
                            "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return null;
                    }
                    if (!ds[1].ExtendedProperties.ContainsKey(KlicovaSlovaEDS.Obsah.ToString()))
                    {
                        AvMessageBox.Show("Soubor " + soubor + " nemá klíčoví slovo obsah", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return null;
                    }
                    // Any Obsah other than ProjektCerpani is refused. An accepted file sets
                    // JeToProjektNeboCerpani for the later save.
                    if (ds[1].ExtendedProperties[KlicovaSlovaEDS.Obsah.ToString()].ToString().CompareTo(KlicovaSlovaEDS.ProjektCerpani.ToString()) == 0)
                        JeToProjektNeboCerpani = KlicovaSlovaEDS.ProjektCerpani;
                    else
                    {
                        AvMessageBox.Show("Soubor " + soubor + " nemá klíčoví slovo obsah", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return null;
                    }

                }
                catch
                {
                    throw;
                }
            }
            return ds;
        }
        /// <summary>
        /// Works like vyberSoubor, but the filter offers only *.Cerpani files of the current
        /// application.
        /// </summary>
        private bool vyberSouborCerpani(ref string soubor)
        {
            bool r = false;
            if (string.IsNullOrEmpty(soubor) || !File.Exists(soubor))
            {

                OpenFileDialog ofd = new OpenFileDialog();
                ofd.RestoreDirectory = true;
                ofd.CheckFileExists = true;
                if (CYVETO.Prizpusobeni.CYVETOAplication.Instance.ApplicationIdentifier == Prizpusobeni.CYVETOAplication.ApplicationIdentifierEnum.EDS
                    || CYVETOAplication.Instance.ApplicationIdentifier == CYVETOAplication.ApplicationIdentifierEnum.FormularEDS
                    || CYVETOAplication.Instance.ApplicationIdentifier == CYVETOAplication.ApplicationIdentifierEnum.EDSForm)
                {
                    ofd.Title = "Výběr souboru čerpání EDS";
                    ofd.DefaultExt = ".EDS";
                    ofd.Filter = "Čerpání EDS (*.Cerpani.EDS)|*.Cerpani.EDS";
                }
                else
                {
                    ofd.Title = "Výběr souboru čerpání SMVS";
                    ofd.DefaultExt = ".SMVS";
                    ofd.Filter = "Čerpání SMVS (*.Cerpani.SMVS)|*.Cerpani.SMVS";
                }
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    soubor = ofd.FileName;
                    r = true;
                }
            }
            else
                r = true;
            return r;
        }
    }
}
