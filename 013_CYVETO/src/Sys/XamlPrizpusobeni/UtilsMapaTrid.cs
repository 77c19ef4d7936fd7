using System;
using System.Data;
using System.Reflection;

namespace CYVETO.Sys.XamlPrizpusobeni
{
    /// <summary>
    /// Mapa trid podle jmena pro definice obrazovek (MDANameAttribute, "Assembly:Trida"): pod jednim
    /// jmenem je XAML trida a jeji WinForms protejsek (napr. SSWROGrid a AvROGrid).
    /// </summary>
    public static class UtilsMapaTrid
    {
        /// <summary>
        /// Radek na jmeno (sloupec mdaName, podle nej je pohled setriden) se sloupci assemblyWinForm,
        /// classNameWinForm (trida odvozena od WinForms Control), assemblyXaml, classNameXaml (ostatni
        /// tridy) a xmlnsType / xmlnsTypeHost (plne jmeno XAML / WinForms tridy).
        /// </summary>
        public static DataView GetMapaTrid()
        {
            DataTable mapa = new DataTable("MapaTrid");
            foreach (string sloupec in new string[] { "mdaName", "xmlnsType", "xmlnsTypeHost", "assemblyWinForm", "classNameWinForm", "assemblyXaml", "classNameXaml" })
                mapa.Columns.Add(sloupec, typeof(string));
            mapa.PrimaryKey = new DataColumn[] { mapa.Columns["mdaName"] };

            foreach (Type typ in typyAplikace())
            {
                MDANameAttribute jmeno = (MDANameAttribute)System.Attribute.GetCustomAttribute(typ, typeof(MDANameAttribute), false);
                if (jmeno == null || string.IsNullOrEmpty(jmeno.Name))
                    continue;
                DataRow radek = mapa.Rows.Find(jmeno.Name);
                if (radek == null)
                {
                    radek = mapa.NewRow();
                    radek["mdaName"] = jmeno.Name;
                    mapa.Rows.Add(radek);
                }
                if (typeof(System.Windows.Forms.Control).IsAssignableFrom(typ))
                {
                    radek["assemblyWinForm"] = typ.Assembly.GetName().Name;
                    radek["classNameWinForm"] = typ.FullName;
                    radek["xmlnsTypeHost"] = typ.FullName;
                }
                else
                {
                    radek["assemblyXaml"] = typ.Assembly.GetName().Name;
                    radek["classNameXaml"] = typ.FullName;
                    radek["xmlnsType"] = typ.FullName;
                }
            }
            DataView pohled = new DataView(mapa);
            pohled.Sort = "mdaName";
            return pohled;
        }

        /// <summary>
        /// Typy aplikace; typy, ktere nejde nacist (chybejici knihovna), se vynechaji.
        /// </summary>
        private static Type[] typyAplikace()
        {
            try
            {
                return typeof(UtilsMapaTrid).Assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return Array.FindAll(e.Types, t => t != null);
            }
        }
    }
}
