/*
 * Holds two small helpers for filter and option data. cFiltrTypeMapping stores column, type-name
 * and real-type triples in the order they are added and hands them back as parallel arrays.
 * cOptions is a string-keyed hash in which adding an existing key replaces its value. It can be
 * exported to a two-column DataTable ("klic", "hodnota") and merged back from one.
 */
using System;
using System.Collections;
using System.Data;

using CYVETO.CYVETOFramework;
using CYVETO.Sys;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.EDS.Base
{
  internal class cFiltrTypeMapping
  {

    class cFiltrTypeMappingItem
    {
      public string sloupec;
      public string typ;
      public System.Type realType;

      public cFiltrTypeMappingItem(string sloupec, string typ, Type realType)
      {
        this.sloupec = sloupec;
        this.typ = typ;
        this.realType = realType;
      }
    }

    ArrayList list = new ArrayList();

    public void Add(string sloupec, string typ, Type realType)
    {
      list.Add(new cFiltrTypeMappingItem(sloupec, typ, realType));
    }

    /// <summary>
    /// Returns three arrays of length list.Count where index i of each holds the item from the i-th
    /// Add call; an empty mapping yields three zero-length arrays.
    /// </summary>
    public void GetItems(ref string[] dataSetNames, out string[] sloupce, out string[] typy, out Type[] realTypy)
    {
      sloupce = new string[list.Count];
      typy = new string[list.Count];
      realTypy = new Type[list.Count];
      for (int i = 0; i < list.Count; i++)
      {
        sloupce[i] = ((cFiltrTypeMappingItem)list[i]).sloupec;
        typy[i] = ((cFiltrTypeMappingItem)list[i]).typ;
        realTypy[i] = ((cFiltrTypeMappingItem)list[i]).realType;     
      }
    }

  }
   

  
  /* Trida pro dlouzeni optani  */
  public class cOptions : IsHash
  {

    public void AddOption(string klic, string hodnota)
    {
      // Removing first lets a repeated key overwrite its value, because Hashtable.Add throws on an
      // existing key.
      if(ContainsKey(klic)) Remove(klic);
      Add(klic, hodnota);
    }

    public string GetOption (string klic)
    {
      if(ContainsKey(klic)) return this[klic].ToString(); else return null;
    }

		public DataTable VratDT()
		{
			DataTable dt = new DataTable("Options");
			dt.Columns.Add("klic");
			dt.Columns.Add("hodnota");
			DataRow dr;
			// Rows come out in Hashtable enumeration order, not in the order the options were
			// added.
			foreach (DictionaryEntry de in this)
			{
				dr = dt.NewRow();
				dr["klic"] = de.Key;
				dr["hodnota"] = de.Value;
				dt.Rows.Add(dr);
			}
			return dt;
		}

		/// <summary>
		/// Merges rather than replaces: keys already present but absent from the table stay, and a
		/// later row with the same key wins; a DBNull cell becomes an empty string through
		/// ToString.
		/// </summary>
		public void ZpracujDT(DataTable dt)
		{
			foreach (DataRow dr in dt.Rows)
			{
				AddOption(dr["klic"].ToString(), dr["hodnota"].ToString());
			}
		}
	}

}
