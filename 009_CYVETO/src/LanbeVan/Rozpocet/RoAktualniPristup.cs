using System;

using CYVETO.CYVETOFramework;

using CYVETO.CYVETOFramework.TransparentProxy;
using System.Data;
using System.Collections;

namespace CYVETO.LanbeVan.Rozpocet
{

  /// <summary>
  /// třída, která vrací nastavení rozpoču a které se definovalo v ms je prostě načítá z usera
  /// </summary>
  public class RoAktualniPristup
  {
    #region overridnuti objektu
    public RoAktualniPristup()
    {
      
    }
    #endregion
  
    #region get section
    /// <summary>
    /// Nastavení viditelnosti pro rozpad
    /// </summary>
    public static Int32 ViditelnostProRozpad
    {
      get
      {
        Hashtable parms = new Hashtable();
        parms.Add("cUcetniRok_id", Session.Current.CUcetniRok_id.ToString());

        // Reads the visibility setting for the session's current accounting year.
        DataTable tab = cBaseDataCommunication.VratTabulkuZSQL(null, 
                                          "cRozUseRozpadViditelnost", Session.Current.ID, 
                                          null, parms);
        // Assumes the query returns at least one row; an empty table throws here.
        return Convert.ToInt32( tab.Rows[0]["viditelnost"].ToString());
      }
    }

    /// <summary>
    /// Nastavení qunatitiy rozpoč. dokladu v rozpočtu
    /// </summary>
    public static Int64 CiselnaRadaRozpDokladu
    {
      get
      {
        String subSection = "Rozpocet\\CiselnaRadaRozpDokladu";

        // The numbering series comes from the user's client config; a missing entry reads as 0.
        Int64 retVal = Convert.ToInt64(AvClientUserConfigSingl.GetProperty(subSection, "0"));

        // Only 0, 5, 7, 8, 9 and 12 are accepted; any other stored value, for example 6, is read
        // back as 0.
        if (retVal != 0 && retVal != 5 && retVal != 7 && retVal != 8 && retVal != 9 && retVal != 12 )
          retVal = 0;

        return retVal;
      }
      set
      {
        // The setter writes any value unchecked; values outside the accepted set read back as 0
        // through the getter.
        String subSection = "Rozpocet\\CiselnaRadaRozpDokladu";

         AvClientUserConfigSingl.SetProperty(subSection, value.ToString());
      }
    }


    /// <summary>
    /// Nastavení qunatitiy rozpoč. dokladu v rozpočtu dle syntetického účtu
    /// </summary>
    public static Int32 CiselnaRadaRozpDokladuDleSyntetiky
    {
      get
      {
        String subSection = "Rozpocet\\CiselnaRadaRozpDokladuDleSyntetiky";

        // A missing entry reads as 1. The value is not range-checked, and text that is not a
        // number throws.
        return Convert.ToInt32(AvClientUserConfigSingl.GetProperty(subSection, "1"));
      }
      set
      {
        String subSection = "Rozpocet\\CiselnaRadaRozpDokladuDleSyntetiky";

        AvClientUserConfigSingl.SetProperty(subSection, value.ToString());
      }
    }


    /// <summary>
    /// Nastavení rozpoč. z financáku
    /// </summary>
    public static Boolean Financak
    {
      get
      {
        String subSection = "Rozpocet\\Financak";

        // Defaults to true when the entry is missing; text other than True or False throws in
        // Convert.ToBoolean.
        return Convert.ToBoolean(AvClientUserConfigSingl.GetProperty(subSection, "true"));
      }
      set
      {
        String subSection = "Rozpocet\\Financak";

        // Boolean.ToString writes True or False, which Convert.ToBoolean reads back regardless of
        // case.
        AvClientUserConfigSingl.SetProperty(subSection, value.ToString());
      }
    }


    /// <summary>
    /// Nastavení rozpoč. z rozpoctářů, kde oddělení nemusí souhlasit
    /// jen při jednoročním rozpočtu!!!
    /// </summary>
    public static Boolean RozpoctarGRC
    {
      get
      {
        String subSection = "Rozpocet\\RozpoctarGRC";

        // Defaults to false; per the summary, relevant only for a single-year budget.
        return Convert.ToBoolean(AvClientUserConfigSingl.GetProperty(subSection, "false"));
      }
      set
      {
        String subSection = "Rozpocet\\RozpoctarGRC";

        AvClientUserConfigSingl.SetProperty(subSection, value.ToString());
      }
    }

    /// <summary>
    /// Nastavení rozpoč. z Spravce Kapitoly
    /// jen pro  jednoročním rozpočtu!!!
    /// </summary>
    public static Boolean SpravceKapitolyGRC
    {
      get
      {
        String subSection = "Rozpocet\\SpravceKapitolyGRC";

        // Defaults to false; per the summary, relevant only for a single-year budget.
        return Convert.ToBoolean( AvClientUserConfigSingl.GetProperty(subSection, "false"));
      }
      set
      {
        String subSection = "Rozpocet\\SpravceKapitolyGRC";

        AvClientUserConfigSingl.SetProperty(subSection, value.ToString());
      }
    }
    
    /// <summary>
    /// Nastavení agregace v rozpadu
    /// </summary>
    public static Boolean AgregaceVRozpadu
    {
        get
        {
            String subSection = "Rozpocet\\AgregaceVRozpadu";
            return Convert.ToBoolean(AvClientUserConfigSingl.GetProperty(subSection, "false"));
        }
        set
        {
            String subSection = "Rozpocet\\AgregaceVRozpadu";

            AvClientUserConfigSingl.SetProperty(subSection, value.ToString());
        }
    }

    /// <summary>
    /// Nastavení FKSPPredCerp v rozpočtu
    /// </summary>
    public static Boolean FKSPPredCerp
    {
        get
        {
            String subSection = "Rozpocet\\FKSPPredCerp";
            return Convert.ToBoolean(AvClientUserConfigSingl.GetProperty(subSection, "false"));
        }
        set
        {
            String subSection = "Rozpocet\\FKSPPredCerp";

            AvClientUserConfigSingl.SetProperty(subSection, value.ToString());
        }
    }

    /// <summary>
    /// Nastavení seskupení mezirocních strovnani rozpoctovych dokladu v rozpadu nastavovanych z financaku podle castek
    /// </summary>
    public static Boolean MezirocniSrovSeskupCastka
    {
        get
        {
            String subSection = "Rozpocet\\MezirocniSrovSeskupCastka";
            // Unlike the other aggregation flags, this one defaults to true when no entry exists.
            return Convert.ToBoolean(AvClientUserConfigSingl.GetProperty(subSection, "true"));
        }
        set
        {
            String subSection = "Rozpocet\\MezirocniSrovSeskupCastka";

            AvClientUserConfigSingl.SetProperty(subSection, value.ToString());
        }
    }

    #endregion
  }
}
