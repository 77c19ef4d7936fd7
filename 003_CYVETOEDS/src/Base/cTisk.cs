/*
 * Shows a report chosen by module code plus report code. The code is looked up in a report list to
 * get an id, and the id fetches the report definition. The general path runs the definition's
 * procedure with the caller's where clause and parameters to get the data. The DataSet path uses
 * data the caller already has and marks the titles as a preview. Either way the report opens only
 * when some table has rows; otherwise a warning can be shown.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.Sestavy;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Report;

namespace CYVETO.EDS.Base
{
  public static class cTisk
  {
    public static void ZobrazObecnouSestavu(string kodModul, string kodSestava, string where, Hashtable addp)
    {
      // Defaults to showing the "no data" warning and no extra text.
      ZobrazObecnouSestavu(kodModul, kodSestava, where, addp, true, null);
    }

    public static void ZobrazObecnouSestavu(string kodModul, string kodSestava, string where, Hashtable addp, string doplnkovyText)
    {
      ZobrazObecnouSestavu(kodModul, kodSestava, where, addp, true, doplnkovyText);
    }

    public static void ZobrazObecnouSestavu(string kodModul, string kodSestava, string where, Hashtable addp, bool zobrazitZeNejsouData, string doplnkovyText)
    {
      DBGuid sessionId = Session.Current.ID;
      DataTable sestavy = cBaseDataCommunication.VratTabulkuZSQL("cSestavySeznamAgenda", sessionId);
      string kod = kodModul + kodSestava;
      string idSestavy = null;
      // Apostrophes are doubled so a code such as O'K becomes 'O''K' and still parses as one
      // filter literal.
      DataRow[] nalezene = sestavy.Select("kod='" + kod.Replace("'", "''") + "'");
      // DataTable.Select compares strings without regard to case by default, so several rows may
      // match. The loop then takes the first exact-case match. With no match at all idSestavy
      // stays null and is still passed on to fetch the definition.
      if (nalezene.Length == 1)
      {
        idSestavy = nalezene[0]["id"].ToString();
      }
      else
      {
        foreach (DataRow dr in nalezene)
        {
          if (dr["kod"].ToString() == kod)
          {
            idSestavy = dr["id"].ToString();
            break;
          }
        }
      }

      DefiniceSestavy definice = cDefiniceSestavySingl_Proxy.VratDefiniciSestavyZID(idSestavy, sessionId);
      // The definition's IDProc names the procedure that produces the report data, filtered by
      // where and addp.
      DataSet data = cBaseDataCommunication.VratDataSetZSQL(definice.IDProc.ToString(), sessionId, where, addp);

      // Data counts as present when any table has at least one row; a null DataSet counts as none.
      bool jsouData = false;
      if (data != null)
      {
        foreach (DataTable dt in data.Tables)
        {
          if (dt.Rows.Count > 0)
          {
            jsouData = true;
            break;
          }
        }
      }

      if (jsouData)
      {
        ShowReport.ReportGrid(null, null, definice.PathRpt.ToString(), false, true, definice.Portrait.ToBoolean(), false, data, false, null,
          definice.CisloSestavy.ToString(), definice.Text.ToString(), doplnkovyText, null);
      }
      else if (zobrazitZeNejsouData)
      {
        AvMessageBox.Show("Nebyla nalezena žádná data pro tisk sestavy.", "Varování", MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
    }

    public static void ZobrazObecnouSestavuDataSet(string kodModul, string kodSestava, DataSet dataProSestavu, bool zobrazitZeNejsouData)
    {
      DBGuid sessionId = Session.Current.ID;
      // Looks the code up in cSestavySeznam instead of the agenda list used by
      // ZobrazObecnouSestavu, so the two entry points may find different reports for the same
      // code.
      DataTable sestavy = cBaseDataCommunication.VratTabulkuZSQL("cSestavySeznam", sessionId);
      string kod = kodModul + kodSestava;
      string idSestavy = null;
      DataRow[] nalezene = sestavy.Select("kod='" + kod.Replace("'", "''") + "'");
      if (nalezene.Length == 1)
      {
        idSestavy = nalezene[0]["id"].ToString();
      }
      else
      {
        foreach (DataRow dr in nalezene)
        {
          if (dr["kod"].ToString() == kod)
          {
            idSestavy = dr["id"].ToString();
            break;
          }
        }
      }

      DefiniceSestavy definice = cDefiniceSestavySingl_Proxy.VratDefiniciSestavyZID(idSestavy, sessionId);

      bool jsouData = false;
      if (dataProSestavu != null)
      {
        foreach (DataTable dt in dataProSestavu.Tables)
        {
          if (dt.Rows.Count > 0)
          {
            jsouData = true;
            break;
          }
        }
      }

      if (jsouData)
      {
        // No extra text is passed here, and both the number and the title get the " - NÁHLED"
        // suffix.
        ShowReport.ReportGrid(null, null, definice.PathRpt.ToString(), false, true, definice.Portrait.ToBoolean(), false, dataProSestavu, false, null,
          definice.CisloSestavy.ToString() + " - NÁHLED", definice.Text.ToString() + " - NÁHLED", null, null);
      }
      else if (zobrazitZeNejsouData)
      {
        AvMessageBox.Show("Nebyla nalezena žádná data pro tisk sestavy.", "Varování", MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
    }
  }
}
