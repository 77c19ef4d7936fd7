/*
 * A detail form for creating or editing one bank account that belongs to an owner object,
 * identified by idObjektu and cObjectName. NactiData either loads an existing account into the
 * controls and into the snapshot fields, or clears everything for a new one. Save runs the
 * inherited CheckControl and then CheckControlOther, copies the control values into the shared
 * cBankovniUcet object and saves it. It then bumps a cache version and asks the parent lists to
 * refresh the affected rows. The event handlers keep the read-only bank details, the required
 * flags and the currency in line with the chosen bank and the typed account numbers. Callers
 * construct the form, optionally set DatumOd and DatumDo, and then call Nacti or NactiData before
 * any save.
 */
using System;
using System.Collections;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Data.SqlClient;

using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Agendy;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.WinControls.Ciselniky;
using CYVETO.WinControls.CiselnikyWhere;
using CYVETO.WinControls.Interfaces;

using CYVETO.LanbeVan.GlobalniCiselniky;

namespace CYVETO.LanbeVan.Obecne.PodAgendy
{
    public class frmPodAgendaBankovniUcty : CYVETO.WinControls.BasicForms.frmUlozAPridej, IDetailForm
    {
        /// <summary>
        /// Set by the caller. Save calls RefreshRow on it with the saved account id whenever the
        /// parent agenda's list is an AvTreeViewSCudly or implements this interface, so it must be
        /// assigned before saving in those cases.
        /// </summary>
        public CYVETO.WinControls.Prizpusobeni.ISeznamSCudlySeVsemaVlastnostma ObjektProRefresh;

        /// <summary>
        /// Owner type name set by NactiData. CheckControlOther calls Equals on it whenever the
        /// account text is filled, and it runs its duplicate queries only for "cPobocka" and
        /// "cZadavaciRizeniUchazec".
        /// </summary>
        string cObjectName = null;
        /// <summary>
        /// Copied from the agenda at construction. "ADD" and "EDIT" decide when the branch
        /// duplicate prompt appears, and save-and-add switches it to "ADD" for the next entry.
        /// </summary>
        string operace = null;
        CYVETO.CYVETOFramework.PraAgenda agenda = null;
        AvLabel avLabel1;
        /// <summary>
        /// The fields ucet, specSymbol, varSymbol and kodBanka hold the values as loaded, or null
        /// for a new account. CheckControlOther compares them with the controls to decide whether
        /// an edit changed key data.
        /// </summary>
        string ucet = null;
        string specSymbol = null;
        string varSymbol = null;
        string kodBanka = null;
        /// <summary>
        /// The owner's validity bounds, given by the caller; null means the owner is unbounded on
        /// that side. They are the defaults for new accounts under "OP_PARTNER" and the outer limit
        /// that CheckControlOther enforces.
        /// </summary>
        CYVETO.CYVETOFramework.DBDateTime datumOd = (CYVETO.CYVETOFramework.DBDateTime)(string)null;
        CYVETO.CYVETOFramework.DBDateTime datumDo = (CYVETO.CYVETOFramework.DBDateTime)(string)null;
        AvLabel lblUcet;
        AvLabel avLabel3;
        cBankovniUcet _cBankovniUcty;
        AvTextBox txtUcet;
        AvTextBox txtSpecS;
        AvTextBox txtPoznamka;
        AvLabel avLabel4;
        AvCheckBox ckHlavniUcet;
        CiselnikBanka ciselnikBanka;
        /// <summary>
        /// The owner id, assigned from a string in NactiData. It is sent as cObject_id to the
        /// duplicate queries and used to refresh the owner's row after saving.
        /// </summary>
        CYVETO.CYVETOFramework.DBGuid idObjektu;
        AvPlatnost avPlatnost;
        AvLabel avLabel5;
        CiselnikMena cisMena;
        /// <summary>
        /// The domestic currency code, read once in the constructor. It is the default shown in
        /// cisMena, and it is restored when the bank is not foreign.
        /// </summary>
        string domaciMena;
        GroupBox grbBanka;
        AvLabel lblSidloPobocky;
        AvTextBox txtSidloBanky;
        GroupBox grbUcet;
        AvCheckBox chkZahranicniBanka;
        AvTextBox txtKodSWIFTBIC;
        AvLabel lblAdresaBanky;
        AvTextBox txtAdresaBanky;
        AvTextBox txtUcetIBAN;
        AvLabel lblUcetIBAN;
        AvTextBox txtVarS;
        AvLabel lblVarS;

        /// <summary>
        /// Must be set before NactiData or save-and-add for the value to become the default
        /// validity start of a new account.
        /// </summary>
        public CYVETO.CYVETOFramework.DBDateTime DatumOd
        {
            get { return datumOd; }
            set { datumOd = value; }
        }

        public CYVETO.CYVETOFramework.DBDateTime DatumDo
        {
            get { return datumDo; }
            set { datumDo = value; }
        }

        public frmPodAgendaBankovniUcty(CYVETO.CYVETOFramework.PraAgenda Agenda)
        {
            agenda = Agenda;
            operace = agenda.Operace;
            InitializeComponent();
            // This runs after InitializeComponent because the last constructor line writes the
            // result into cisMena, which must already exist.
            this.domaciMena = CYVETO.CYVETOFramework.Enviroment.GetKodDomaciMeny(CYVETO.CYVETOFramework.Session.Current.ID);
            ReadLookups();
            this.btnUloz.ItemUloz.Click += new System.EventHandler(btnUloz_Click);
            // In "UPDATE_NOVALID" mode under the "OP_PARTNER" parent, the save-and-add item is
            // disabled and its handler is never attached, so only plain save remains.
            if (operace.Equals("UPDATE_NOVALID") && agenda.NadAgenda.ID.Equals("OP_PARTNER"))
            {
                this.btnUloz.ItemUlozAPridej.Enabled = false;
            }
            else
            {
                this.btnUloz.ItemUlozAPridej.Click += new System.EventHandler(btnUlozAPridej_Click);
            }
            // One cBankovniUcet instance bound to the current session serves every load, reset and
            // save of this form. A load replaces the reference with whatever ClientLoad returns.
            if (this._cBankovniUcty == null)
            {
                this._cBankovniUcty = new cBankovniUcet(CYVETO.CYVETOFramework.Session.Current.ID);
            }
            cisMena.Display = domaciMena;
        }

        /// <summary>
        /// The owner's id and cObjectName both come from the account's DataRow.
        /// </summary>
        public void Nacti(string uid, DataRow dr)
        {
            // The uid is passed through unchanged, so a null uid here also starts a new account.
            NactiData(uid, dr["idObjektu"].ToString(), dr["cObjectName"].ToString());
        }

        /// <summary>
        /// A non-null uid loads that account; a null uid resets the form for a new account of the
        /// given owner.
        /// </summary>
        public void NactiData(string uid, string idObjektu, string cObjectName)
        {
            if (!ReadOnly)
            {
                ciselnikBanka.Aktual = true;
            }
            this.idObjektu = idObjektu;
            this.cObjectName = cObjectName;

            // Loaded values go both into the controls and into the snapshot fields, so that a
            // later edit can be checked for changes to the account, the symbols or the bank.
            if (uid != null)
            {
                _cBankovniUcty = (cBankovniUcet)_cBankovniUcty.ClientLoad(uid);
                ciselnikBanka.Key = _cBankovniUcty.CBanka_id.ToString();
                txtUcet.Text = _cBankovniUcty.Ucet.ToString();
                txtSpecS.Text = _cBankovniUcty.SpecSymbol.ToString();
                txtVarS.Text = _cBankovniUcty.VarSymbol.ToString();
                txtPoznamka.Text = _cBankovniUcty.Poznamka.ToString();
                ckHlavniUcet.Checked = _cBankovniUcty.HlavniUcet.IsTrue;
                cisMena.Key = _cBankovniUcty.CMena_id.ToString();
                avPlatnost.Od = _cBankovniUcty.PlatnostOd;
                avPlatnost.Do = _cBankovniUcty.PlatnostDo;
                ucet = _cBankovniUcty.Ucet.ToString();
                specSymbol = _cBankovniUcty.SpecSymbol.ToString();
                varSymbol = _cBankovniUcty.VarSymbol.ToString();
                kodBanka = _cBankovniUcty.CBanka_id.ToString();
                txtUcetIBAN.Text = _cBankovniUcty.UcetIBAN.ToString();
            }
            else
            {
                // A new account starts from a reset business object with empty fields and
                // snapshots. The bank detail boxes and the foreign-bank flag are also cleared.
                _cBankovniUcty.Reset();
                ciselnikBanka.Key = null;
                txtUcet.Text = null;
                txtUcetIBAN.Text = null;
                txtSpecS.Text = null;
                txtVarS.Text = null;
                txtPoznamka.Text = null;
                ucet = null;
                specSymbol = null;
                varSymbol = null;
                kodBanka = null;
                txtSidloBanky.Text = null;
                txtKodSWIFTBIC.Text = null;
                chkZahranicniBanka.Checked = false;
                txtAdresaBanky.Text = null;
                // If the owner has no head account yet, the new account is forced to be the head
                // account and the checkbox is locked.
                if (!cBankovniUcet.ExistHeadAccount(idObjektu, CYVETO.CYVETOFramework.Session.Current.ID))
                {
                    ckHlavniUcet.Checked = true;
                    ckHlavniUcet.Enabled = false;
                }
                // Under "OP_PARTNER" the owner's bounds are used as defaults only in "ADD" mode,
                // and other modes leave avPlatnost untouched. Any other parent gets empty
                // validity.
                if (agenda.NadAgenda.ID.Equals("OP_PARTNER"))
                {
                    if (operace.Equals("ADD"))
                    {
                        avPlatnost.Od = datumOd;
                        avPlatnost.Do = datumDo;
                    }
                }
                else
                {
                    avPlatnost.Od = (CYVETO.CYVETOFramework.DBDateTime)(string)null;
                    avPlatnost.Do = (CYVETO.CYVETOFramework.DBDateTime)(string)null;
                }

            }



        }



        /// <summary>
        /// On failure, DialogResult is reset to None so the dialog stays open for correction.
        /// </summary>
        void btnUloz_Click(object sender, EventArgs e)
        {
            if (Save())
                this.Thisform.Close();
            else
                this.Thisform.DialogResult = DialogResult.None;

        }

        void btnUlozAPridej_Click(object sender, EventArgs e)
        {
            // After a successful save, the form is reset for another new account without closing.
            // Unlike the new-account path of NactiData, the head-account box is simply unchecked
            // rather than decided by ExistHeadAccount. Under "OP_PARTNER" the owner bounds become
            // defaults whatever the previous mode was.
            if (Save())
            {
                _cBankovniUcty.Reset();
                this.NadpisNadForm = "Bankovní účty - zadání nového";
                operace = "ADD";
                ciselnikBanka.Key = null;
                txtUcet.Text = null;
                txtUcetIBAN.Text = null;
                txtSpecS.Text = null;
                txtVarS.Text = null;
                txtPoznamka.Text = null;
                ckHlavniUcet.Checked = false;
                txtKodSWIFTBIC.Text = null;
                txtAdresaBanky.Text = null;
                chkZahranicniBanka.Checked = false;
                cisMena.Display = domaciMena;
                if (agenda.NadAgenda.ID.Equals("OP_PARTNER"))
                {
                    avPlatnost.Od = datumOd;
                    avPlatnost.Do = datumDo;
                }
                else
                {
                    avPlatnost.Od = (CYVETO.CYVETOFramework.DBDateTime)(string)null;
                    avPlatnost.Do = (CYVETO.CYVETOFramework.DBDateTime)(string)null;
                }
                ucet = null;
                specSymbol = null;
                varSymbol = null;
                kodBanka = null;
                ZvyrazniPovinne(this, true);
            }
        }

        /// <summary>
        /// Returns false with nothing saved when a check fails. If ClientSave throws, it returns
        /// false after passing the exception to UserErrors together with the agenda.
        /// </summary>
        private bool Save()
        {
            if (!CheckControl())
                return false;
            if (!CheckControlOther())
                return false;

            // Values are copied into the business object only after both checks pass.
            _cBankovniUcty.CBanka_id = ciselnikBanka.Key;
            _cBankovniUcty.Ucet = txtUcet.Text;
            _cBankovniUcty.UcetIBAN = txtUcetIBAN.Text;
            _cBankovniUcty.SpecSymbol = txtSpecS.Text;
            _cBankovniUcty.VarSymbol = txtVarS.Text;
            _cBankovniUcty.Poznamka = txtPoznamka.Text;
            _cBankovniUcty.IdObjektu = idObjektu;
            _cBankovniUcty.CObjectName = cObjectName;
            _cBankovniUcty.HlavniUcet = ckHlavniUcet.Checked;
            _cBankovniUcty.CMena_id = cisMena.Key;
            _cBankovniUcty.PlatnostOd = avPlatnost.Od;
            _cBankovniUcty.PlatnostDo = avPlatnost.Do;
            string id = null;

            try
            {
                id = _cBankovniUcty.ClientSave();
                // The cache version is bumped only when ClientSave returned without throwing.
                CYVETO.CYVETOFramework.CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("cCiselnikBankovniUcetPobocka");
            }
            catch (Exception exc)
            {
                CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(exc, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName, agenda);
                return false;
            }

            // The saved account's row is refreshed in ObjektProRefresh and the owner's row in the
            // parent list. If the list satisfies both type checks, both blocks run.
            if (agenda.NadAgenda.Seznam is AvTreeViewSCudly)
            {
                this.ObjektProRefresh.RefreshRow(id, false);
                AvTreeViewSCudly myseznam = (AvTreeViewSCudly)agenda.NadAgenda.Seznam;
                myseznam.RefreshRow(idObjektu.ToString(), false);
            }

            if (agenda.NadAgenda.Seznam is CYVETO.WinControls.Prizpusobeni.ISeznamSCudlySeVsemaVlastnostma)
            {
                this.ObjektProRefresh.RefreshRow(id, false);
                CYVETO.WinControls.Prizpusobeni.ISeznamSCudlySeVsemaVlastnostma myseznam = (CYVETO.WinControls.Prizpusobeni.ISeznamSCudlySeVsemaVlastnostma)agenda.NadAgenda.Seznam;
                myseznam.RefreshRow(idObjektu.ToString(), false);
            }
            return true;
        }

        private void frmPodAgendaBankovniUcty_ClosingForm(object sender, CancelEventArgs e)
        {
            // Drops the business object when the form closes, so it must not be used after
            // closing.
            _cBankovniUcty = null;
        }

        /// <summary>
        /// Checks run in this order: validity against the owner, duplicates, the account number,
        /// the foreign-bank IBAN hint, and the domestic IBAN format. The first refusal or "No"
        /// answer returns false, while a "Yes" answer to a warning continues with the next check.
        /// </summary>
        private bool CheckControlOther()
        {
            bool ok = true;

            // When the owner is bounded on a side but the account is left empty there, the account
            // would be unbounded and would outlast the owner.
            if (((!datumOd.IsNull && avPlatnost.Od.IsNull) || (!datumDo.IsNull && avPlatnost.Do.IsNull)))
            {
                ok = false;
            }

            // Dates are compared as whole days, because rounding the OADate down drops the time of
            // day. For example, an owner start of 45000.42 and an account start of 45000.10 both
            // become 45000 and pass, while 44999.9 becomes 44999 and fails.
            if (!datumOd.IsNull && !avPlatnost.Od.IsNull && !datumDo.IsNull && !avPlatnost.Do.IsNull)
            {
                if (CYVETO.CYVETOFramework.MathEx.RoundDown(datumOd.ToDateTime().ToOADate(), 0) > CYVETO.CYVETOFramework.MathEx.RoundDown(avPlatnost.Od.ToDateTime().ToOADate(), 0)
                    || CYVETO.CYVETOFramework.MathEx.RoundDown(datumDo.ToDateTime().ToOADate(), 0) < CYVETO.CYVETOFramework.MathEx.RoundDown(avPlatnost.Do.ToDateTime().ToOADate(), 0))
                {
                    ok = false;
                }
            }

            if (!ok)
            {
                // A missing owner bound is shown as an empty date placeholder in the warning.
                string datOD = null;
                string datDO = null;
                datOD = datumOd.IsNull ? "__.__.____" : CYVETO.CYVETOFramework.UserFunction.DateTimeFormat(Convert.ToDateTime(datumOd.ToDateTime().ToString()), "DD.MM.RRRR");
                datDO = datumDo.IsNull ? "__.__.____" : CYVETO.CYVETOFramework.UserFunction.DateTimeFormat(Convert.ToDateTime(datumDo.ToDateTime().ToString()), "DD.MM.RRRR");
                AvMessageBox.Show("Platnost bankovního účtu nesmí být větší než platnost pobočky.\n" + "Platnost pobočky [" + datOD + "] - [" + datDO + "]", "Platnost bankovního účtu", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                avPlatnost.Focus();
                return false;
            }

            // Highlights left by an earlier failed attempt are cleared before the checks mark new
            // ones.
            txtUcet.Zvyraznit = false;
            txtUcetIBAN.Zvyraznit = false;
            txtSpecS.Zvyraznit = false;
            txtVarS.Zvyraznit = false;

            bool kontrola = false;
            // Duplicate checks run only when an account number is entered.
            kontrola = !(txtUcet.Text == null);
            if (kontrola)
                kontrola = txtUcet.Text.Length > 0;

            if (kontrola && (cObjectName.Equals("cPobocka") || cObjectName.Equals("cZadavaciRizeniUchazec")))
            {
                // The flag is set when the account number, either symbol or the bank key differs
                // from the loaded snapshot. An empty symbol box against a null snapshot counts as
                // unchanged.
                bool kontrolaZmenyUdaju = false;
                kontrolaZmenyUdaju = ucet != txtUcet.Text;
                if (!kontrolaZmenyUdaju)
                {
                    kontrolaZmenyUdaju = specSymbol != txtSpecS.Text;
                    if (txtSpecS.Text.Equals("") && specSymbol == null)
                        kontrolaZmenyUdaju = false;
                }
                if (!kontrolaZmenyUdaju)
                {
                    kontrolaZmenyUdaju = varSymbol != txtVarS.Text;
                    if (txtVarS.Text.Equals("") && varSymbol == null)
                        kontrolaZmenyUdaju = false;
                }
                if (!kontrolaZmenyUdaju)
                    kontrolaZmenyUdaju = kodBanka != ciselnikBanka.Key;

                Hashtable hsParams = new System.Collections.Hashtable();
                hsParams.Add("ucet", txtUcet.Text);
                // An empty symbol is left out of the parameters, while a null symbol is sent as
                // null.
                if (txtSpecS.Text == null)
                    hsParams.Add("specSymbol", null);
                else
                {
                    if (!txtSpecS.Text.Equals(""))
                        hsParams.Add("specSymbol", txtSpecS.Text);
                }
                if (txtVarS.Text == null)
                    hsParams.Add("varSymbol", null);
                else
                {
                    if (!txtVarS.Text.Equals(""))
                        hsParams.Add("varSymbol", txtVarS.Text);
                }
                hsParams.Add("cBanka_id", ciselnikBanka.Key);
                hsParams.Add("cObject_id", idObjektu.ToString());
                DataTable dt = null;
                // Branch owners run the "cBankovniUctyDuplicity" query, in "ADD" mode always and
                // in "EDIT" mode only when the key data changed. A match on this same owner blocks
                // saving; matches on other branches are listed and the user decides. In any other
                // mode this prompt is skipped.
                if (cObjectName.Equals("cPobocka"))
                {
                    dt = CYVETO.CYVETOFramework.cBaseDataCommunication.VratTabulkuZSQL("cBankovniUctyDuplicity", CYVETO.CYVETOFramework.Session.Current.ID, null, hsParams);
                    string text = "";
                    if ((dt.Rows.Count > 0 && operace.Equals("ADD")) || (dt.Rows.Count > 0 && operace.Equals("EDIT") && kontrolaZmenyUdaju))
                    {
                        bool isOK = false;
                        foreach (DataRow row in dt.Rows)
                        {
                            text += "\n" + row["kodPobocky"].ToString() + " " + row["nazev"].ToString();
                            if (idObjektu.ToString().Equals(row["cObject_id"].ToString()))
                                isOK = true;
                        }
                        if (isOK)
                        {
                            AvMessageBox.Show("Zadaný účet již u této pobočky existuje.", "Duplicitní bankovní účet", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            txtUcet.CYVETOFocus();
                            txtUcet.Zvyraznit = true;
                            txtSpecS.Zvyraznit = true;
                            txtVarS.Zvyraznit = true;
                            return false;
                        }

                        else if (AvMessageBox.Show(string.Format("Zadaný účet již existuje u pobočky:\n{0}\n\nMám pokračovat v ukládání ? ", text), "Duplicitní bankovní účet",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Warning).Equals(DialogResult.No))
                        {
                            txtUcet.CYVETOFocus();
                            txtUcet.Zvyraznit = true;
                            txtSpecS.Zvyraznit = true;
                            txtVarS.Zvyraznit = true;
                            return false;
                        }
                    }
                }
                // The second query, "cBankovniUcetDuplicita", runs for both owner types and
                // includes the validity bounds when they are set. An unsaved account sends a
                // freshly generated Guid as its id, so the parameter is always present.
                if (!avPlatnost.Od.IsNull)
                    hsParams.Add("platnostOd", avPlatnost.Od.ToDateTime());
                if (!avPlatnost.Do.IsNull)
                    hsParams.Add("platnostDo", avPlatnost.Do.ToDateTime());
                if (_cBankovniUcty.ID != null)
                    hsParams.Add("cBankovniUcet_id", _cBankovniUcty.ID);
                else
                    hsParams.Add("cBankovniUcet_id", Guid.NewGuid());
                hsParams.Add("cObjectName", cObjectName);
                dt = CYVETO.CYVETOFramework.cBaseDataCommunication.VratTabulkuZSQL("cBankovniUcetDuplicita", CYVETO.CYVETOFramework.Session.Current.ID, null, hsParams);
                if (dt.Rows.Count > 0)
                {
                    CYVETO.CYVETOFramework.ExceptionCollection myColl = new CYVETO.CYVETOFramework.ExceptionCollection();
                    string DOM = null;
                    string DOO = null;
                    // Only rows whose jednorazovy column is "N" are collected. Each becomes an
                    // error entry keyed by the row's kod, with the account and bank padded to 20
                    // characters.
                    foreach (DataRow row in dt.Rows)
                    {
                        if (row["jednorazovy"].ToString() == "N")
                        {
                            DOM = row["platnostOd"] == System.DBNull.Value ? "__.__.____" : CYVETO.CYVETOFramework.UserFunction.DateTimeFormat(Convert.ToDateTime(row["platnostOd"].ToString()), "DD.MM.RRRR");
                            DOO = row["platnostDo"] == System.DBNull.Value ? "__.__.____" : CYVETO.CYVETOFramework.UserFunction.DateTimeFormat(Convert.ToDateTime(row["platnostDo"].ToString()), "DD.MM.RRRR");
                            CYVETO.CYVETOFramework.Exceptions.HromadnaZmenaException e = new CYVETO.CYVETOFramework.Exceptions.HromadnaZmenaException(row["kod"].ToString(), new Exception("Platný účet: " + (txtUcet.Text + "/" + ciselnikBanka.Display).PadRight(20, Convert.ToChar(" ")) + " platnost od-do [" + DOM + "] - [" + DOO + "]"), CYVETO.CYVETOFramework.Session.Current.ID);
                            myColl.Add(e);
                        }
                    }
                    // Any collected row blocks saving. Answering Yes only shows the list of
                    // duplicates; it does not allow the save.
                    if (myColl.Count > 0)
                    {
                        string text = null;
                        if (cObjectName.Equals("cPobocka"))
                        {
                            if (myColl.Count > 1)
                                text = "u jiných partnerů";
                            else
                                text = "u jiného partnera";
                            myColl.Polozka = "Kód " + text;
                        }
                        else if (cObjectName.Equals("cZadavaciRizeniUchazec"))
                        {
                            if (myColl.Count > 1)
                                text = "u jiných uchazečů tohoto zadávacího řízení";
                            else
                                text = "u jiného uchazeče tohoto zadávacího řízení";
                            myColl.Polozka = "Kód zad.řízení/uchazeč";
                        }
                        myColl.Popis = "Duplicitní bankovní účet a jeho platnost";
                        if (System.Windows.Forms.DialogResult.Yes == CYVETO.WinControls.Basic.AvMessageBox.Show("Zadaný účet již existuje a je platný " + text + ".\n\nPřejete si zobrazit seznam duplicitních účtů ?",
                            "Duplicitní bankovní účet", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                            CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(myColl, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName, agenda);

                        return false;
                    }
                }
            }

            // A one-character account number is refused outright. A number that fails
            // KontrolaBankovniUcet only triggers a warning the user may override.
            bool ucetOk = false;
            bool ibanOk = false;
            if (txtUcet != null)
            {
                if (txtUcet.Text.Length > 0)
                {
                    if (txtUcet.Text.Length < 2)
                    {
                        AvMessageBox.Show("Nesprávně zadaný bankovní účet.\nBankovní účet musí mít délku minimálně dva znaky", "Bankovní účet", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.ActiveControl = txtUcet;
                        txtUcet.CYVETOFocus();
                        txtUcet.Zvyraznit = true;
                        return false;
                    }
                    ucetOk = CYVETO.CYVETOFramework.UserFunction.KontrolaBankovniUcet(txtUcet.Text);
                    if (!ucetOk)
                    {
                        string text = null;
                        text = "Vyplněný bankovní účet nemůže existovat nebo neodpovídá struktura účtu.";

                        if (AvMessageBox.Show(text + "\nMám pokračovat v ukládání ? ", "Bankovní účet",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                        {
                            this.ActiveControl = txtUcet;
                            txtUcet.CYVETOFocus();
                            txtUcet.Zvyraznit = true;
                            return false;
                        }
                        else
                        {
                            txtUcet.Zvyraznit = false;
                        }
                    }
                }
            }

            // A foreign bank with an empty IBAN triggers a recommendation prompt, and answering No
            // blocks saving.
            if (ciselnikBanka.CurrentDataRow != null)
            {
                if (JeZahranicniBanka(ciselnikBanka.CurrentDataRow) && string.IsNullOrWhiteSpace(txtUcetIBAN.Text))
                {
                    if (CYVETO.Prizpusobeni.CYVETOAplication.MessageBox.Show("Pro zahraniční platby je z důvodů poplatků a rychlosti doporučeno zadat účet IBAN.\nOpravdu si přejete pokračovat v ukládání bez jeho vyplnění??", agenda.NadpisNadAgendou, CYVETO.Prizpusobeni.CYVETOMessageBoxButtons.YesNo, CYVETO.Prizpusobeni.CYVETOMessageBoxIcon.Question).Equals(CYVETO.Prizpusobeni.CYVETODialogResult.No))
                        return false;
                }
            }

            if (txtUcetIBAN != null)
            {
                // The IBAN format is checked only for non-foreign banks. The text must be exactly
                // two letters followed by 22 digits with no spaces before KontrolaBankovniUcetIBAN
                // is even consulted. Any other text is treated as invalid and triggers the Yes/No
                // warning.
                if (!JeZahranicniBanka(ciselnikBanka.CurrentDataRow))
                {
                    if (txtUcetIBAN.Text.Length > 0)
                    {
                        ibanOk = false;
                        bool shoda = Regex.IsMatch(txtUcetIBAN.Text, "^[a-zA-Z]{2}[0-9]{22}$");
                        if (shoda)
                            ibanOk = CYVETO.CYVETOFramework.UserFunction.KontrolaBankovniUcetIBAN(txtUcetIBAN.Text);
                        if (!ibanOk)
                        {
                            string text = null;
                            text = "Vložené číslo IBAN neodpovídá mezinárodnímu formátu.";

                            if (AvMessageBox.Show(text + "\nMám pokračovat v ukládání ? ", "BIC kód/SWIFT kód",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                            {
                                this.ActiveControl = txtUcetIBAN;
                                txtUcetIBAN.CYVETOFocus();
                                txtUcetIBAN.Zvyraznit = true;
                                return false;
                            }
                            else
                            {
                                txtUcetIBAN.Zvyraznit = false;
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Fills the disabled bank detail boxes from the selected bank row, or clears them when the
        /// key is null. An empty zahranicniBanka value counts as false. The address parts are
        /// joined with spaces and trimmed at both ends, so an empty street gives "City State".
        /// Changing the checkbox here fires chkZahranicniBanka_CheckedChanged.
        /// </summary>
        void ciselnikBanka_AfterKeyChangeEvent(object sender, string newKey)
        {
            if (newKey == null)
            {
                txtSidloBanky.Text = null;
                txtKodSWIFTBIC.Text = null;
                chkZahranicniBanka.Checked = false;
                txtAdresaBanky.Text = null;
            }
            else
            {
                txtSidloBanky.Text = ciselnikBanka.CurrentDataRow["sidloBanky"].ToString();
                txtKodSWIFTBIC.Text = ciselnikBanka.CurrentDataRow["kodSWIFTBIC"].ToString();
                chkZahranicniBanka.Checked = Convert.ToBoolean(string.IsNullOrEmpty(ciselnikBanka.CurrentDataRow["zahranicniBanka"].ToString()) ? "False" : ciselnikBanka.CurrentDataRow["zahranicniBanka"].ToString());
                txtAdresaBanky.Text = ciselnikBanka.CurrentDataRow["adresaUlice"].ToString() + " " + ciselnikBanka.CurrentDataRow["adresaMestoPSC"].ToString() + " " + ciselnikBanka.CurrentDataRow["stat"].ToString();
                txtAdresaBanky.Text = txtAdresaBanky.Text.TrimStart().TrimEnd();
            }
        }

        void cisMena_AfterKeyChangeEvent(object sender, string newKey)
        {
        }

        /// <summary>
        /// An empty value counts as not foreign; any other value must parse as a boolean.
        /// </summary>
        private static bool JeZahranicniBanka(DataRow row)
        {
            string hodnota = row["zahranicniBanka"].ToString();
            return !string.IsNullOrEmpty(hodnota) && bool.Parse(hodnota);
        }

        /// <summary>
        /// The checkbox is disabled for the user, so this handler follows the bank lookup. Outside
        /// "OLD" mode, a foreign bank makes both the account and the IBAN required and shows "EUR",
        /// while a domestic bank makes the IBAN optional and restores the domestic currency.
        /// </summary>
        void chkZahranicniBanka_CheckedChanged(object sender, EventArgs e)
        {
            if (!agenda.Operace.Equals("OLD"))
            {
                if (chkZahranicniBanka.Checked)
                {
                    txtUcet.Povinne = true;
                    txtUcetIBAN.Povinne = true;
                    cisMena.Display = "EUR";
                }
                else
                {
                    txtUcet.Povinne = true;
                    txtUcetIBAN.Povinne = false;
                    cisMena.Display = domaciMena;
                }
                ZvyrazniPovinne(txtUcet, true);
                ZvyrazniPovinne(txtUcetIBAN, true);
            }
        }

        /// <summary>
        /// Both account boxes are wired to this handler. For a foreign bank, whichever box is
        /// filled becomes required and the other optional; because the IBAN test runs second, it
        /// wins when both are filled. When both are empty, both are required. For a domestic bank
        /// the flags are left as they are.
        /// </summary>
        void txtUcet_TextChanged(object sender, EventArgs e)
        {
            if (!agenda.Operace.Equals("OLD"))
            {
                if (chkZahranicniBanka.Checked)
                {
                    if (!string.IsNullOrEmpty(txtUcet.Text.Trim()))
                    {
                        txtUcet.Povinne = true;
                        txtUcetIBAN.Povinne = false;
                    }
                    if (!string.IsNullOrEmpty(txtUcetIBAN.Text.Trim()))
                    {
                        txtUcet.Povinne = false;
                        txtUcetIBAN.Povinne = true;
                    }
                    if (string.IsNullOrEmpty(txtUcetIBAN.Text.Trim()) && string.IsNullOrEmpty(txtUcet.Text.Trim()))
                    {
                        txtUcet.Povinne = true;
                        txtUcetIBAN.Povinne = true;
                    }
                }

                ZvyrazniPovinne(txtUcet, true);
                ZvyrazniPovinne(txtUcetIBAN, true);
            }
        }

        /// <summary>
        /// Builds the layout and wires the events. Both account boxes share txtUcet_TextChanged,
        /// bank changes go to ciselnikBanka_AfterKeyChangeEvent, and closing goes to
        /// frmPodAgendaBankovniUcty_ClosingForm. The bank detail boxes and the foreign-bank
        /// checkbox are disabled and serve as display only. The variable symbol is limited to 10
        /// characters, the IBAN to 32 and the SWIFT code to 11.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtUcet = new CYVETO.WinControls.Basic.AvTextBox();
            this.lblUcet = new CYVETO.WinControls.Basic.AvLabel();
            this.avLabel1 = new CYVETO.WinControls.Basic.AvLabel();
            this.txtSpecS = new CYVETO.WinControls.Basic.AvTextBox();
            this.avLabel3 = new CYVETO.WinControls.Basic.AvLabel();
            this.txtPoznamka = new CYVETO.WinControls.Basic.AvTextBox();
            this.avLabel4 = new CYVETO.WinControls.Basic.AvLabel();
            this.ckHlavniUcet = new CYVETO.WinControls.Basic.AvCheckBox();
            this.ciselnikBanka = new CYVETO.WinControls.Ciselniky.CiselnikBanka();
            this.avPlatnost = new CYVETO.WinControls.Custom.AvPlatnost();
            this.avLabel5 = new CYVETO.WinControls.Basic.AvLabel();
            this.cisMena = new CYVETO.WinControls.Ciselniky.CiselnikMena();
            this.grbBanka = new System.Windows.Forms.GroupBox();
            this.lblAdresaBanky = new CYVETO.WinControls.Basic.AvLabel();
            this.chkZahranicniBanka = new CYVETO.WinControls.Basic.AvCheckBox();
            this.txtKodSWIFTBIC = new CYVETO.WinControls.Basic.AvTextBox();
            this.lblSidloPobocky = new CYVETO.WinControls.Basic.AvLabel();
            this.txtAdresaBanky = new CYVETO.WinControls.Basic.AvTextBox();
            this.txtSidloBanky = new CYVETO.WinControls.Basic.AvTextBox();
            this.grbUcet = new System.Windows.Forms.GroupBox();
            this.txtUcetIBAN = new CYVETO.WinControls.Basic.AvTextBox();
            this.lblUcetIBAN = new CYVETO.WinControls.Basic.AvLabel();
            this.txtVarS = new CYVETO.WinControls.Basic.AvTextBox();
            this.lblVarS = new CYVETO.WinControls.Basic.AvLabel();
            var avLabel2 = new CYVETO.WinControls.Basic.AvLabel();
            this.DolniPanel.SuspendLayout();
            this.HorniPanel.SuspendLayout();
            this.grbBanka.SuspendLayout();
            this.grbUcet.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnUloz
            // 
            this.btnUloz.Location = new System.Drawing.Point(150, 9);
            this.btnZrus.Location = new System.Drawing.Point(275, 9);
            // 
            // DolniPanel
            // 
            this.DolniPanel.Location = new System.Drawing.Point(0, 459);
            this.DolniPanel.Size = new System.Drawing.Size(500, 40);
            this.DolniPanel.TabIndex = 1;
            // 
            // HorniPanel
            // 
            this.HorniPanel.Controls.Add(this.grbUcet);
            this.HorniPanel.Controls.Add(this.grbBanka);
            this.HorniPanel.Controls.Add(this.avPlatnost);
            this.HorniPanel.Controls.Add(this.ckHlavniUcet);
            this.HorniPanel.Size = new System.Drawing.Size(500, 459);
            this.HorniPanel.TabIndex = 0;
            // 
            // avLabel2
            // 
            avLabel2.GuidProText = "";
            avLabel2.Location = new System.Drawing.Point(32, 61);
            avLabel2.Name = "lblKodSWIFTBIC";
            avLabel2.Size = new System.Drawing.Size(108, 13);
            avLabel2.TabIndex = 93;
            avLabel2.Text = "BIC kód/SWIFT kód:";
            avLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtUcet
            // 
            this.txtUcet.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtUcet.Location = new System.Drawing.Point(146, 19);
            this.txtUcet.Name = "txtUcet";
            this.txtUcet.NenastavovatNahodnouHodnotu = false;
            this.txtUcet.ObjektVyplneneHodnoty = null;
            this.txtUcet.Povinne = true;
            this.txtUcet.Size = new System.Drawing.Size(318, 20);
            this.txtUcet.TabIndex = 10;
            this.txtUcet.TextChanged += new System.EventHandler(txtUcet_TextChanged);
            // 
            // lblUcet
            // 
            this.lblUcet.AutoSize = false;
            this.lblUcet.GuidProText = "frmUtctyOrg.Ucet";
            this.lblUcet.Location = new System.Drawing.Point(46, 22);
            this.lblUcet.Name = "lblUcet";
            this.lblUcet.Size = new System.Drawing.Size(94, 13);
            this.lblUcet.TabIndex = 1;
            this.lblUcet.Text = "Účet:";
            this.lblUcet.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // avLabel1
            // 
            this.avLabel1.GuidProText = "frmUtctyOrg.KodBanky";
            this.avLabel1.Location = new System.Drawing.Point(98, 16);
            this.avLabel1.Name = "avLabel1";
            this.avLabel1.Size = new System.Drawing.Size(41, 13);
            this.avLabel1.TabIndex = 1;
            this.avLabel1.Text = "Banka:";
            this.avLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSpecS
            // 
            this.txtSpecS.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtSpecS.Location = new System.Drawing.Point(145, 71);
            this.txtSpecS.Name = "txtSpecS";
            this.txtSpecS.NenastavovatNahodnouHodnotu = false;
            this.txtSpecS.ObjektVyplneneHodnoty = null;
            this.txtSpecS.Size = new System.Drawing.Size(341, 20);
            this.txtSpecS.TabIndex = 30;
            // 
            // avLabel3
            // 
            this.avLabel3.GuidProText = "frmUtctyOrg.SpecSymbol";
            this.avLabel3.Location = new System.Drawing.Point(47, 74);
            this.avLabel3.Name = "avLabel3";
            this.avLabel3.Size = new System.Drawing.Size(94, 13);
            this.avLabel3.TabIndex = 3;
            this.avLabel3.Text = "Specifický symbol:";
            this.avLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPoznamka
            // 
            this.txtPoznamka.AcceptsReturn = true;
            this.txtPoznamka.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtPoznamka.Location = new System.Drawing.Point(145, 151);
            this.txtPoznamka.Multiline = true;
            this.txtPoznamka.Name = "txtPoznamka";
            this.txtPoznamka.NenastavovatNahodnouHodnotu = false;
            this.txtPoznamka.ObjektVyplneneHodnoty = null;
            this.txtPoznamka.Size = new System.Drawing.Size(341, 64);
            this.txtPoznamka.TabIndex = 60;
            // 
            // avLabel4
            // 
            this.avLabel4.GuidProText = "frmUtctyOrg.Poznamka";
            this.avLabel4.Location = new System.Drawing.Point(79, 154);
            this.avLabel4.Name = "avLabel4";
            this.avLabel4.Size = new System.Drawing.Size(60, 13);
            this.avLabel4.TabIndex = 5;
            this.avLabel4.Text = "Poznámka:";
            this.avLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ckHlavniUcet
            // 
            this.ckHlavniUcet.GuidProText = "frmUtctyOrg.HlavniUcet";
            this.ckHlavniUcet.Location = new System.Drawing.Point(3, 378);
            this.ckHlavniUcet.Name = "ckHlavniUcet";
            this.ckHlavniUcet.Size = new System.Drawing.Size(90, 16);
            this.ckHlavniUcet.TabIndex = 2;
            this.ckHlavniUcet.Text = "Hlavní účet";
            this.ckHlavniUcet.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckHlavniUcet.TextAlignCYVETO = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ciselnikBanka
            // 
            this.ciselnikBanka.DalsiWhere = null;
            this.ciselnikBanka.Display = "";
            this.ciselnikBanka.DisplayWidth = 220;
            this.ciselnikBanka.FillText = true;
            this.ciselnikBanka.JsemVeFiltru = false;
            this.ciselnikBanka.Key = null;
            this.ciselnikBanka.Location = new System.Drawing.Point(146, 16);
            this.ciselnikBanka.MaxLength = 32767;
            this.ciselnikBanka.ModAddParams = false;
            this.ciselnikBanka.MultiCiselnikVSestave = null;
            this.ciselnikBanka.Name = "ciselnikBanka";
            this.ciselnikBanka.NenastavovatNahodnouHodnotu = false;
            this.ciselnikBanka.ObjektVyplneneHodnoty = null;
            this.ciselnikBanka.ParametryProAgendu = null;
            this.ciselnikBanka.PictureBoxProNevyplneny = null;
            this.ciselnikBanka.PolozkaContextMenu = null;
            this.ciselnikBanka.Povinne = true;
            this.ciselnikBanka.SeznamZavislychCiselnikuProSpusteniAgendyZCiselniku = null;
            this.ciselnikBanka.Size = new System.Drawing.Size(318, 20);
            this.ciselnikBanka.TabIndex = 0;
            this.ciselnikBanka.VsechnyVyrazy = false;
            this.ciselnikBanka.Where = null;
            this.ciselnikBanka.WHEre = null;
            this.ciselnikBanka.AfterKeyChangeEvent += new CYVETO.WinControls.Custom.KeyChangeEventHandler(this.ciselnikBanka_AfterKeyChangeEvent);
            // 
            // avPlatnost
            // 
            this.avPlatnost.DalsiWhere = null;
            this.avPlatnost.GuidProPravoDO = null;
            this.avPlatnost.GuidProPravoOD = null;
            this.avPlatnost.Horizontalne = true;
            this.avPlatnost.Location = new System.Drawing.Point(3, 400);
            this.avPlatnost.ModAddParams = false;
            this.avPlatnost.Name = "avPlatnost";
            this.avPlatnost.NenastavovatNahodnouHodnotu = false;
            this.avPlatnost.PictureBoxProNevyplneny = null;
            this.avPlatnost.Size = new System.Drawing.Size(256, 48);
            this.avPlatnost.TabIndex = 3;
            this.avPlatnost.VsechnyVyrazy = false;
            // 
            // avLabel5
            // 
            this.avLabel5.GuidProText = "frmUtctyOrg.KodBanky";
            this.avLabel5.Location = new System.Drawing.Point(102, 126);
            this.avLabel5.Name = "avLabel5";
            this.avLabel5.Size = new System.Drawing.Size(37, 13);
            this.avLabel5.TabIndex = 86;
            this.avLabel5.Text = "Měna:";
            this.avLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cisMena
            // 
            this.cisMena.DalsiWhere = null;
            this.cisMena.Display = "";
            this.cisMena.FillText = true;
            this.cisMena.JsemVeFiltru = false;
            this.cisMena.Key = null;
            this.cisMena.Location = new System.Drawing.Point(145, 123);
            this.cisMena.MaxLength = 32767;
            this.cisMena.ModAddParams = false;
            this.cisMena.MultiCiselnikVSestave = null;
            this.cisMena.Name = "cisMena";
            this.cisMena.NenastavovatNahodnouHodnotu = false;
            this.cisMena.ObjektVyplneneHodnoty = null;
            this.cisMena.ParametryProAgendu = null;
            this.cisMena.PictureBoxProNevyplneny = null;
            this.cisMena.PolozkaContextMenu = null;
            this.cisMena.PopisekVisible = false;
            this.cisMena.Povinne = true;
            this.cisMena.SeznamZavislychCiselnikuProSpusteniAgendyZCiselniku = null;
            this.cisMena.Size = new System.Drawing.Size(64, 24);
            this.cisMena.TabIndex = 50;
            this.cisMena.VsechnyVyrazy = false;
            this.cisMena.Where = null;
            this.cisMena.WHEre = null;
            this.cisMena.AfterKeyChangeEvent += new CYVETO.WinControls.Custom.KeyChangeEventHandler(this.cisMena_AfterKeyChangeEvent);
            // 
            // grbBanka
            // 
            this.grbBanka.Controls.Add(this.lblAdresaBanky);
            this.grbBanka.Controls.Add(avLabel2);
            this.grbBanka.Controls.Add(this.chkZahranicniBanka);
            this.grbBanka.Controls.Add(this.txtKodSWIFTBIC);
            this.grbBanka.Controls.Add(this.lblSidloPobocky);
            this.grbBanka.Controls.Add(this.txtAdresaBanky);
            this.grbBanka.Controls.Add(this.txtSidloBanky);
            this.grbBanka.Controls.Add(this.ciselnikBanka);
            this.grbBanka.Controls.Add(this.avLabel1);
            this.grbBanka.Location = new System.Drawing.Point(3, 3);
            this.grbBanka.Name = "grbBanka";
            this.grbBanka.Size = new System.Drawing.Size(492, 140);
            this.grbBanka.TabIndex = 0;
            this.grbBanka.TabStop = false;
            this.grbBanka.Text = "Banka";
            // 
            // lblAdresaBanky
            // 
            this.lblAdresaBanky.GuidProText = "";
            this.lblAdresaBanky.Location = new System.Drawing.Point(66, 113);
            this.lblAdresaBanky.Name = "lblAdresaBanky";
            this.lblAdresaBanky.Size = new System.Drawing.Size(75, 13);
            this.lblAdresaBanky.TabIndex = 94;
            this.lblAdresaBanky.Text = "Adresa banky:";
            this.lblAdresaBanky.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkZahranicniBanka
            // 
            this.chkZahranicniBanka.AutoSize = true;
            this.chkZahranicniBanka.Enabled = false;
            this.chkZahranicniBanka.GuidProText = null;
            this.chkZahranicniBanka.Location = new System.Drawing.Point(145, 38);
            this.chkZahranicniBanka.Name = "chkZahranicniBanka";
            this.chkZahranicniBanka.Size = new System.Drawing.Size(111, 17);
            this.chkZahranicniBanka.TabIndex = 2;
            this.chkZahranicniBanka.Text = "Zahraniční banka";
            this.chkZahranicniBanka.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkZahranicniBanka.TextAlignCYVETO = System.Drawing.ContentAlignment.MiddleRight;
            this.chkZahranicniBanka.UseVisualStyleBackColor = true;
            this.chkZahranicniBanka.CheckedChanged += new System.EventHandler(this.chkZahranicniBanka_CheckedChanged);
            // 
            // txtKodSWIFTBIC
            // 
            this.txtKodSWIFTBIC.Enabled = false;
            this.txtKodSWIFTBIC.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtKodSWIFTBIC.Location = new System.Drawing.Point(145, 61);
            this.txtKodSWIFTBIC.MaxLength = 11;
            this.txtKodSWIFTBIC.Name = "txtKodSWIFTBIC";
            this.txtKodSWIFTBIC.NenastavovatNahodnouHodnotu = false;
            this.txtKodSWIFTBIC.ObjektVyplneneHodnoty = null;
            this.txtKodSWIFTBIC.Size = new System.Drawing.Size(121, 20);
            this.txtKodSWIFTBIC.TabIndex = 3;
            // 
            // lblSidloPobocky
            // 
            this.lblSidloPobocky.GuidProText = "frmUtctyOrg.KodBanky";
            this.lblSidloPobocky.Location = new System.Drawing.Point(17, 91);
            this.lblSidloPobocky.Name = "lblSidloPobocky";
            this.lblSidloPobocky.Size = new System.Drawing.Size(122, 13);
            this.lblSidloPobocky.TabIndex = 90;
            this.lblSidloPobocky.Text = "Pobočka banky - město:";
            this.lblSidloPobocky.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtAdresaBanky
            // 
            this.txtAdresaBanky.Enabled = false;
            this.txtAdresaBanky.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtAdresaBanky.Location = new System.Drawing.Point(145, 113);
            this.txtAdresaBanky.Name = "txtAdresaBanky";
            this.txtAdresaBanky.NenastavovatNahodnouHodnotu = false;
            this.txtAdresaBanky.ObjektVyplneneHodnoty = null;
            this.txtAdresaBanky.Size = new System.Drawing.Size(341, 20);
            this.txtAdresaBanky.TabIndex = 5;
            // 
            // txtSidloBanky
            // 
            this.txtSidloBanky.Enabled = false;
            this.txtSidloBanky.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtSidloBanky.Location = new System.Drawing.Point(145, 87);
            this.txtSidloBanky.Name = "txtSidloBanky";
            this.txtSidloBanky.NenastavovatNahodnouHodnotu = false;
            this.txtSidloBanky.ObjektVyplneneHodnoty = null;
            this.txtSidloBanky.Size = new System.Drawing.Size(341, 20);
            this.txtSidloBanky.TabIndex = 4;
            // 
            // grbUcet
            // 
            this.grbUcet.Controls.Add(this.txtVarS);
            this.grbUcet.Controls.Add(this.lblVarS);
            this.grbUcet.Controls.Add(this.txtUcetIBAN);
            this.grbUcet.Controls.Add(this.txtUcet);
            this.grbUcet.Controls.Add(this.lblUcetIBAN);
            this.grbUcet.Controls.Add(this.lblUcet);
            this.grbUcet.Controls.Add(this.avLabel5);
            this.grbUcet.Controls.Add(this.cisMena);
            this.grbUcet.Controls.Add(this.avLabel4);
            this.grbUcet.Controls.Add(this.txtSpecS);
            this.grbUcet.Controls.Add(this.txtPoznamka);
            this.grbUcet.Controls.Add(this.avLabel3);
            this.grbUcet.Location = new System.Drawing.Point(3, 149);
            this.grbUcet.Name = "grbUcet";
            this.grbUcet.Size = new System.Drawing.Size(492, 223);
            this.grbUcet.TabIndex = 1;
            this.grbUcet.TabStop = false;
            this.grbUcet.Text = "Účet";
            // 
            // txtUcetIBAN
            // 
            this.txtUcetIBAN.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtUcetIBAN.Location = new System.Drawing.Point(146, 45);
            this.txtUcetIBAN.MaxLength = 32;
            this.txtUcetIBAN.Name = "txtUcetIBAN";
            this.txtUcetIBAN.NenastavovatNahodnouHodnotu = false;
            this.txtUcetIBAN.ObjektVyplneneHodnoty = null;
            this.txtUcetIBAN.Size = new System.Drawing.Size(318, 20);
            this.txtUcetIBAN.TabIndex = 20;
            this.txtUcetIBAN.TextChanged += new System.EventHandler(this.txtUcet_TextChanged);
            // 
            // lblUcetIBAN
            // 
            this.lblUcetIBAN.AutoSize = false;
            this.lblUcetIBAN.GuidProText = "frmUtctyOrg.Ucet";
            this.lblUcetIBAN.Location = new System.Drawing.Point(45, 48);
            this.lblUcetIBAN.Name = "lblUcetIBAN";
            this.lblUcetIBAN.Size = new System.Drawing.Size(94, 13);
            this.lblUcetIBAN.TabIndex = 1;
            this.lblUcetIBAN.Text = "Účet IBAN:";
            this.lblUcetIBAN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtVarS
            // 
            this.txtVarS.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtVarS.Location = new System.Drawing.Point(145, 97);
            this.txtVarS.MaxLength = 10;
            this.txtVarS.Name = "txtVarS";
            this.txtVarS.NenastavovatNahodnouHodnotu = false;
            this.txtVarS.ObjektVyplneneHodnoty = null;
            this.txtVarS.Size = new System.Drawing.Size(122, 20);
            this.txtVarS.TabIndex = 40;
            // 
            // lblVarS
            // 
            this.lblVarS.GuidProText = "frmUtctyOrg.SpecSymbol";
            this.lblVarS.Location = new System.Drawing.Point(47, 99);
            this.lblVarS.Name = "lblVarS";
            this.lblVarS.Size = new System.Drawing.Size(89, 13);
            this.lblVarS.TabIndex = 88;
            this.lblVarS.Text = "Variabilní symbol:";
            this.lblVarS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // frmPodAgendaBankovniUcty
            // 
            this.NadpisNadForm = "Bankovní účty";
            this.Name = "frmPodAgendaBankovniUcty";
            this.Size = new System.Drawing.Size(500, 499);
            this.ClosingForm += new System.ComponentModel.CancelEventHandler(this.frmPodAgendaBankovniUcty_ClosingForm);
            this.DolniPanel.ResumeLayout(false);
            this.HorniPanel.ResumeLayout(false);
            this.grbBanka.ResumeLayout(false);
            this.grbBanka.PerformLayout();
            this.grbUcet.ResumeLayout(false);
            this.grbUcet.PerformLayout();
            this.ResumeLayout(false);

        }
    }

}
