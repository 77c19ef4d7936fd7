/*
 * Checks an object's properties against the ValidateProperty attributes on them and keeps the
 * current error for each property in a dictionary keyed by property name. ValidateProperty checks
 * one property and adds, replaces or removes its entry. ValidateAllProperties runs that check over
 * every attributed property and joins whatever errors remain. Each message is made of an optional
 * object label, the property caption and the attribute's message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYVETO.XAMLControls.Reports.Controls;
using CYVETO.XAMLControls.Reports.Designer;

namespace CYVETO.XAMLControls.Reports.Designer.Interfaces
{
    /// <summary>
    /// Kontroluje vlastnosti objektu podle jejich atributu ValidateProperty. Chyby si pamatuje po
    /// vlastnostech; ValidateAllProperties je vrati jako text (prazdny, kdyz je vse v poradku).
    /// </summary>
    public class PropertiesValidator
    {
        private readonly object objekt;
        private readonly Dictionary<string, string> chyby = new Dictionary<string, string>();

        public PropertiesValidator(object objekt)
        {
            this.objekt = objekt;
        }

        /// <summary>
        /// Nazev druhu objektu do zprav (napr. "sloupce").
        /// </summary>
        public string ObjectCaption { get; set; }

        /// <summary>
        /// Vlastnost, jejiz hodnota objekt ve zpravach pojmenuje.
        /// </summary>
        public string ObjectCaptionPropertyName { get; set; }

        /// <summary>
        /// Zkontroluje jednu vlastnost a zapamatuje si vysledek; vraci text chyby nebo null.
        /// </summary>
        public string ValidateProperty(string propertyName)
        {
            PropertyInfo vlastnost = objekt.GetType().GetProperty(propertyName);
            // A name the object does not have, or a property without ValidateProperty attributes,
            // counts as valid and clears any error stored for it.
            string chyba = vlastnost == null ? null : zkontroluj(vlastnost);
            if (chyba == null)
                chyby.Remove(propertyName);
            else
                chyby[propertyName] = chyba;
            return chyba;
        }

        /// <summary>
        /// Zkontroluje vsechny vlastnosti s atributem ValidateProperty; vraci chyby, kazdou na radku.
        /// </summary>
        public string ValidateAllProperties()
        {
            foreach (PropertyInfo vlastnost in objekt.GetType().GetProperties().Where(p => p.IsDefined(typeof(ValidatePropertyAttribute), true)))
                ValidateProperty(vlastnost.Name);
            // Every attributed property is rechecked first, so the text reflects the current
            // values. Line order follows the dictionary's enumeration, not the declaration order.
            return string.Join(Environment.NewLine, chyby.Values);
        }

        private string zkontroluj(PropertyInfo vlastnost)
        {
            object hodnota = vlastnost.GetValue(objekt, null);
            // The first failing attribute, in the order reflection returns them, supplies the
            // message. A property with both conditions therefore reports only one failure at a
            // time.
            foreach (ValidatePropertyAttribute podminka in vlastnost.GetCustomAttributes(typeof(ValidatePropertyAttribute), true))
            {
                bool platne;
                // A method name, when set, takes precedence over Condition. A method that is not
                // found with no parameters counts as passing, and a found method must return bool
                // or the cast throws. notEmpty rejects null and values that are blank after
                // ToString. Otherwise the value must be null or convert to a decimal of at least
                // 0, so -0.5 fails, 0 passes and a non-numeric value throws.
                if (podminka.ValidationMethodName != null)
                {
                    MethodInfo metoda = objekt.GetType().GetMethod(podminka.ValidationMethodName, Type.EmptyTypes);
                    platne = metoda == null || (bool)metoda.Invoke(objekt, null);
                }
                else if (podminka.Condition == ValidatePropertyAttribute.ValidateCondition.notEmpty)
                    platne = hodnota != null && !string.IsNullOrWhiteSpace(hodnota.ToString());
                else
                    platne = hodnota == null || Convert.ToDecimal(hodnota) >= 0;
                if (!platne)
                    return popisObjektu() + nazevVlastnosti(vlastnost) + " " + podminka.Message;
            }
            return null;
        }

        private string nazevVlastnosti(PropertyInfo vlastnost)
        {
            CaptionPropertyListBoxAttribute popisek = (CaptionPropertyListBoxAttribute)Attribute.GetCustomAttribute(vlastnost, typeof(CaptionPropertyListBoxAttribute), true);
            return popisek != null && popisek.Caption != null ? popisek.Caption : vlastnost.Name;
        }

        private string popisObjektu()
        {
            string nazev = null;
            if (!string.IsNullOrEmpty(ObjectCaptionPropertyName))
            {
                PropertyInfo vlastnost = objekt.GetType().GetProperty(ObjectCaptionPropertyName);
                object hodnota = vlastnost == null ? null : vlastnost.GetValue(objekt, null);
                nazev = hodnota == null ? null : hodnota.ToString();
            }
            if (string.IsNullOrEmpty(ObjectCaption) && string.IsNullOrEmpty(nazev))
                return "";
            // Example: ObjectCaption "sloupce" with a name value of "Total" gives "sloupce
            // 'Total': ". With only the name set, the leading space is trimmed and the result is
            // "'Total': ".
            return (ObjectCaption + (string.IsNullOrEmpty(nazev) ? "" : " '" + nazev + "'")).Trim() + ": ";
        }
    }
}
