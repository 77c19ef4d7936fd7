using System;

namespace CYVETO.CYVETOFramework
{
	/// <summary>
	/// Struktura pro reprezentovani datoveho typu BIT v DB SQL Serveru.
	/// Je kompatibilni se systemovym typem bool, pridava doplnek 'Null' (trojhodnotova logika).
	/// </summary>
	[Serializable]
	public struct DBBool: IAvDataType
	{
		public static readonly DBBool Null = new DBBool();
		public static readonly DBBool True = new DBBool(true);
		public static readonly DBBool False = new DBBool(false);

		private bool value;
		private bool defined;
		private bool isAccessDeny;

		private DBBool(bool value)
		{
			this.value = value;
			this.defined = true;
			this.isAccessDeny = false;
		}

		#region metody a properties implementujici rozhrani IAvDataType

		/// <summary>
		/// Indikuje, ze vlastnost, kterou tato instance reprezentuje je zakazana.
		/// </summary>
		public bool IsAccessDeny {
			get {
				return this.isAccessDeny;
			}
			set {
				this.isAccessDeny = value;
			}
		}

		/// <summary>
		/// Vraci hodnotu instance ve tvaru textu, indikujiciho, ze vlastnost, ktera je touto instanci
		/// repzentovana je zakazana. Konverze ze stringu z nej udela nedefinovanou instanci s priznakem IsAccessDeny.
		/// </summary>
		public static string AccessDeny {
			get {
				return ">Přístup odmítnut<";
			}
		}

		/// <summary>
		/// property - vraci znak, zda-li je instance vytvorena bez parametru;
		/// pokud je bez parametru, jde o instanci null-type
		/// </summary>
		public bool IsNull
		{
			get { return !this.defined; }
		}

		/// <summary>
		/// property - vrátí objekt Convert.DBNull, pokud je
		/// instance Null-vytvořena, jinak vrátí hodnotu
		/// </summary>
		public object Value
		{
			get
			{
				if (this.IsNull) return Convert.DBNull;
				return this.value;
			}
		}
		#endregion // metody implementujici rozhrani IAvDataType

		/// <summary>
		/// Instance je definovana a ma hodnotu true.
		/// </summary>
		public bool IsTrue
		{
			get { return this.defined && this.value; }
		}

		/// <summary>
		/// Instance je definovana a ma hodnotu false.
		/// </summary>
		public bool IsFalse
		{
			get { return this.defined && !this.value; }
		}

		#region explicitni a implicitni konverze/prirazeni mezi hodnotami (DBBool <-> bool, DBBool <-> string)

		/// <summary>
		/// implicitni konverze bool -> DBBool
		/// </summary>
		public static implicit operator DBBool(bool x)
		{
			return new DBBool(x);
		}

		/// <summary>
		/// implicitni konverze string -> DBBool (text sloupce BIT: "True"/"False", "1"/"0")
		/// </summary>
		public static implicit operator DBBool(string x)
		{
			// Null, an empty string and the literal text "DBBool.Null" all produce Null.
			if (x == null || x == "" || x == "DBBool.Null") return new DBBool();
			if (x == DBBool.AccessDeny)
			{
				DBBool accessDeny = new DBBool();
				accessDeny.isAccessDeny = true;
				return accessDeny;
			}
			if (x == "1") return new DBBool(true);
			if (x == "0") return new DBBool(false);
			// Any other text goes to Convert.ToBoolean, which throws FormatException on it.
			return new DBBool(Convert.ToBoolean(x));
		}

		/// <summary>
		/// explicitni konverze DBBool -> bool, pokud je instance Null, vyvola se vyjimka
		/// </summary>
		public static explicit operator bool(DBBool x)
		{
			if (!x.defined) throw new System.InvalidOperationException("DBBool - Chyba pri konverzi DBBool na bool. Hodnota neni definovana.");
			return x.value;
		}
		#endregion	// explicitni a implicitni konverze/prirazeni mezi hodnotami

		#region logicke operatory (true, false, !, &, |)

		/// <summary>
		/// Null neni ani true ani false, proto if (Null) neprovede vetev a Null && x vyhodnoti i x.
		/// </summary>
		public static bool operator true(DBBool x)
		{
			return x.defined && x.value;
		}

		public static bool operator false(DBBool x)
		{
			return x.defined && !x.value;
		}

		/// <summary>
		/// negace, !Null je Null
		/// </summary>
		public static DBBool operator !(DBBool x)
		{
			return x.defined ? (DBBool)(!x.value) : DBBool.Null;
		}

		/// <summary>
		/// logicky soucin: false vyhrava nad Null, jinak Null dava Null
		/// </summary>
		public static DBBool operator &(DBBool x, DBBool y)
		{
			if (x.IsFalse || y.IsFalse) return DBBool.False;
			return (x.defined && y.defined) ? DBBool.True : DBBool.Null;
		}

		/// <summary>
		/// logicky soucet: true vyhrava nad Null, jinak Null dava Null
		/// </summary>
		public static DBBool operator |(DBBool x, DBBool y)
		{
			if (x.IsTrue || y.IsTrue) return DBBool.True;
			return (x.defined && y.defined) ? DBBool.False : DBBool.Null;
		}
		#endregion // logicke operatory

		#region relacni operatory (==,!=)

		/// <summary>
		/// Comparisons return DBBool. Any undefined operand gives DBBool.Null.
		/// </summary>
		public static DBBool operator ==(DBBool x, DBBool y) {
			return (x.defined && y.defined) ? (DBBool)(x.value == y.value) : DBBool.Null;
		}
		public static DBBool operator !=(DBBool x, DBBool y) {
			return (x.defined && y.defined) ? (DBBool)(x.value != y.value) : DBBool.Null;
		}
		#endregion // relacni operatory

		#region virtualni metody od Object (Equals, GetHashCode, ToString)

		/// <summary>
		/// Unlike the == operator, two Null instances are equal here (a grid cell formatter tests
		/// DBBool.Null.Equals(cell)); Null differs from every defined value.
		/// </summary>
		public override bool Equals(object o) {
			if (!(o is DBBool)) return false;
			DBBool y = (DBBool)o;
			return this.defined == y.defined && (!this.defined || this.value == y.value);
		}

		public override int GetHashCode() {
			if (this.defined) return this.value.GetHashCode();
			else return 0;
		}

		/// <summary>
		/// vraci "True"/"False", pro Null vraci null
		/// </summary>
		public override string ToString()
		{
			if (this.defined) return this.value.ToString();
			else return null;
		}
		#endregion // virtualni metody od Object

		#region vlastni property a metody

		/// <summary>
		/// konverze: DBBool -> bool, <exception cref="System.InvalidOperationException">pokud je Null prvek, je vyvolana vyjimka</exception>
		/// </summary>
		public bool ToBoolean() {
			if (this.defined) return this.value;
			else throw new System.InvalidOperationException("DBBool.ToBoolean - Chyba pri konverzi DBBool na bool. Hodnota neni definovana.");
		}
		#endregion // vlastni property a metody
	}
} // namespace
