/*
 * Defines how this agenda is queried. It selects from isp_eKodyKapitolaRok aliased HL, left-joined
 * to isp_eKodyKapitola aliased KK. It also provides the attribute mapping from properties to
 * columns that LINQ expressions are translated through, plus an optional id filter and an
 * ordering. The where parameters and the order-by dictionary are created on first read.
 * GetComposedWhere and GetOrderByString turn whatever was set into SQL fragments for the base
 * class, and GetSSWSQLSelectColumns and GetSSWSQLFromAndJoins supply the select list and the FROM
 * clause.
 */
using System;
using System.Linq;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.Sys.SQLUtils;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace CYVETO.EDS.Ciselniky
{
	public partial class _eKodyKapitolaRokAgendaP2O
	{
		#region SSWSQLWhereParams

		[Serializable]
		public class CYVETOWhereParamsDef : CYVETO.CYVETOFramework.SSWSQLWhereParamsBase
		{
			public CYVETOWhereParamsDef() : base() { }
			string id_expression = @"HL.[id] = @id";

			public override string GetComposedWhere()
			{
				string _where = null;

				// With Id null nothing is added, so the method returns null rather than an empty
				// condition.
				if (!Id.IsNull) _where = addWhereParamToWhere(_where, id_expression, "@id", "'" + Id.ToString() + "'");
				return _where;
			}
		}
		#endregion

		#region Procedura nanečisto

		/// <summary>
		/// Fixed false answers for this agenda; the base class gets the same value on every call.
		/// </summary>
		public override Boolean UkladatPrimoPresSQL
		{
			get { return false; }
		}

		public override Boolean GetCYVETOUseUcetniRok()
		{
			return false;
		}
		public override Boolean GetCYVETOUseSelectDistinct()
		{
			return false;
		}

		#region Declare Variables

		/// <summary>
		/// The field stays null until set or read through CYVETOOrderByColumns, and
		/// GetOrderByString checks the field so that building the order does not create an empty
		/// dictionary.
		/// </summary>
		private Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;

		/// <summary>
		/// The getter creates an empty CYVETOWhereParamsDef when none is set. Assigning null
		/// therefore only resets the filter, and the next read yields a fresh instance. The
		/// explicit cast throws if the underlying field holds any other SSWSQLWhereParamsBase
		/// subtype.
		/// </summary>
		public CYVETOWhereParamsDef CYVETOWhereParams
		{
			get
			{
				if (cyvetoWhereParams == null) cyvetoWhereParams = new CYVETOWhereParamsDef();
				return (CYVETOWhereParamsDef)cyvetoWhereParams;
			}
			set { cyvetoWhereParams = value; }
		}

		/// <summary>
		/// Reading this property always leaves a non-null dictionary behind, which is why
		/// GetOrderByString reads the field itself.
		/// </summary>
		public Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns
		{
			get
			{
				if (cyvetoOrderByColumns == null) cyvetoOrderByColumns = new Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>();
				return cyvetoOrderByColumns;
			}
			set { cyvetoOrderByColumns = value; }
		}
		#endregion

		/// <summary>
		/// The result is stored in whereFromExpression as well as returned. sessionId must already
		/// be set, because it is passed to the translator.
		/// </summary>
		protected string SetWhereStringFromExpressinTree(Expression<global::System.Func<_eKodyKapitolaRokAgendaP2O, bool>> expression)
		{
			var typeToMapp = typeof(_eKodyKapitolaRokAgendaP2O);
			var mdaProperiesMapping = Base4P2O<_eKodyKapitolaRokAgendaP2O, SmallBaseObject>.GetMDASQLSelectColumnMapping(typeToMapp);
			whereFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, mdaProperiesMapping);
			return whereFromExpression;
		}

		protected override string GetOrderByString()
		{
			string _orderby = null;
			// Example: {rok: Desc, None: Asc, kodKapitola: Asc} drops None and passes {"rok":
			// "desc", "kodKapitola": "asc"} to getOrderByString. Values other than Asc or Desc
			// pass through as their enum name. An unset field yields null.
			if (cyvetoOrderByColumns != null) _orderby = getOrderByString(cyvetoOrderByColumns.Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None).
				ToDictionary(k => k.Key.ToString(), v => v.Value == CYVETOOrderByAscDescEnum.Asc ? "asc" : v.Value == CYVETOOrderByAscDescEnum.Desc ? "desc" : v.Value.ToString()));
			return _orderby;
		}

		/// <summary>
		/// Each ColumnName equals an SSWSQLSelectColumnNamesEnum member name, so the key.ToString()
		/// used for ordering matches a selected column. Adding a column needs both lists changed.
		/// </summary>
		public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
		{
			return new List<SSWSQLSelectColumnDetails>()
			{
				new SSWSQLSelectColumnDetails() { ColumnName = "id", ColumnExpression = @"HL.[id]" },
				new SSWSQLSelectColumnDetails() { ColumnName = "lastVersion", ColumnExpression = @"HL.[lastVersion]" },
				new SSWSQLSelectColumnDetails() { ColumnName = "rok", ColumnExpression = @"HL.[rok]" },
				new SSWSQLSelectColumnDetails() { ColumnName = "eKodyKapitola_id", ColumnExpression = @"HL.[eKodyKapitola_id]" },
				new SSWSQLSelectColumnDetails() { ColumnName = "naroky", ColumnExpression = @"HL.[naroky]" },
				new SSWSQLSelectColumnDetails() { ColumnName = "naklady", ColumnExpression = @"HL.[naklady]" },
				new SSWSQLSelectColumnDetails() { ColumnName = "kodKapitola", ColumnExpression = @"KK.kodKapitola" },
				new SSWSQLSelectColumnDetails() { ColumnName = "plnyPopis", ColumnExpression = @"KK.plnyPopis" }
			};
		}

		/// <summary>
		/// Because the join is a left join, HL rows without a matching KK row are still returned,
		/// with kodKapitola and plnyPopis null.
		/// </summary>
		public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
		{
			return new SSWSQLFromAndJoinsDetails()
			{
				FromDetails = { TableName = @"isp_eKodyKapitolaRok", Alias = @"HL" },
				JoinsDetails =  {{"KK", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails(){IsLeftJoin = true, TableName = @"isp_eKodyKapitola", Alias = @"KK",
					Conditions = @"HL.eKodyKapitola_id = KK.id" }}}
			};
		}

		public override string GetCYVETOFixedWhereCondition()
		{
			return null;
		}

		#endregion

		#region Mapping to Objectproperities

		/// <summary>
		/// These attribute strings are what expression trees are translated into, so they must stay
		/// valid against the HL and KK aliases declared in GetSSWSQLFromAndJoins.
		/// </summary>
		[MDASQLSelectColumnMapping(@"HL.id")]
		public DBGuid Id { get; set; }
		[MDASQLSelectColumnMapping(@"HL.lastVersion")]
		public DBInt LastVersion { get; set; }
		[MDASQLSelectColumnMapping(@"HL.rok")]
		public DBInt Rok { get; set; }
		[MDASQLSelectColumnMapping(@"HL.eKodyKapitola_id")]
		public DBGuid EKodyKapitola_id { get; set; }
		[MDASQLSelectColumnMapping(@"HL.naroky")]
		public DBBool Naroky { get; set; }
		[MDASQLSelectColumnMapping(@"HL.naklady")]
		public DBBool Naklady { get; set; }
		[MDASQLSelectColumnMapping(@"KK.kodKapitola")]
		public DBString KodKapitola { get; set; }
		[MDASQLSelectColumnMapping(@"KK.plnyPopis")]
		public DBString PlnyPopis { get; set; }

		#endregion

		#region Enumerates

		public enum SSWSQLSelectColumnNamesEnum
		{
			/// <summary>
			/// None is a placeholder that GetOrderByString filters out, so it never reaches the
			/// ORDER BY.
			/// </summary>
			None,
			id,
			lastVersion,
			rok,
			eKodyKapitola_id,
			naroky,
			naklady,
			kodKapitola,
			plnyPopis
		}
		#endregion

	}

}
