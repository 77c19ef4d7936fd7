using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using System.Collections;
using CYVETO.CYVETOFramework;

namespace CYVETO.WinControls.Ciselniky
{
	/// <summary>
	/// Combo box filled from a named data procedure or from a ready table. The value and display
	/// columns are set from valueMember and displayMember after each load.
	/// </summary>
	public class cbActualObdobi : AvComboBox
	{
		private System.ComponentModel.Container components = null;
		public cbActualObdobi() :
			base()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Nacte data pro v dane proceduve. 
		/// </summary>
		/// <param name="proc">Jmeno procedury</param>
		/// <param name="displayMember">sloupec, ktery se vklada jako vypsany text v combu</param>
		/// <param name="valueMember">sloupec, ktery se vklada jako value combu v parametru select</param>
		public void NactiData(string proc, string displayMember, string valueMember)
		{
			// ValueMember is assigned after DataSource, so it is resolved against the newly bound
			// table.
			DataSource = cBaseDataCommunication.VratTabulkuZSQL(proc, Session.Current.ID);
			ValueMember = valueMember;
			DisplayMember = displayMember;
		}

		/// <summary>
		/// Nacte data pro v dane proceduve s parametry v hashi. 
		/// </summary>
		/// <param name="proc">Jmeno procedury</param>
		/// <param name="displayMember">sloupec, ktery se vklada jako vypsany text v combu</param>
		/// <param name="valueMember">sloupec, ktery se vklada jako value combu v parametru select</param>
		/// <param name="select">hash s dodatecnymi parametry (select, where, having,...)</param>
		public void NactiData(string proc, string displayMember, string valueMember, string select)
		{
			// The select key is added even when select is null, unlike the overload that takes a
			// where clause.
			System.Collections.Hashtable hash = new System.Collections.Hashtable();
			hash.Add("select", select);
			DataSource = cBaseDataCommunication.VratTabulkuZSQL(proc, Session.Current.ID, null, hash);
			ValueMember = valueMember;
			DisplayMember = displayMember;
		}

		/// <summary>
		/// Nacte data pro v dane proceduve s parametry v hashi. 
		/// </summary>
		/// <param name="proc">Jmeno procedury</param>
		/// <param name="displayMember">sloupec, ktery se vklada jako vypsany text v combu</param>
		/// <param name="valueMember">sloupec, ktery se vklada jako value combu v parametru select</param>
		/// <param name="select">hash s dodatecnymi parametry (select, where, having,...)</param>
        /// <param name="where">parametr WHERE pro sestaveni vyberu pro data v ramci datove vrstvy</param>
		public void NactiData(string proc, string displayMember, string valueMember, string select, string where)
		{
			System.Collections.Hashtable hash = new System.Collections.Hashtable();
			// A null select is left out of the hash, so the data layer gets no select entry at
			// all.
			if (select != null)
				hash.Add("select", select);
			DataSource = cBaseDataCommunication.VratTabulkuZSQL(proc, Session.Current.ID, where, hash);
			ValueMember = valueMember;
			DisplayMember = displayMember;
		}


		/// <summary>
		/// Nacte data ze zadane tabulky
		/// </summary>
		/// <param name="dataSource">Nactena data</param>
		/// <param name="displayMember">sloupec, ktery se vklada jako vypsany text v combu</param>
		/// <param name="valueMember">sloupec, ktery se vklada jako value combu v parametru select</param>
		public void NactiData(DataTable dataSource, string displayMember, string valueMember)
		{

			// Binds the given table as it is. No query runs and the session is not used.
			DataSource = dataSource;
			ValueMember = valueMember;
			DisplayMember = displayMember;
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();

		}
		#endregion
	}
}
