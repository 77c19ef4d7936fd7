using System;
using System.Collections.Generic;
using System.Data;
using System.Linq.Expressions;
using CYVETO.CYVETOFramework;
using CYVETO.Sys.SQLUtils;

namespace CYVETO.WF4
{
    /// <summary>
    /// Definice workflow: nazev, navrh workflow (XAML WF4 z designeru CYVETO_WF4:MainDesigner) a platnost od-do.
    /// K agendam se pripojuje v cWF4DefiniceWFAgenda.
    /// </summary>
    [Serializable]
    public class cWF4DefiniceWF : SmallBaseObject
    {
        /// <summary>
        /// Podminka CYVETOExpressionIsAktual() v SQL: definice plati k dnesku.
        /// </summary>
        private static readonly Dictionary<string, string> mapovaniVyrazu = new Dictionary<string, string>
        {
            { "IsAktual", "dbo.fnc_ValidOdDo(HL.platnostOd, HL.platnostDo, GETDATE())" }
        };

        private DBString nazev;
        private DBString definiceXaml;
        private DBDateTime platnostOd;
        private DBDateTime platnostDo;

        private cWF4DefiniceWF()
        {
        }

        public cWF4DefiniceWF(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cWF4DefiniceWF"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            this.nazev = dr["nazev"].ToString();
            this.definiceXaml = dr["definiceXaml"].ToString();
            this.platnostOd = dr["platnostOd"].ToString();
            this.platnostDo = dr["platnostDo"].ToString();
        }

        public static List<cWF4DefiniceWF> LoadToList(DBGuid sId, Expression<Func<cWF4DefiniceWF, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters _addp)
        {
            return new cWF4DefiniceWF(sId).LoadToList<cWF4DefiniceWF>(CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, mapovaniVyrazu), _addp);
        }

        /// <summary>
        /// Plati definice k dnesku? Ve vyrazu LoadToList se prevede na stejnou podminku v SQL.
        /// </summary>
        public bool CYVETOExpressionIsAktual()
        {
            DateTime ted = DateTime.Now;
            return (this.platnostOd.IsNull || this.platnostOd.ToDateTime() <= ted) && (this.platnostDo.IsNull || this.platnostDo.ToDateTime() >= ted);
        }

        /// <summary>
        /// Navrh workflow (XAML).
        /// </summary>
        public DBString DefiniceXaml { get { return this.definiceXaml; } }

        /// <summary>
        /// V nabidce workflow (frmVyberPolozku) se definice zobrazuje nazvem.
        /// </summary>
        public override string ToString()
        {
            return this.nazev.ToString();
        }
    }
}
