using System;
using System.Collections;

namespace CYVETO.CYVETOFramework
{
    public class ParametryProAgendu
    {
        string id;
        string where;
        Hashtable additionalParms;

       public ParametryProAgendu()
       {
       }

       public string ID
       {
           get { return id;}
           set { id=value;}
       }

       public string Where
       {
           get { return where; }
           set { where = value; }
       }

       public Hashtable AdditionalParms
       {
           get { return additionalParms; }
           set { additionalParms = value; }
       }

       /// <summary>
       /// Metoda sparuje klucNahradhy a logikuVytvoreniaHashu do Dest
       /// </summary>
       /// <param name="source">Hash s klucom parametra a logikouVytvaraniaHashu</param>
       /// <param name="dest">Hash s klucom parametra a druhom paramertu z DataView</param>
       public static Hashtable Marge(Hashtable source, Hashtable dest)
       {
           // Throws on a null dest; source must not be null either.
           Hashtable vysledek =(Hashtable) dest.Clone();

           // Every key must be a string, or the cast in foreach throws InvalidCastException. A
           // source value overwrites a dest value with the same key, and that change is made on
           // the returned copy, not on dest.
           foreach (string key in source.Keys)
           {
               if (vysledek.Contains(key))
                   vysledek[key] = source[key];
               else
                   vysledek.Add(key, source[key]);
           }

           return vysledek;
       }

    }
}
