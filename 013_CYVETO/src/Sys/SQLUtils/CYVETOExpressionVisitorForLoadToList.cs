/*
 * Turns a lambda predicate over a business object into SQL WHERE text. Each public overload builds
 * a new single-use visitor. preved strips the quote and lambda and short-circuits bodies that
 * never touch the object; otherwise podminka walks the tree recursively, passing comparisons to
 * porovnani and calls to volaniMetody. sloupec maps the object side to a column (mapping, then
 * attribute, then brackets). The other side is evaluated in memory and written by hodnotaDoSQL as
 * an @ltlWhereN parameter or a literal. odkazujeNaObjekt decides at every node which side is
 * which, and unsupported shapes throw NotSupportedException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;
using CYVETO.CYVETOFramework;

namespace CYVETO.Sys.SQLUtils
{
    /// <summary>
    /// Prevadi lambda vyraz nad business objektem (x => ...) na text podminky where pro LoadToList,
    /// GetRecordsCount, LoadValue ...
    /// Vlastnost objektu se prevede na sloupec podle predaneho mapovani (nazev vlastnosti -> SQL vyraz),
    /// jinak podle jejiho atributu MDASQLSelectColumnMapping, jinak na [NazevVlastnosti].
    /// Metoda objektu CYVETOExpressionXxx() se prevede na podminku [Xxx] = 1.
    /// Cast vyrazu, ktera na objekt neodkazuje, se vyhodnoti; jeji hodnota jde do podminky jako
    /// parametr @ltlWhereN (pridany do _addp), u pretizeni bez _addp jako SQL literal.
    /// </summary>
    public class CYVETOExpressionVisitorForLoadToList
    {
        /// <summary>
        /// The prefix is cut off the method name, so x.CYVETOExpressionXxx() becomes [Xxx] = 1.
        /// </summary>
        private const string prefixMetody = "CYVETOExpression";
        /// <summary>
        /// Parameter names are this prefix plus a number, starting at the current parameter count.
        /// </summary>
        private const string prefixParametru = "ltlWhere";

        /// <summary>
        /// Only appended to, never cleared, so each visitor translates exactly one expression.
        /// </summary>
        private StringBuilder sql = new StringBuilder();
        private Dictionary<string, string> mapping;
        /// <summary>
        /// When null, values are written as SQL literals instead of parameters.
        /// </summary>
        private CYVETODataCommunication.CYVETODataProviderParameters parametry;
        private bool includesOnlyActiveRecords;
        /// <summary>
        /// Counts conditions that restrict a column. The third overload uses it for
        /// compulsoryRestrictionsOk. It is incremented before the column is resolved, and also for
        /// an empty Contains list that yields "1 = 0".
        /// </summary>
        private int pocetPodminekNaSloupce = 0;

        private CYVETOExpressionVisitorForLoadToList(Dictionary<string, string> mapping, CYVETODataCommunication.CYVETODataProviderParameters parametry, bool includesOnlyActiveRecords)
        {
            this.mapping = mapping;
            this.parametry = parametry;
            this.includesOnlyActiveRecords = includesOnlyActiveRecords;
        }

        #region verejne metody

        /// <summary>
        /// Podminka s hodnotami zapsanymi jako SQL literaly.
        /// </summary>
        public static string GetSQLWhere(Expression expression, DBGuid sId, Dictionary<string, string> propertyNameTranslationDict = null)
        {
            // No parameter collection is passed, so every value becomes a literal.
            CYVETOExpressionVisitorForLoadToList visitor = new CYVETOExpressionVisitorForLoadToList(propertyNameTranslationDict, null, true);
            return visitor.preved(expression);
        }

        /// <summary>
        /// Podminka s hodnotami jako parametry; parametry se pridaji do _addp (null se vytvori).
        /// includesOnlyActiveRecords = false: metody CYVETOExpressionXxx() zaznamy neomezuji.
        /// </summary>
        public static string GetSQLWhere(Expression expression, DBGuid sId, ref CYVETODataCommunication.CYVETODataProviderParameters _addp, Dictionary<string, string> mapping = null, bool includesOnlyActiveRecords = true)
        {
            // A null collection is created here and handed back through ref, so the caller always
            // gets the parameters the condition uses.
            if (_addp == null) _addp = new CYVETODataCommunication.CYVETODataProviderParameters();
            CYVETOExpressionVisitorForLoadToList visitor = new CYVETOExpressionVisitorForLoadToList(mapping, _addp, includesOnlyActiveRecords);
            return visitor.preved(expression);
        }

        /// <summary>
        /// Jako predchozi; compulsoryRestrictionsOk je true, pokud podminka omezuje aspon jeden sloupec.
        /// </summary>
        public static string GetSQLWhere(Expression expression, DBGuid sId, ref CYVETODataCommunication.CYVETODataProviderParameters _addp, out bool compulsoryRestrictionsOk)
        {
            if (_addp == null) _addp = new CYVETODataCommunication.CYVETODataProviderParameters();
            CYVETOExpressionVisitorForLoadToList visitor = new CYVETOExpressionVisitorForLoadToList(null, _addp, true);
            string where = visitor.preved(expression);
            // x => x.A == 1 gives a count of 1, so the result is true. x => true returns before
            // any walk, leaving 0, so the result is false.
            compulsoryRestrictionsOk = visitor.pocetPodminekNaSloupce > 0;
            return where;
        }

        #endregion // verejne metody

        /// <summary>
        /// Vraci null, pokud vyraz nic neomezuje (x => true).
        /// </summary>
        private string preved(Expression expression)
        {
            // A null expression means no restriction, the same as a true body.
            if (expression == null) return null;
            // Accepts a quoted lambda, a bare lambda or a body expression.
            LambdaExpression lambda = odbalQuote(expression) as LambdaExpression;
            Expression telo = lambda != null ? lambda.Body : expression;
            // A body that never uses the object is evaluated once. Only true, as bool or DBBool,
            // means no WHERE. false, null or any other value gives "1 = 0", which matches no rows.
            if (!odkazujeNaObjekt(telo))
            {
                object hodnota = vyhodnot(telo);
                if (hodnota is bool && (bool)hodnota) return null;
                if (hodnota is DBBool && ((DBBool)hodnota).IsTrue) return null;
                return "1 = 0";
            }
            podminka(telo);
            return sql.ToString();
        }

        #region preklad vyrazu

        /// <summary>
        /// Zapise vyraz s logickou hodnotou jako podminku.
        /// </summary>
        private void podminka(Expression e)
        {
            // Convert nodes are dropped so a boxed or nullable wrapper is handled by the node
            // inside it.
            e = odbalKonverze(e);
            switch (e.NodeType)
            {
                // Non-short-circuit & and | map to the same SQL as && and ||.
                case ExpressionType.AndAlso:
                case ExpressionType.And:
                    binarniLogicky((BinaryExpression)e, " AND ");
                    return;
                case ExpressionType.OrElse:
                case ExpressionType.Or:
                    binarniLogicky((BinaryExpression)e, " OR ");
                    return;
                // With SQL NULL logic, NOT ([B] = 1) also excludes rows where B is NULL.
                case ExpressionType.Not:
                    sql.Append("NOT (");
                    podminka(((UnaryExpression)e).Operand);
                    sql.Append(")");
                    return;
                case ExpressionType.Equal:
                case ExpressionType.NotEqual:
                case ExpressionType.LessThan:
                case ExpressionType.LessThanOrEqual:
                case ExpressionType.GreaterThan:
                case ExpressionType.GreaterThanOrEqual:
                    porovnani(((BinaryExpression)e).Left, ((BinaryExpression)e).Right, e.NodeType);
                    return;
                case ExpressionType.Call:
                    // A call that volaniMetody doesn't recognise falls through to the generic
                    // handling below.
                    if (volaniMetody((MethodCallExpression)e)) return;
                    break;
                case ExpressionType.MemberAccess:
                    MemberExpression me = (MemberExpression)e;
                    // x.P.IsNull on a DB type becomes [P] IS NULL.
                    if (me.Member.Name == "IsNull" && jeDBTyp(me.Expression.Type))
                    {
                        pocetPodminekNaSloupce++;
                        sql.Append(sloupec(me.Expression)).Append(" IS NULL");
                        return;
                    }
                    // IsFalse gives = 0, so NULL values match neither IsTrue nor IsFalse.
                    if ((me.Member.Name == "IsTrue" || me.Member.Name == "IsFalse") && me.Expression.Type == typeof(DBBool))
                    {
                        pocetPodminekNaSloupce++;
                        sql.Append(sloupec(me.Expression)).Append(me.Member.Name == "IsTrue" ? " = 1" : " = 0");
                        return;
                    }
                    break;
            }
            // A part independent of the object inside a larger condition becomes a constant. For
            // example, flag && x.A == 1 with flag false gives (1 = 0 AND [A] = @ltlWhere0).
            if (!odkazujeNaObjekt(e))
            {
                object hodnota = vyhodnot(e);
                bool pravda = (hodnota is bool && (bool)hodnota) || (hodnota is DBBool && ((DBBool)hodnota).IsTrue);
                sql.Append(pravda ? "1 = 1" : "1 = 0");
                return;
            }
            // bitovy sloupec (bool, DBBool) sam o sobe
            pocetPodminekNaSloupce++;
            // For example, x => x.B gives [B] = 1. A shape sloupec cannot read throws there.
            sql.Append(sloupec(e)).Append(" = 1");
        }

        private void binarniLogicky(BinaryExpression e, string operatorSQL)
        {
            // Each side of AND/OR is parenthesised, so a && (b || c) keeps its grouping as ([A]
            // ... AND ([B] ... OR [C] ...)).
            sql.Append("(");
            podminka(e.Left);
            sql.Append(operatorSQL);
            podminka(e.Right);
            sql.Append(")");
        }

        private void porovnani(Expression left, Expression right, ExpressionType typ)
        {
            // hodnota vlevo, sloupec vpravo: prohodit
            if (!odkazujeNaObjekt(left) && odkazujeNaObjekt(right))
            {
                Expression pom = left;
                left = right;
                right = pom;
                typ = obratPorovnani(typ);
            }
            pocetPodminekNaSloupce++;
            string levy = sloupec(left);
            if (!odkazujeNaObjekt(right))
            {
                object hodnota = sqlHodnota(vyhodnot(right));
                // Comparing with null becomes IS NULL / IS NOT NULL, because = NULL is never true
                // in SQL. Other operators with null fall through and get a DBNull value.
                if (hodnota == null || hodnota == DBNull.Value)
                {
                    if (typ == ExpressionType.Equal) { sql.Append(levy).Append(" IS NULL"); return; }
                    if (typ == ExpressionType.NotEqual) { sql.Append(levy).Append(" IS NOT NULL"); return; }
                }
                sql.Append(levy).Append(operatorPorovnani(typ)).Append(hodnotaDoSQL(hodnota));
            }
            else
            {
                // Both sides use the object, as in x.A == x.B, giving [A] = [B]. The right side
                // must also be a plain column, so x.A == x.B + 1 throws in sloupec.
                sql.Append(levy).Append(operatorPorovnani(typ)).Append(sloupec(right));
            }
        }

        /// <summary>
        /// CYVETOExpressionXxx(), x.Vlastnost.Equals(hodnota), string.Contains/StartsWith/EndsWith,
        /// seznam.Contains(sloupec).
        /// </summary>
        private bool volaniMetody(MethodCallExpression mc)
        {
            // Equals is accepted with the object on either side; porovnani swaps the sides when
            // needed.
            if (mc.Method.Name == "Equals" && mc.Object != null && mc.Arguments.Count == 1 && (odkazujeNaObjekt(mc.Object) || odkazujeNaObjekt(mc.Arguments[0])))
            {
                porovnani(mc.Object, mc.Arguments[0], ExpressionType.Equal);
                return true;
            }
            // Matches only instance calls made directly on the lambda parameter.
            if (mc.Method.Name.StartsWith(prefixMetody) && mc.Object != null && mc.Object is ParameterExpression)
            {
                if (includesOnlyActiveRecords)
                {
                    pocetPodminekNaSloupce++;
                    sql.Append(sloupecPodleNazvu(mc.Method.Name.Substring(prefixMetody.Length), null)).Append(" = 1");
                }
                else
                    sql.Append("1 = 1");
                return true;
            }
            // Only the one-argument overloads match, so calls that add e.g. a StringComparison
            // fall through.
            if (mc.Method.DeclaringType == typeof(string) && mc.Object != null && mc.Arguments.Count == 1 && odkazujeNaObjekt(mc.Object) && !odkazujeNaObjekt(mc.Arguments[0])
                && (mc.Method.Name == "Contains" || mc.Method.Name == "StartsWith" || mc.Method.Name == "EndsWith"))
            {
                string text = Convert.ToString(sqlHodnota(vyhodnot(mc.Arguments[0])));
                // For the argument "ab": Contains gives %ab%, StartsWith gives ab% and EndsWith
                // gives %ab.
                if (mc.Method.Name != "StartsWith") text = "%" + text;
                if (mc.Method.Name != "EndsWith") text = text + "%";
                pocetPodminekNaSloupce++;
                sql.Append(sloupec(mc.Object)).Append(" LIKE ").Append(hodnotaDoSQL(text));
                return true;
            }
            // Covers both list.Contains(x.A) and the static Enumerable.Contains(list, x.A).
            if (mc.Method.Name == "Contains")
            {
                Expression seznam = null;
                Expression prvek = null;
                if (mc.Object != null && mc.Arguments.Count == 1)
                {
                    seznam = mc.Object;
                    prvek = mc.Arguments[0];
                }
                else if (mc.Object == null && mc.Arguments.Count == 2)
                {
                    seznam = mc.Arguments[0];
                    prvek = mc.Arguments[1];
                }
                if (seznam != null && !odkazujeNaObjekt(seznam) && odkazujeNaObjekt(prvek))
                {
                    List<string> hodnoty = new List<string>();
                    IEnumerable polozky = vyhodnot(seznam) as IEnumerable;
                    if (polozky != null)
                    {
                        // Each item becomes its own parameter. With an empty collection, {1, 2}
                        // gives [A] IN (@ltlWhere0, @ltlWhere1).
                        foreach (object polozka in polozky)
                            hodnoty.Add(hodnotaDoSQL(sqlHodnota(polozka)));
                    }
                    pocetPodminekNaSloupce++;
                    // An empty or null list gives "1 = 0", because IN () is not valid SQL.
                    if (hodnoty.Count == 0)
                        sql.Append("1 = 0");
                    else
                        sql.Append(sloupec(prvek)).Append(" IN (").Append(string.Join(", ", hodnoty)).Append(")");
                    return true;
                }
            }
            // false lets podminka try the constant and bit-column handling.
            return false;
        }

        /// <summary>
        /// SQL vyraz sloupce pro cast vyrazu, ktera odkazuje na objekt: x.Vlastnost, pripadne s
        /// prevodem hodnoty (x.Id.ToString(), x.Id.ToGuid(), x.Rok.Value, (int)x.Rok ...).
        /// </summary>
        private string sloupec(Expression e)
        {
            e = odbalKonverze(e);
            if (e.NodeType == ExpressionType.Call)
            {
                MethodCallExpression mc = (MethodCallExpression)e;
                // A parameterless To* call is dropped. x.Id.ToString() compares the column itself,
                // with no SQL conversion.
                if (mc.Object != null && mc.Arguments.Count == 0 && mc.Method.Name.StartsWith("To"))
                    return sloupec(mc.Object);
            }
            if (e.NodeType == ExpressionType.MemberAccess)
            {
                MemberExpression me = (MemberExpression)e;
                if (me.Expression is ParameterExpression)
                    return sloupecPodleNazvu(me.Member.Name, me.Member as PropertyInfo);
                // .Value of a DB type or a Nullable is read as the column underneath.
                if (me.Member.Name == "Value" && me.Expression != null && (jeDBTyp(me.Expression.Type) || Nullable.GetUnderlyingType(me.Expression.Type) != null))
                    return sloupec(me.Expression);
            }
            // Arithmetic, nested navigation such as x.A.B, or any other shape ends here.
            throw new NotSupportedException("CYVETOExpressionVisitorForLoadToList - výraz '" + e.ToString() + "' nelze převést na SQL.");
        }

        /// <summary>
        /// The lookup order is: a non-empty mapping entry, then the property's
        /// MDASQLSelectColumnMapping expression (inherited attributes included), then [nazev].
        /// Method names pass no property, so only the mapping and brackets apply to them.
        /// </summary>
        private string sloupecPodleNazvu(string nazev, PropertyInfo vlastnost)
        {
            string vyraz;
            if (mapping != null && mapping.TryGetValue(nazev, out vyraz) && !string.IsNullOrEmpty(vyraz))
                return vyraz;
            if (vlastnost != null)
            {
                MDASQLSelectColumnMappingAttribute atribut = (MDASQLSelectColumnMappingAttribute)System.Attribute.GetCustomAttribute(vlastnost, typeof(MDASQLSelectColumnMappingAttribute), true);
                if (atribut != null && !string.IsNullOrEmpty(atribut.ColumnExpression))
                    return atribut.ColumnExpression;
            }
            return "[" + nazev + "]";
        }

        #endregion // preklad vyrazu

        #region hodnoty

        /// <summary>
        /// Hodnota jako parametr (pokud jsou parametry) nebo SQL literal.
        /// </summary>
        private string hodnotaDoSQL(object hodnota)
        {
            if (parametry != null)
            {
                // Numbering starts at the count and skips names already present, so caller
                // parameters are never overwritten. With "a" and "ltlWhere1" already there, the
                // count is 2 and the new name is @ltlWhere2.
                int i = parametry.Count;
                while (parametry.ContainsKey(prefixParametru + i.ToString())) i++;
                string nazev = prefixParametru + i.ToString();
                // null is stored as DBNull.Value.
                parametry.Add(nazev, hodnota ?? DBNull.Value);
                return "@" + nazev;
            }
            return literal(hodnota);
        }

        private static string literal(object hodnota)
        {
            if (hodnota == null || hodnota == DBNull.Value) return "NULL";
            // Quotes inside strings are doubled, so O'Neil becomes N'O''Neil'.
            if (hodnota is string) return "N'" + ((string)hodnota).Replace("'", "''") + "'";
            if (hodnota is Guid) return "'" + hodnota.ToString() + "'";
            if (hodnota is bool) return (bool)hodnota ? "1" : "0";
            // The fixed ISO-like format with milliseconds and the invariant culture keeps the
            // literal independent of the user's regional settings.
            if (hodnota is DateTime) return "'" + ((DateTime)hodnota).ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "'";
            if (hodnota is Enum) return Convert.ToInt64(hodnota).ToString(CultureInfo.InvariantCulture);
            // The invariant culture keeps a decimal point, so 1.5 never becomes 1,5.
            if (hodnota is IFormattable) return ((IFormattable)hodnota).ToString(null, CultureInfo.InvariantCulture);
            return "N'" + hodnota.ToString().Replace("'", "''") + "'";
        }

        /// <summary>
        /// DB typy (DBGuid, DBString ...) na jejich hodnotu, Null na DBNull; vycet na cislo.
        /// </summary>
        private static object sqlHodnota(object hodnota)
        {
            // Enums become their integer value before the general DB-type conversion.
            if (hodnota is Enum) return Convert.ToInt32(hodnota);
            return CYVETODataCommunication.PrevedNaSQLHodnotu(hodnota);
        }

        private static object vyhodnot(Expression e)
        {
            e = odbalQuote(e);
            // Constants are read directly. Anything else is compiled into a parameterless lambda
            // and run, reading captured variables at translation time; this is valid only for
            // parts that don't reference the object.
            if (e.NodeType == ExpressionType.Constant) return ((ConstantExpression)e).Value;
            return Expression.Lambda(e).Compile().DynamicInvoke();
        }

        #endregion // hodnoty

        #region pomocne metody

        private static bool jeDBTyp(Type typ)
        {
            // Types implementing IAvDataType count as DB types for IsNull and Value handling.
            return typeof(IAvDataType).IsAssignableFrom(typ);
        }

        private static Expression odbalQuote(Expression e)
        {
            while (e.NodeType == ExpressionType.Quote) e = ((UnaryExpression)e).Operand;
            return e;
        }

        private static Expression odbalKonverze(Expression e)
        {
            // Unlike odbalQuote, this also strips Convert and ConvertChecked.
            while (e.NodeType == ExpressionType.Convert || e.NodeType == ExpressionType.ConvertChecked || e.NodeType == ExpressionType.Quote)
                e = ((UnaryExpression)e).Operand;
            return e;
        }

        /// <summary>
        /// Zda vyraz odkazuje na parametr lambdy (tj. na sloupce objektu).
        /// </summary>
        private static bool odkazujeNaObjekt(Expression e)
        {
            // Walks the whole subtree on every call.
            HledacParametru hledac = new HledacParametru();
            hledac.Visit(e);
            return hledac.Nalezen;
        }

        /// <summary>
        /// Parameters declared by a nested lambda don't count. In list.Any(y =&gt; y == x.A), y is
        /// ignored and x is found.
        /// </summary>
        private class HledacParametru : ExpressionVisitor
        {
            public bool Nalezen;
            private List<ParameterExpression> vnorene = new List<ParameterExpression>();

            protected override Expression VisitParameter(ParameterExpression node)
            {
                // parametry vnorene lambdy nejsou sloupce objektu
                if (!vnorene.Contains(node)) Nalezen = true;
                return node;
            }

            protected override Expression VisitLambda<T>(Expression<T> node)
            {
                // Nested parameters are recorded before their body is visited, so their uses are
                // ignored.
                vnorene.AddRange(node.Parameters);
                Visit(node.Body);
                return node;
            }
        }

        private static string operatorPorovnani(ExpressionType typ)
        {
            switch (typ)
            {
                case ExpressionType.Equal: return " = ";
                case ExpressionType.NotEqual: return " <> ";
                case ExpressionType.LessThan: return " < ";
                case ExpressionType.LessThanOrEqual: return " <= ";
                case ExpressionType.GreaterThan: return " > ";
                // Only the six comparison types reach here; the default covers GreaterThanOrEqual.
                default: return " >= ";
            }
        }

        /// <summary>
        /// Swapping sides reverses an inequality's direction; Equal and NotEqual stay the same.
        /// </summary>
        private static ExpressionType obratPorovnani(ExpressionType typ)
        {
            switch (typ)
            {
                case ExpressionType.LessThan: return ExpressionType.GreaterThan;
                case ExpressionType.LessThanOrEqual: return ExpressionType.GreaterThanOrEqual;
                case ExpressionType.GreaterThan: return ExpressionType.LessThan;
                case ExpressionType.GreaterThanOrEqual: return ExpressionType.LessThanOrEqual;
                default: return typ;
            }
        }

        #endregion // pomocne metody
    }
}
