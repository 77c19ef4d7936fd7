using System;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Typove parametry where podminky P2O: potomek sklada podminku z nastavenych parametru
    /// (GetComposedWhere); nenastaveny parametr podminku nepridava.
    /// </summary>
    [Serializable]
    public abstract class SSWSQLWhereParamsBase
    {
        protected SSWSQLWhereParamsBase()
        {
        }

        public DBGuid Id { get; set; }

        /// <summary>
        /// Sloupec, podle ktereho se omezuje viditelnost zaznamu (stredisko); null = bez omezeni.
        /// </summary>
        protected virtual string viditelnostColumnExpression
        {
            get { return null; }
        }

        public string ViditelnostColumnExpression
        {
            get { return this.viditelnostColumnExpression; }
        }

        public abstract string GetComposedWhere();

        /// <summary>
        /// Deklarace SQL promennych viditelnosti pred selectem; null = bez omezeni viditelnosti.
        /// </summary>
        public virtual string GetViditelnostDeclaration()
        {
            return null;
        }

        /// <summary>
        /// Deklarace @viditelnostModul a @viditelnostCUzivatel_id (null = uzivatel relace).
        /// </summary>
        protected string getViditelnostDeclaration(string modul, DBGuid cUzivatel_id)
        {
            return "declare @viditelnostModul varchar(50) = '" + (modul ?? "").Replace("'", "''") + "'\r\n"
                + "declare @viditelnostCUzivatel_id uniqueidentifier = "
                + (cUzivatel_id.IsNull ? "null" : "'" + cUzivatel_id.ToString().Replace("'", "''") + "'") + "\r\n";
        }

        /// <summary>
        /// Prida k where (spojeni "and") vyraz, v nemz je parametr nahrazen hodnotou (hodnota je SQL literal).
        /// </summary>
        protected string addWhereParamToWhere(string where, string expression, string param, string value)
        {
            string podminka = "(" + expression.Replace(param, value) + ")";
            return string.IsNullOrEmpty(where) ? podminka : where + " and " + podminka;
        }
    }
}
