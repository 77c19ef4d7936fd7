using System;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Nazev databazoveho objektu (tabulky, pohledu), ktery trida nebo rozhrani predstavuje; skladane
    /// SQL ho bere pres Get misto nazvu zapsaneho v textu.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, AllowMultiple = false, Inherited = true)]
    public class DBNameAtribute : System.Attribute
    {
        public DBNameAtribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        /// <summary>
        /// Nazev databazoveho objektu typu; typ bez atributu se jmenuje jako v databazi.
        /// </summary>
        public static string Get(Type typ)
        {
            DBNameAtribute atribut = (DBNameAtribute)GetCustomAttribute(typ, typeof(DBNameAtribute), true);
            return atribut != null ? atribut.Name : typ.Name;
        }
    }
}
