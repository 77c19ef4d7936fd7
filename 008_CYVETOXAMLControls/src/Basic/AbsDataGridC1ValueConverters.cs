using System;
using System.Windows;
using System.Windows.Data;
using System.Globalization;
using System.Collections.Generic;
using System.Linq;

namespace CYVETO.XAMLControls.Basic
{
    /// <summary>
    /// Základní abstraktní třída pro tvorbu CYVETO hodnotových konvertorů pro XAML controlu C1DataGrid.
    /// </summary>
    public abstract class CYVETOValueConverter : IValueConverter
    {
        /// <summary>
        /// Singleton mechanizmus pro tvorbu instanci. Úloha je zaručit, aby každá z instancí hodnotových konvertorů tj. hodnotového konvertoru pro řetězec, pro DateTime, pro Decimal, Int atd.
        /// existovala pouze právě jednou. Díky tomuto poznatku si šetříme zbytečný výkon.
        /// </summary>
        private static List<CYVETOValueConverter> instances = new List<CYVETOValueConverter>();

        /// <summary>
        /// Vlastnost poskytuje string, který se použije pouze při standardním zobrazení daného typu hodnoty v datagridu a které se předká ke standardnímu formátovaní řetězce
        /// jako první parametr. Předpokladem pro správné fungování této vlastnosti je STANDARDNÍ zobrazení daného typu hodnoty v datagridu. Tyto stringy jsou naprosto nezbytné pro
        /// formátovaní typů v tiskových a exportových sestavách.
        /// </summary>
        public abstract string StringFormat { get; }

        /// <summary>
        /// Vrací datový typ, pro kterou je daná instance vyrobena.
        /// </summary>
        public abstract Type DataType { get; }

        /// <summary>
        /// Metoda provede adekvátní konverzi z nepárazitující hodnotové reprezentace v datovém modelu pro aktuální datový typ do párazitující hodnotové reprezentace v textu
        /// při standardním zobrazení hodnot v datagridu.
        /// </summary>
        /// <param name="value">Nepárazitující hodnota datového typu</param>
        /// <returns>Párazitující hodnota datového typu</returns>
        protected virtual object convert(object value)
        {
            // Null passes through unchanged, and so does any value when StringFormat is empty.
            object ret = value;
            if(value != null && !String.IsNullOrEmpty(StringFormat))
            {
                // String.Format uses the current culture, matching the culture the date patterns
                // are read from.
                ret = String.Format(StringFormat, value);
            }
            return ret;
        }

        /// <summary>
        /// Konvertuje hodnotu value pro zobrazení v Cell v závislosti na StringFormat CYVETOValueConverter-u. 
        /// </summary>
        /// <param name="value">Hodnota pro zkonvertování</param>
        /// <param name="targetType">Typ do kterého se má zkonvertovat -> nepoužívá se</param>
        /// <param name="parameter">Další parametr -> nepoužívá se</param>
        /// <param name="culture">Kultura ve které se provádí zkonvertovaní -> nepoužívá se</param>
        /// <returns>Zkonvertovaná hodnota value</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return convert(value);
        }

        /// <summary>
        /// Vrací zpět hodnotu value ze zkonvertované v Convert. (Nepoužívá se)
        /// </summary>
        /// <param name="value">Hodnota ke zpětné konverzi</param>
        /// <param name="targetType">Typ do kterého se má zkonvertovat -> nepoužívá se</param>
        /// <param name="parameter">Další parametr -> nepoužívá se</param>
        /// <param name="culture">Kultura ve které se provádí zkonvertovaní -> nepoužívá se</param>
        /// <returns>Zpětně zkonvertovaná hodnota value</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Returns the displayed value unchanged; the formatted text is not parsed back to the
            // model type.
            return value;
        }

        /// <summary>
        /// Metoda poskytuje výrobu instancí konvertorů typu CYVETOValueConverter. Výrobu instancí provádí vždy pomocí metody Singleton. Pro DataType Decimal je nezbytné předat ještě
        /// parametr pocetDesetinnychMist.
        /// </summary>
        /// <typeparam name="T">Typ instance CYVETOValueConverter-u</typeparam>
        /// <param name="pocetDesetinnychMist">Počet desetinných míst u decimal hodnot</param>
        /// <returns>Instance hodnotového konvertoru CYVETOValueConveter</returns>
        public static T VratInstanci<T>(int? pocetDesetinnychMist = null) where T : CYVETOValueConverter
        {
            // Instances are cached per type, and for the decimal converter per decimal-place
            // count. The static list has no locking, so it must be used from the UI thread only.
            T ret = null;
            // Without a place count the lookup takes the first decimal converter found, whatever
            // count it was built with. That may not be the default of 2.
            if (pocetDesetinnychMist != null && typeof(T) == typeof(CYVETODecimalValueConverter))
            {
                ret = (T) instances.FirstOrDefault(vc => vc.GetType() == typeof(T) && ((CYVETODecimalValueConverter)vc).PocetDesetinnychMist == pocetDesetinnychMist.Value);
            }
            else
            {
                ret = (T) instances.FirstOrDefault(vc => vc.GetType() == typeof (T));
            }
            if(ret == null)
            {
                if(pocetDesetinnychMist != null && typeof (T) == typeof (CYVETODecimalValueConverter))
                {
                    // Needs a public constructor taking a single int; only the decimal converter
                    // is given the count.
                    var ctor = typeof(T).GetConstructor(new Type[] { typeof(int) });
                    ret = (T)ctor.Invoke(new object[]{pocetDesetinnychMist.Value});
                }
                else
                {
                    // Every other converter type must have a public parameterless constructor, or
                    // GetConstructor returns null and Invoke throws.
                    ret = (T)typeof (T).GetConstructor(new Type[] {}).Invoke(new object[] {});
                }
                // Cached instances live for the whole process, so a converter must hold no
                // per-grid state.
                instances.Add(ret);
            }
            
            return ret;
        }
    }

    /// <summary>
    /// Konvertor pro hodnoty datumu s časem v datagridech. Metoda dodává při konverzi datum i s časem.
    /// </summary>
    public class CYVETODateTimeValueConverter : CYVETOValueConverter
    {
        /// <summary>
        /// Vlastnost poskytuje string, který se použije pouze při standardním zobrazení daného typu hodnoty v datagridu a které se předká ke standardnímu formátovaní řetězce
        /// jako první parametr. (Pro tento typ se poskytuje formát krátkého data a krátkého času podle aktuální kultury)
        /// </summary>
        public override string StringFormat
        {
            get
            {
                // Read on every access, so a culture change after caching is still honoured.
                string sdpStr = System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortDatePattern;
                string sctpStr = System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortTimePattern;
                // The same argument is formatted twice, e.g. "{0:d.M.yyyy} {0:H:mm}" gives
                // "5.3.2024 14:07".
                return "{0:" + sdpStr + "} {0:" + sctpStr + "}";
            }
        }

        /// <summary>
        /// Vrací datový typ, pro kterou je daná instance vyrobena.
        /// </summary>
        public override Type DataType
        {
            get { return typeof (DateTime); }
        }
    }

    /// <summary>
    /// Konvertor pro Datové hodnoty v datagridu
    /// </summary>
    public class CYVETODateValueConverter : CYVETOValueConverter
    {
        /// <summary>
        /// Vlastnost poskytuje string, který se použije pouze při standardním zobrazení daného typu hodnoty v datagridu a které se předká ke standardnímu formátovaní řetězce
        /// jako první parametr. (Pro tento typ se poskytuje formát krátkého data podle aktuální kultury)
        /// </summary>
        public override string StringFormat
        {
            get
            {
                string sdpstr = System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortDatePattern;
                return "{0:" + sdpstr + "}";
            }
        }

        /// <summary>
        /// Vrací datový typ, pro kterou je daná instance vyrobena.
        /// </summary>
        public override Type DataType
        {
            get { return typeof (DateTime); }
        }
    }

    /// <summary>
    /// Datový konvertor pro typ Decimal
    /// </summary>
    public class CYVETODecimalValueConverter : CYVETOValueConverter
    {
        /// <summary>
        /// Privátní člen pocetDesetinnychMist
        /// </summary>
        private int pocetDesetinnychMist = 2;

        /// <summary>
        /// Defaultní konstruktor pro strojovou instanciaci z hodnotového konvertoru CYVETOValueConverter.
        /// </summary>
        public CYVETODecimalValueConverter() { }

        /// <summary>
        /// Konstruktor, jehož prostřednictvím je možno explicitně specifikovat kolik desetinných míst mají mít decimal hodnoty v osloveném datagridu.
        /// </summary>
        /// <param name="pocetDesetinnychMist">Počet desetinných míst</param>
        public CYVETODecimalValueConverter(int pocetDesetinnychMist)
        {
            // A negative count yields a format such as "{0:F-1}", which String.Format rejects.
            this.pocetDesetinnychMist = pocetDesetinnychMist;
        }

        /// <summary>
        /// Vlastnost pro číst aktuální nastavení počtu desetinných míst v textu reprezentujícím aktuální Decimal hodnotu.
        /// </summary>
        public int PocetDesetinnychMist
        {
            get { return pocetDesetinnychMist; }
        }

        /// <summary>
        /// Vlastnost poskytuje string, který se použije pouze při standardním zobrazení daného typu hodnoty v datagridu a které se předká ke standardnímu formátovaní řetězce
        /// jako první parametr. ( Pro tento typ se poskytuje formát čísla například : {0:F2} pro dvě desetinná místa atd.)
        /// Počet desetinných míst je dán vnitřní proměnnou pocetDesetinnychMist
        /// </summary>
        public override string StringFormat
        {
            get
            {
                // Example: 3 places give "{0:F3}", so 1.5m is shown as "1.500".
                return "{0:F" + pocetDesetinnychMist + "}";
            }
        }

        /// <summary>
        /// Vrací datový typ, pro kterou je daná instance vyrobena.
        /// </summary>
        public override Type DataType
        {
            get { return typeof (decimal); }
        }
    }

    /// <summary>
    /// Datový konvertor pro String typ.
    /// </summary>
    public class CYVETOStringValueConverter : CYVETOValueConverter
    {
        /// <summary>
        /// Vlastnost poskytuje string, který se použije pouze při standardním zobrazení daného typu hodnoty v datagridu a které se předká ke standardnímu formátovaní řetězce
        /// jako první parametr. Typicky je tato hodnota pro daný Type prázdná, jako je tomu právě zde, neboť nepoužíváme formátovací mechanizmus pro daný datový typ.
        /// </summary>
        public override string StringFormat
        {
            get { return String.Empty; }
        }

        /// <summary>
        /// Vrací datový typ, pro kterou je daná instance vyrobena.
        /// </summary>
        public override Type DataType
        {
            get { return typeof (string); }
        }

        /// <summary>
        /// Metoda provede adekvátní konverzi z nepárazitující hodnotové reprezentace v datovém modelu pro aktuální datový typ do párazitující hodnotové reprezentace v textu
        /// při standardním zobrazení hodnot v datagridu. Jedná se zde o konverzi z physickéh znaku CR,TAB,NL na 1 mezeru, aby bylo zobrazení datavých buněk v datové tabulce
        /// v normě a odpovídalo potřebám zadavatele projektu.
        /// </summary>
        /// <param name="value">Nepárazitující hodnota datového typu</param>
        /// <returns>Párazitující hodnota datového typu</returns>
        protected override object convert(object value)
        {
            object ret = value;
            if (value is string)
            {
                string tmpValue = (string) value;
                // Environment.NewLine is replaced before "\n", so "\r\n" becomes one space rather
                // than two. A lone "\r" is kept.
                if (tmpValue.Contains(Environment.NewLine) || tmpValue.Contains("\t") || tmpValue.Contains("\n"))
                {
                    ret = tmpValue.Replace(Environment.NewLine, " ").Replace("\t", " ").Replace("\n", " ");
                }
            }
            return ret;
        }
    }

    /// <summary>
    /// Datový konvertor pro Boolean typ.
    /// </summary>
    public class CYVETOBoolValueConverter : CYVETOValueConverter
    {
        /// <summary>
        /// Vlastnost poskytuje string, který se použije pouze při standardním zobrazení daného typu hodnoty v datagridu a které se předká ke standardnímu formátovaní řetězce
        /// jako první parametr. Typicky je tato hodnota pro daný Type prázdná, jako je tomu právě zde, neboť nepoužíváme formátovací mechanizmus pro daný datový typ.
        /// </summary>
        public override string StringFormat
        {
            get { return String.Empty; }
        }

        /// <summary>
        /// Vrací datový typ, pro kterou je daná instance vyrobena.
        /// </summary>
        public override Type DataType
        {
            get { return typeof (bool); }
        }

        /// <summary>
        /// Metoda provede adekvátní konverzi z nepárazitující hodnotové reprezentace v datovém modelu pro aktuální datový typ do párazitující hodnotové reprezentace v textu
        /// při standardním zobrazení hodnot v datagridu. Jedná se zde o konverzi logické hodnoty na text Ano/Ne.
        /// </summary>
        /// <param name="value">Nepárazitující hodnota datového typu</param>
        /// <returns>Párazitující hodnota datového typu</returns>
        protected override object convert(object value)
        {
            // Null and DBNull give an empty cell; any other value whose text is not "True" or "False" throws.
            if (value == null || value is DBNull)
            {
                return String.Empty;
            }
            return bool.Parse(value.ToString()) ? "Ano" : "Ne";
        }
    }
}
