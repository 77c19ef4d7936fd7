using System;
using System.Runtime.Serialization;

namespace CYVETO.CYVETOFramework
{
	/// <summary>
	/// Struktura pro reprezentovani datoveho typu UNIQUEIDENTIFIER v DB SQL Serveru.
	/// Je plne kompatibilni se systemovym typem Guid, pridava doplnek 'Null.'
	/// </summary>
	[Serializable]
	public struct DBGuid: ISerializable, IAvDataType
	{
		/// <summary>
		/// statická promena, aby se nám stále nevytváří stejný prazdny DBGuid dokola
		/// </summary>
        public static readonly DBGuid Null = new DBGuid();

        /// <summary>
        /// Inside a defined instance, value can still be null: the string constructor stores null
        /// for whitespace and for the AccessDeny text. This gives three states: undefined,
        /// defined-but-empty, and a GUID.
        /// </summary>
        private Guid? value;
        private bool defined;
		private bool isAccessDeny;

        public DBGuid(string value) {
            if (string.IsNullOrWhiteSpace(value)) this.value = null;
            else {
                // Guid.Parse throws FormatException for text that is not a GUID.
                this.value = stringToNullableGuid(value);
            }
            this.defined = true;
			this.isAccessDeny = false;
        }

        private DBGuid(Guid value) {
            this.value = (Guid?)value;
            this.defined = true;
			this.isAccessDeny = false;
        }

		#region serializace
		public void GetObjectData(SerializationInfo info, StreamingContext context) {
			// A null value serialises as an empty string, which deserialises back to null.
			info.AddValue("value", this.value.ToString());
			info.AddValue("defined", this.defined);
			info.AddValue("isAccessDeny", this.isAccessDeny);
		}

		private DBGuid(SerializationInfo info, StreamingContext context) {
			object valueObj = info.GetValue("value", typeof(Object));
			// Accepts either a boxed Guid or a string under "value", so both payload forms load.
			if (valueObj is Guid) this.value = stringToNullableGuid(valueObj.ToString());
			else this.value = stringToNullableGuid((string)valueObj);

			this.defined = info.GetBoolean("defined");
			this.isAccessDeny = info.GetBoolean("isAccessDeny");
		}
		#endregion // serializace

		private static Guid? stringToNullableGuid(string guidStr) {
			Guid? value = null;
			// Whitespace and the AccessDeny text map to null instead of being parsed.
			if (!(string.IsNullOrWhiteSpace(guidStr) || guidStr == AccessDeny)) value = Guid.Parse(guidStr);
			return value;
		}

		#region metody a properties implementujici rozhrani IAvDataType

		/// <summary>
		/// Indikuje, ze vlastnost, kterou tato instance reprezentuje je zakazana.
		/// </summary>
		public bool IsAccessDeny
		{
			get
			{
				return this.isAccessDeny;
			}
			set
			{
				this.isAccessDeny = value;
			}
		}

		/// <summary>
		/// Vraci hodnotu instance ve tvaru textu, indikujiciho, ze vlastnost, ktera je touto instanci
		/// repzentovana je zakazana.
		/// </summary>
		public static string AccessDeny
		{
			get
			{
				return ">Přístup odmítnut<";
			}
		}

		/// <summary>
		/// property - vraci znak, zda-li je instance vytvorena bez parametru; 
		/// pokud je bez parametru, jde o instanci null-type
		/// </summary>
		public bool IsNull
		{
			get
			{
				return !this.defined;
			}
		}

		/// <summary>
		/// property - vrátí objekt Convert.DBNull, pokud je 
		/// instance Null-vytvořena, jinak vrátí hodnotu
		/// </summary>
		public object Value
		{
			get
			{
				if (IsNull) return Convert.DBNull;
				// A defined instance with no GUID returns null here, not DBNull.
				return this.value;
			}
		}
		#endregion // metody implementujici rozhrani IAvDataType

		#region explicitni a implicitni konverze/prirazeni mezi hodnotami (DBGuid <-> string)

		/// <summary>
		/// implicitni konverze string -> DBGuid
		/// </summary>
		/// <param name="x"></param>
		/// <returns></returns>
		public static implicit operator DBGuid(string x){
			// Whitespace-only text is not caught here. It goes to the constructor and becomes
			// defined with a null value, which differs from Null.
			if (x == null || x == "" || x == "DBGuid.Null") { 
				return new DBGuid();
			} else {
				return new DBGuid(x);
			}
		}

		public static implicit operator DBGuid(Guid x) {
			return new DBGuid(x);
		}

		/// <summary>
		/// explicitni konverze DBGuid -> string, pokud je instance Null, vyvola se vyjimka
		/// </summary>
		/// <param name="x"></param>
		/// <returns></returns>
		public static explicit operator string(DBGuid x)
		{
			if (!x.defined) throw new System.InvalidOperationException("DBGuid - Chyba pri konverzi DBGuid na string. Hodnota neni definovana.");
			return x.value.ToString();
		}
		#endregion	// explicitni a implicitni konverze/prirazeni mezi hodnotami: DBGuid <-> string

		#region unarni operatory (nezamenitelne s binarnimi operatory)

		/// <summary>
		/// unarni operator + (na jednom argumentu), vysledkem je instance typu DBGuid 
		/// </summary>
		/// <param name="x"></param>
		/// <returns></returns>
		public static DBGuid operator +(DBGuid x)
		{
			return x;
		}

		#endregion // unarni operatory

		#region aritmeticke operatory (+,-,/,%,*)

		/// <summary>
		/// vypocet - operator + s dvemi argumenty x + y, vraci instanci typu DBGuid ... slepeni retezcu
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns></returns>
		public static DBGuid operator +(DBGuid x, DBGuid y) {
			// Concatenating two GUID strings is not a valid GUID, so for two real GUIDs Guid.Parse
			// throws. It succeeds only when both sides hold no GUID, giving a defined empty value.
			return (x.defined && y.defined) ? (DBGuid)(x.value.ToString() + y.value.ToString()) : DBGuid.Null;
		}

		/// <summary>
		/// operator + s textem vlevo: slepeni jako u string, Null se pripoji jako prazdny text.
		/// </summary>
		public static string operator +(string x, DBGuid y) {
			return x + y.ToString();
		}

		#endregion // aritmeticke operatory

		#region relacni operatory (==,!=,>,<,>=,<=)

		/// <summary>
		/// relacni operator == x==y
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns></returns>
		public static DBBool operator ==(DBGuid x, DBGuid y) {
			// Unlike DBDecimal and DBString, this never returns DBBool.Null. Two Null instances
			// are equal, and Null differs from everything defined.
			if (x.defined && !y.defined || !x.defined && y.defined) return (DBBool)false;
			else if (!x.defined && !y.defined) return (DBBool)true;

			Guid? a = x.value;
			Guid? b = y.value;
			// Defined instances are equal when both lack a GUID, or both hold the same GUID.
			return (DBBool)(a.HasValue == b.HasValue && (!a.HasValue || a.GetValueOrDefault() == b.GetValueOrDefault()));
		}
		public static DBBool operator !=(DBGuid x, DBGuid y) {
			if (x.defined && !y.defined || !x.defined && y.defined) return (DBBool)true;
			else if (!x.defined && !y.defined) return (DBBool)false;
			
			Guid? a = x.value;
			Guid? b = y.value;
			return (DBBool)(a.HasValue != b.HasValue || (a.HasValue && a.GetValueOrDefault() != b.GetValueOrDefault()));
		}

		#endregion // relacni operatory


		#region virtualni metody od Object (Equals, GetHashCode, ToString)

		/// <summary>
		/// ekvivalentni metoda pro operator ==
		/// </summary>
		/// <param name="o"></param>
		/// <returns></returns>
		public override bool Equals(object o) {
			try {
				return (bool)(this == (DBGuid)o);
			} catch {
				return false;
			}
		}

		/// <summary>
		/// overridovani metody GetHashCode
		/// </summary>
		/// <returns></returns>
		public override int GetHashCode() {
			if (this.defined)
				return this.value.GetHashCode();
			else return 0;
		}

		/// <summary>
		/// vraci srozovou reprezentaci DBGuid
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			if (this.defined) return this.value.ToString();
			else return null;
		}

		#endregion // virtualni metody od Object

		#region vlastni property a metody

		/// <summary>
		/// Vygeneruje nové GUIDéčko a vrátí ho..
		/// </summary>
		/// <returns></returns>
		public Guid NewGuid() {
			return Guid.NewGuid();
		}

		/// <summary>
		/// Vrati hodnotu jako Guid.
		/// </summary>
		/// <returns></returns>
		public Guid ToGuid() {
			// Returns Guid.Empty both for Null and for a defined instance without a GUID.
			if (this.defined && this.value.HasValue) return this.value.Value;
			return Guid.Empty;
		}

		/// <summary>
		/// Vraci hodnotu id.           
		/// </summary>
		/// <param name="id">Hodnota, ktera bude kontrolovana.</param>
		/// <returns>Vraci puvodni hodnotu id, pokud je null vraci prazdny objekt. </returns>
		public static DBGuid GetNotNullValue(DBGuid id)
		{
			// (string)null converts to DBGuid.Null, so this is an IsNull test and the next line is
			// a repeat of it.
			if (id == (string)null) { return new DBGuid(Guid.Empty); }
			if (id.IsNull) { return new DBGuid(Guid.Empty); }
			return id;
		}

		/// <summary>
		/// Vraci hodnotu id.           
		/// </summary>
		/// <param name="id">Hodnota, ktera bude kontrolovana.</param>
		/// <returns>Vraci puvodni hodnotu id, pokud je prazdna vraci null. </returns>
		public static DBGuid GetNullValue(DBGuid id)
		{
			if (id == (string)null) { return (DBGuid.Null); }
			// Undefined, defined-empty and Guid.Empty values all collapse to Null.
			if (id.ToGuid() == Guid.Empty) { return (DBGuid.Null); }
			return id;
		}

		/// <summary>
		/// property umoznuje nastavit driectly interni hodnotu, pouze pro pouziti v Debug modu
		/// </summary>
		public string VnitrniHodnotaNepouzivat
		{
			get															
			{
                return this.value.ToString();
			}
			set
			{
                this.value = stringToNullableGuid(value);
                defined = true;
			}
		}
		#endregion // vlastni property a metody
	}
} // namespace
