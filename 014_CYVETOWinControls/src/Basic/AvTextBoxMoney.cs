/*
 * A money text box built on the masked text box: it reads and writes its content as a DBDecimal
 * through Hodnota and raises ValueChanged on every text change. Pressing '*' opens a
 * frmTextBoxMoneyAdd window placed over the box and disables the box while the window is open.
 * When that window closes with a value to take, the value is added to the current amount, the
 * previous Enabled state is restored and focus comes back. The letters K, Z and O in the mask
 * carry the allowed sign range, which RozsahHodnot reads and rewrites.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Interfaces;
using CYVETO.WinControls.Utils;

namespace CYVETO.WinControls.Basic
{
    public class AvTextBoxMoney : AvTextBoxMask, ISourceProFiltry
    {
        /// <summary>
        /// zaobe_jen_kladne shares its value with PouzeKladna, so the two compare equal and the
        /// RozsahHodnot getter returns that value as PouzeKladna.
        /// </summary>
        public enum KladneZaporneOboji
        {
            PouzeKladna,
            PouzeZaporna,
            Oboji,
            zaobe_jen_kladne = PouzeKladna
        }

        /// <summary>
        /// Enabled as it was when the calculator opened; the closing handler writes it back before
        /// moving focus.
        /// </summary>
        bool puvodniEnabled;
        private frmTextBoxMoneyAdd frmTBMA;
        /// <summary>
        /// The '*' shortcut works only when this application-wide switch and the per-instance flag
        /// below are both true and the box is not ReadOnly.
        /// </summary>
        static bool povolCelyAplikaciPridavatVNovymTextBoxuMoney = true;

        bool povolPridavatVNovymTextBoxu = true;

        bool nulaJeValidni = false;

        public AvTextBoxMoney()
        {
            Mask = "%#15,2OF ";
            ZobrazitMasku = false;

            this.TextChanged += new EventHandler(AvTextBoxMoney_TextChanged);
        }

        /// <summary>
        /// Loops until NextDouble returns a non-zero value, so the scaled result always lies in the
        /// open range 0 to 1000; for example, 0.4321 becomes 432.1. The Hodnota setter then rounds
        /// it to the mask's decimal places.
        /// </summary>
        public override bool NastavSiNahodnouHodnotu()
        {
            bool res = false;

            if (!NenastavovatNahodnouHodnotu)
            {
                Random rndm = new Random();
                double rndmHodnota = 0;
                while (rndmHodnota == 0)
                    rndmHodnota = rndm.NextDouble();

                Hodnota = Convert.ToDecimal(rndmHodnota * 1000);
                res = true;
            }

            return res;
        }

        public static bool PovolCelyAplikaciPridavatVNovymTextBoxuMoney
        {
            get { return povolCelyAplikaciPridavatVNovymTextBoxuMoney; }
        }

        [Browsable(false),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool PovolPridavatVNovymTextBoxu
        {
            get { return povolPridavatVNovymTextBoxu; }
            set { povolPridavatVNovymTextBoxu = value; }
        }

        protected override void avTextBoxMask_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Any exception raised while opening the calculator is reported here, so the key
                // press still reaches the base handler below.
                if (povolCelyAplikaciPridavatVNovymTextBoxuMoney && !this.ReadOnly &&
                    (povolPridavatVNovymTextBoxu && e.KeyChar == '*'))
                    showCalculator();
            }
            catch (Exception ex)
            {
                CYVETOErrors.UserErrors(ex);
            }

            // The base handler runs for every key, including the '*' that opened the calculator.
            base.avTextBoxMask_KeyPress(sender, e);
        }

        void showCalculator()
        {
            int posX = 0;
            int posY = 0;

            #region získání správných souřadnic pro umístění panelu
            try
            {
                // procházím všechny rodiče, až do formu
                for (Control aktual = this; aktual.Parent != null; aktual = aktual.Parent)
                {
                    posX += aktual.Left;
                    posY += aktual.Top;

                    // For this host type the host window's own position is added as well, so the
                    // total becomes a screen position.
                    if (aktual is WinControls.Custom.AvFormBasedOnUserControl)
                    {
                        if (((WinControls.Custom.AvFormBasedOnUserControl)aktual).Thisform != null)
                        {
                            posX += ((WinControls.Custom.AvFormBasedOnUserControl)aktual).Thisform.Left;
                            posY += ((WinControls.Custom.AvFormBasedOnUserControl)aktual).Thisform.Top;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // int.MinValue in both coordinates is what is passed to ZobrazSe when the position
                // could not be computed.
                posX = int.MinValue;
                posY = int.MinValue;

                CYVETOErrors.UserErrorsDeveloperOnly(ex);
            }
            #endregion

            puvodniEnabled = this.Enabled;
            // The box stays disabled until frmTBMA_Closing restores puvodniEnabled, so no typing
            // can happen while the calculator is open.
            this.Enabled = false;

            frmTBMA = new frmTextBoxMoneyAdd();
            // The calculator gets this mask with the sign letters K and Z turned into O, which by
            // RozsahHodnot's mapping is the range that allows both signs.
            frmTBMA.NastavMasku(this.Mask.ToUpper().Replace('K', 'O').Replace('Z', 'O'));
            frmTBMA.Closing += new System.ComponentModel.CancelEventHandler(frmTBMA_Closing);

            frmTBMA.ZobrazSe(posX, posY, this.Width);
        }

        /// <summary>
        /// Restores Enabled first so that CYVETOFocus can move focus back to this box.
        /// </summary>
        void frmTBMA_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                this.Enabled = puvodniEnabled;

                // Only a close that sets VemSiHodnotu changes the amount. A zero result is
                // skipped, and the flag is cleared so a later close of the same window adds
                // nothing.
                if (frmTBMA.VemSiHodnotu)
                {
                    if (frmTBMA.Hodnota != 0)
                    {
                        this.Hodnota += frmTBMA.Hodnota;
                    }

                    frmTBMA.NastavVemSiHodnotu(false);
                }

                CYVETOFocus();
            }
            catch (Exception ex)
            {
                CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
            }
            Utils.Utils.AvApplicationDoEvents();
        }

        public KladneZaporneOboji RozsahHodnot
        {
            get
            {
                // The first K found wins over any Z. A letter at index 0 is not counted.
                if (Mask.IndexOf('K') > 0)
                    return KladneZaporneOboji.PouzeKladna;
                else if (Mask.IndexOf('Z') > 0)
                    return KladneZaporneOboji.PouzeZaporna;
                else
                    return KladneZaporneOboji.Oboji;
            }
            set
            {
                // Each case rewrites every sign letter in the mask to the chosen one. For example,
                // with PouzeKladna, "%#15,2OF " becomes "%#15,2KF ".
                switch (value)
                {
                    case KladneZaporneOboji.PouzeKladna:
                        Mask = Mask.Replace('Z', 'K').Replace('O', 'K');
                        break;
                    case KladneZaporneOboji.PouzeZaporna:
                        Mask = Mask.Replace('K', 'Z').Replace('O', 'Z');
                        break;
                    default:
                        Mask = Mask.Replace('Z', 'O').Replace('K', 'O');
                        break;
                }
            }
        }


        EventHandler valueChanged;
        /// <summary>
        /// Add and remove swap the delegate with Interlocked.CompareExchange and retry until no
        /// other thread changed the field between the read and the swap. This lets subscribe and
        /// unsubscribe run without a lock.
        /// </summary>
        public event System.EventHandler ValueChanged
        {
            add
            {
                EventHandler handler;
                EventHandler preSeth;

                handler = valueChanged;
                do
                {
                    preSeth = handler;
                    EventHandler newHandler = (EventHandler)Delegate.Combine(preSeth, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref valueChanged, newHandler, preSeth);
                }
                while (handler != preSeth);
            }
            remove
            {
                EventHandler handler;
                EventHandler preSeth;

                EventHandler newHandler;
                handler = valueChanged;
                do
                {
                    preSeth = handler;
                    newHandler = (EventHandler)Delegate.Remove(preSeth, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref valueChanged, newHandler, preSeth);
                }
                while (handler != preSeth);
            }
        }

        /// <summary>
        /// ValueChanged is raised for every TextChanged, with the same EventArgs, whether the
        /// change came from typing or from the Hodnota setter.
        /// </summary>
        void AvTextBoxMoney_TextChanged(object sender, EventArgs e)
        {
            if (valueChanged != null) valueChanged(this, e);
        }


        [DefaultValue(false)]
        public bool IsZeroValid
        {
            get { return nulaJeValidni; }
            set { nulaJeValidni = value; }
        }

        public override bool IsValid()
        {
            // An empty value is reported as invalid, and as a side effect the box is set to 0.
            if (Hodnota.IsNull)
            {
                Hodnota = 0;
                return false;
            }
            else
            {
                // Zero is valid only when IsZeroValid is true. Any other non-null value passes.
                if (Hodnota.ToDecimal() == 0)
                    if (!nulaJeValidni)
                        return false;

                return true;
            }

        }

        [Browsable(false),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual DBDecimal Hodnota
        {
            get
            {
                DBDecimal hodnota = DBDecimal.Null;
                // The value comes from the string form of CiselnaHodnota, converted to DBDecimal
                // on assignment.
                hodnota = CiselnaHodnota.ToString();

                return hodnota;
            }
            set
            {
                if (value.IsNull)
                    base.Text = "";
                else
                {
                    // The value is rounded half away from zero to MaxPocetDesetinnychMist places.
                    // With 2 places, 1.005 becomes 1.01 and -1.005 becomes -1.01.
                    decimal hodnotaPDvlozenaDoTextboxu = Math.Round(value.ToDecimal(), this.MaxPocetDesetinnychMist, MidpointRounding.AwayFromZero);
                    // A value with the wrong sign for KladnaZapornaOboji is written as "0". For
                    // example, under Kladna, -3.456 rounds to -3.46 and the text becomes "0".
                    switch (this.KladnaZapornaOboji)
                    {
                        case KladnaZapornaObojiEnum.Kladna:
                            if (hodnotaPDvlozenaDoTextboxu < 0)
                                base.Text = "0";
                            else
                                base.Text = hodnotaPDvlozenaDoTextboxu.ToString();
                            break;
                        case KladnaZapornaObojiEnum.Zaporna:
                            if (hodnotaPDvlozenaDoTextboxu > 0)
                                base.Text = "0";
                            else
                                base.Text = hodnotaPDvlozenaDoTextboxu.ToString();
                            break;
                        default:
                            base.Text = hodnotaPDvlozenaDoTextboxu.ToString();
                            break;
                    }



                }
            }
        }
    }
}
