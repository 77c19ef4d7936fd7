/*
 * Date-and-time entry that puts an AvTextBoxDatum for the date and an AvAbsTimeBox for the time
 * side by side. DatumCas joins the date part with the picker's time when read, and splits a value
 * between the two when written. Pristup and RefreshSecurityStatus set Enabled from the session
 * rights for GuidProPravo, optionally narrowed by CondList. IsValid, which counts as filled when a
 * date is present, supports required-field checking.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using CYVETO.WinControls.Basic;
using System.ComponentModel;
using CYVETO.WinControls.Interfaces;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Utils;
using CYVETO.CYVETOFramework.Security;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.WinControls.Basic
{
	/// <summary>
	/// DateTimePicker orientovany na DB
	/// </summary>
	public class AvDateTimePicker : AvUserControl, ICheckable, IAutofillControl, ISecurityWinControl
	{
		private AvTextBoxDatum textBoxDatum = null;
		private AvAbsTimeBox timePicker = null;
		#region Security
		private ConditionList condList;
		private string guidProPravo = null;
		private Pristupnosti pristup = Pristupnosti.Write;
		#endregion Security
        /// <summary>
        /// Stored only for the ICheckable contract and never read here.
        /// </summary>
        private object pictureBoxProNevyplneny;
        private bool povinne = false;
        private bool nenastavovatNahodnouHodnotu = false;

		public static string ErrorMessageProNevyplnenyGlobal = "Některé povinné položky nejsou vyplněny.";
		/// <summary>
		/// Starts with AvTextBox's global text. This class's own static message is not read
		/// anywhere in this class.
		/// </summary>
		private string errorMessageProNevyplneny = AvTextBox.ErrorMessageProNevyplnenyGlobal;
		public static string ErrorMessageToolTipProNevyplneneControlkyGlobal = "Špatně či neúplně vyplněno.";

		public AvDateTimePicker()
		{
			initPrvku();
		}

		/// <summary>
		/// Sets up the date box at x=5 with width 100 and the time picker at x=108, so both fit
		/// inside the 204×28 control. Added to Controls in that order with TabIndex 0 and 1.
		/// </summary>
		private void initPrvku()
		{
			this.textBoxDatum = new CYVETO.WinControls.Basic.AvTextBoxDatum();
			this.timePicker = new AvAbsTimeBox();
			// 
			// textBoxDatum
			// 
			this.textBoxDatum.DalsiWhere = null;
			this.textBoxDatum.Location = new System.Drawing.Point(5, 4);
			this.textBoxDatum.ModAddParams = false;
			this.textBoxDatum.Name = "textBoxDatum";
			this.textBoxDatum.ObjektVyplneneHodnoty = null;
			this.textBoxDatum.PictureBoxProNevyplneny = null;
			this.textBoxDatum.ReadOnly = false;
			this.textBoxDatum.Size = new System.Drawing.Size(100, 20);
			this.textBoxDatum.TabIndex = 0;
            this.textBoxDatum.VsechnyVyrazy = false;

			//
			//timePicker
			//
			this.timePicker.AutoSize = true;
			this.timePicker.ShowUpDown = true;
			this.timePicker.Location = new Point(108, 4);
			this.timePicker.Name = "timePicker";
			this.timePicker.Size = new System.Drawing.Size( 70, 23);
			this.timePicker.TabIndex = 1;
            this.timePicker.BackColor = Color.Red;
			// 
			// AvDateTimePicker
			// 
			this.Controls.Add(this.textBoxDatum);
			this.Controls.Add(this.timePicker);
			this.Name = "AvDateTimePicker";
			this.Size = new System.Drawing.Size(204, 28);
		}

		/// <summary>
		/// With no date the result is null, even if a time is set. Otherwise the date's midnight
		/// plus SelectedTime is returned, e.g. date box at noon and picker at 14:30 gives that day
		/// at 14:30.
		/// </summary>
		public DBDateTime DatumCas
		{
			get
			{
                DBDateTime result = null;
				if (!textBoxDatum.Datum.IsNull)
				{
                    DateTime dtNew = ((DateTime)textBoxDatum.Datum).Date;
                    result = dtNew.Add(timePicker.SelectedTime);
				}
				return result;
			}
			set
			{
				// A set value gives its time-of-day to the picker and the whole value to the date
				// box. A null value resets the picker to 00:00 and clears the date.
				if (!value.IsNull)
				{
					timePicker.SelectedTime = value.ToDateTime().TimeOfDay;
					textBoxDatum.Datum = value;
				}
				else
				{ 
					timePicker.SelectedTime = DateTime.MinValue.TimeOfDay;
					textBoxDatum.Datum = value;
				}
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string Text
		{
			// Read-only: the text is built from DatumCas each time and cannot be assigned.
			get
			{
				if (DatumCas.IsNull)
				{
					return "";
				}
				else
				{
					return this.DatumCas.ToString();
				}
			}
		}

        #region Security
        [DefaultValue(null)]
		public string GuidProPravo
		{
			set{guidProPravo = value;}
			get{return guidProPravo;}
		}
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ConditionList CondList
        {
            get { return condList; }
            set { condList = value; }
        }
        [Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Pristupnosti Pristup
		{
			set
			{
				pristup = value;
				refreshniZobrazeni();
			}
			get
			{
				return pristup;
			}
		}
        /// <summary>
        /// Keeps the control enabled only if it is already enabled and access is Write. Because it
        /// reads the current Enabled, a control disabled earlier stays disabled when Pristup goes
        /// back to Write.
        /// </summary>
        private void refreshniZobrazeni()
        {
            if (this.Enabled && pristup.Equals(Pristupnosti.Write))
            {
                this.Enabled = true;
            }
            else
            {
                this.Enabled = false;
            }
        }
		/// <summary>
		/// Does nothing without GuidProPravo. Otherwise it checks Write, then Read, then Deny and
		/// takes the first that matches; zjisti blocks the later checks. If none match, Pristup
		/// keeps its value. The condition-aware overloads are used only when PravaSPodminkama
		/// reports conditions in CondList.
		/// </summary>
		public void RefreshSecurityStatus()
		{
			//// načítám práva podle podmínek
			if (GuidProPravo != null)
			{
				bool zjisti = true;
				// pokud máme podnminky, aplikuju je
                bool existujePodminky = CYVETO.WinControls.Utils.Utils.PravaSPodminkama(CondList);
                if (!existujePodminky)
				{
					// uložit správně práva, ne všelijak
					if (zjisti && (Session.Current.Rights.IsAccessWrite(GuidProPravo)))
					{
						Pristup = Pristupnosti.Write;
						zjisti = false;
					}
					if (zjisti && (Session.Current.Rights.IsAccessRead(GuidProPravo)))
					{
						Pristup = Pristupnosti.Read;
						zjisti = false;
					}
					if (zjisti && (Session.Current.Rights.IsAccessDeny(GuidProPravo)))
					{
						Pristup = Pristupnosti.Deny;
						zjisti = false;
					}
				}
				else
				{
					// uložit správně práva, ne všelijak
					if (zjisti && (Session.Current.Rights.IsAccessWrite(GuidProPravo, CondList)))
					{
						Pristup = Pristupnosti.Write;
						zjisti = false;
					}
					if (zjisti && (Session.Current.Rights.IsAccessRead(GuidProPravo, CondList)))
					{
						Pristup = Pristupnosti.Read;
						zjisti = false;
					}
					if (zjisti && (Session.Current.Rights.IsAccessDeny(GuidProPravo, CondList)))
					{
						Pristup = Pristupnosti.Deny;
						zjisti = false;
					}
				}
			}
		}
		#endregion

		#region ICheckable Members
		// bool zda je treba pri ulozeni zobrazit chybovou hlasku
		[DefaultValue(false)]
		public bool Povinne
		{
			set
			{
                povinne = value;
			}
			get
			{
                return povinne;
			}
		}

		//nastaveni pri nevyplneni control (picture box)
		[DefaultValue(null)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object PictureBoxProNevyplneny
		{
			set{pictureBoxProNevyplneny = value;}
			get{return pictureBoxProNevyplneny;}
		}
		//vraci true pokud je vyplneno datum
		public bool IsValid()
		{
            // A missing time does not count: only the date decides whether the field is filled.
            return !DatumCas.IsNull;
		}

		//vrati nebo nastavi chybovoou hlasku kterou chcete, jinak defaultni
		public virtual string ErrorMessageProNevyplneny
		{
			set{ errorMessageProNevyplneny = value; }
			get{ return errorMessageProNevyplneny; }
		}
		public virtual string ErrorMessageToolTipNadVykricnikemProNevyplneny
		{
			// Always gives AvTextBox's shared tooltip text, not a value kept per instance.
			get{return  AvTextBox.ErrorMessageToolTipProNevyplneneControlkyGlobal; }
		}
		#endregion

		#region IAutofillControl Members

        public bool NenastavovatNahodnouHodnotu
        {
            get { return nenastavovatNahodnouHodnotu; }
            set { nenastavovatNahodnouHodnotu = value; }
        }

        /// <summary>
        /// Never fills in a value and always reports false.
        /// </summary>
        public bool NastavSiNahodnouHodnotu()
        {
            return false;
        }
		#endregion
    }
}
