using System;

namespace CYVETO.CYVETOFramework
{
	/// <summary>
	/// Struktura pro reprezentovani datoveho typu INT v DB SQL Serveru.
	/// Je plne kompatibilni se systemovym typem int, pridava doplnek 'Null.'
	/// </summary>
	[Serializable]
	public struct DBInt: IAvDataType
	{
		public static readonly DBInt Null = new DBInt();

		private int value;
		private bool defined;
		private bool isAccessDeny;

		/// <summary>
		/// konstruktor - vytvoreni z predane hodnoty, pri prirazeni hodnoty AccessDeny bude vytvorena
		/// prazdna instance s priznakem IsAccessDeny.
		/// </summary>
		private DBInt(int value)
		{
			if (value == DBInt.AccessDeny)
			{
				this.value = 0;
				this.defined = false;
				this.isAccessDeny = true;
			}
			else
			{
				this.value = value;
				this.defined = true;
				this.isAccessDeny = false;
			}
		}

		#region metody a properties implementujici rozhrani IAvDataType

		/// <summary>
		/// property - vrátí objekt Convert.DBNull, pokud je
		/// instance Null-vytvořena, jinak vrátí hodnotu
		/// </summary>
		public object Value
		{
			get
			{
				if (IsNull) return Convert.DBNull;
				return value;
			}
		}

		/// <summary>
		/// property - vraci znak, zda-li je instance vytvorena bez parametru;
		/// pokud je bez parametru, jde o instanci null-type
		/// </summary>
		public bool IsNull
		{
			get { return !defined; }
		}

		/// <summary>
		/// Indikuje, ze vlastnost, kterou tato instance reprezentuje je zakazana.
		/// </summary>
		public bool IsAccessDeny {
			get {
				return isAccessDeny;
			}
			set {
				isAccessDeny = value;
			}
		}

		/// <summary>
		/// Vraci hodnotu indikujici, ze vlastnost, ktera je touto instanci repzentovana je zakazana.
		/// int.MinValue proto nelze ulozit jako cislo.
		/// </summary>
		public static int AccessDeny {
			get {
				return int.MinValue;
			}
		}
		#endregion // metody implementujici rozhrani IAvDataType

		#region explicitni a implicitni konverze/prirazeni mezi hodnotami (DBInt <-> int, DBInt <-> string)

		/// <summary>
		/// implicitni konverze int -> DBInt
		/// </summary>
		public static implicit operator DBInt(int x)
		{
			return new DBInt(x);
		}

		/// <summary>
		/// implicitni konverze string -> DBInt
		/// </summary>
		public static implicit operator DBInt(string x)
		{
			// Null, an empty string and the literal text "DBInt.Null" all produce Null. Other text
			// goes to Convert.ToInt32, which throws FormatException or OverflowException.
			if (x == null || x == "" || x == "DBInt.Null") return new DBInt();
			return new DBInt(Convert.ToInt32(x));
		}

		/// <summary>
		/// explicitni konverze DBInt -> int, pokud je Null vyvolana vyjimka
		/// </summary>
		public static explicit operator int(DBInt x)
		{
			if (!x.defined) throw new System.InvalidOperationException("DBInt - Chyba pri konverzi DBInt na int. Hodnota neni definovana.");
			return x.value;
		}

		/// <summary>
		/// explicitni konverze DBInt -> string, pokud je instance Null, vyvola se vyjimka
		/// </summary>
		public static explicit operator string(DBInt x)
		{
			if (!x.defined) throw new System.InvalidOperationException("DBInt - Chyba pri konverzi DBInt na string. Hodnota neni definovana.");
			return x.value.ToString();
		}
		#endregion	// explicitni a implicitni konverze/prirazeni mezi hodnotami

		#region unarni operatory (nezamenitelne s binarnimi operatory)

		public static DBInt operator +(DBInt x)
		{
			return x;
		}

		public static DBInt operator -(DBInt x) {
			return x.defined ? (DBInt)(-x.value) : DBInt.Null;
		}
		#endregion // unarni operatory

		#region aritmeticke operatory (+,-,/,%,*)

		/// <summary>
		/// If either operand is undefined, the result is Null.
		/// </summary>
		public static DBInt operator +(DBInt x, DBInt y) {
			return (x.defined && y.defined) ? (DBInt)(x.value + y.value) : DBInt.Null;
		}

		public static DBInt operator -(DBInt x, DBInt y) {
			return (x.defined && y.defined) ? (DBInt)(x.value - y.value) : DBInt.Null;
		}

		public static DBInt operator *(DBInt x, DBInt y) {
			return (x.defined && y.defined) ? (DBInt)(x.value * y.value) : DBInt.Null;
		}

		/// <summary>
		/// Integer division; division by zero between defined operands throws DivideByZeroException.
		/// </summary>
		public static DBInt operator /(DBInt x, DBInt y) {
			return (x.defined && y.defined) ? (DBInt)(x.value / y.value) : DBInt.Null;
		}

		public static DBInt operator %(DBInt x, DBInt y) {
			return (x.defined && y.defined) ? (DBInt)(x.value % y.value) : DBInt.Null;
		}
		#endregion // aritmeticke operatory

		#region relacni operatory (==,!=,>,<,>=,<=)

		/// <summary>
		/// Comparisons return DBBool. Any undefined operand gives DBBool.Null.
		/// </summary>
		public static DBBool operator ==(DBInt x, DBInt y) {
			return (x.defined && y.defined) ? (DBBool)(x.value == y.value) : DBBool.Null;
		}
		public static DBBool operator !=(DBInt x, DBInt y) {
			return (x.defined && y.defined) ? (DBBool)(x.value != y.value) : DBBool.Null;
		}
		public static DBBool operator >(DBInt x, DBInt y) {
			return (x.defined && y.defined) ? (DBBool)(x.value > y.value) : DBBool.Null;
		}
		public static DBBool operator <(DBInt x, DBInt y) {
			return (x.defined && y.defined) ? (DBBool)(x.value < y.value) : DBBool.Null;
		}
		public static DBBool operator >=(DBInt x, DBInt y) {
			return (x.defined && y.defined) ? (DBBool)(x.value >= y.value) : DBBool.Null;
		}
		public static DBBool operator <=(DBInt x, DBInt y) {
			return (x.defined && y.defined) ? (DBBool)(x.value <= y.value) : DBBool.Null;
		}
		#endregion // relacni operatory

		#region virtualni metody od Object (Equals, GetHashCode, ToString)

		/// <summary>
		/// ekvivalentni metoda pro operator ==; pokud je nektera strana Null, vraci false
		/// </summary>
		public override bool Equals(object o) {
			try {
				return (bool)(this == (DBInt)o);
			} catch {
				return false;
			}
		}

		public override int GetHashCode() {
			if (defined) return value;
			else return 0;
		}

		/// <summary>
		/// Returns null, not an empty string, for Null and AccessDeny instances.
		/// </summary>
		public override string ToString() {
			if (defined) return value.ToString();
			else return null;
		}
		#endregion // virtualni metody od Object

		#region vlastni property a metody

		/// <summary>
		/// konverze Int32: DBInt -> int, <exception cref="System.InvalidOperationException">pokud je Null prvek, je vyvolana vyjimka</exception>
		/// </summary>
		public int ToInt32() {
			if (defined) return value;
			else throw new System.InvalidOperationException("DBInt.ToInt32 - Chyba pri konverzi DBInt na int. Hodnota neni definovana.");
		}
		#endregion // vlastni property a metody
	}
} // namespace
