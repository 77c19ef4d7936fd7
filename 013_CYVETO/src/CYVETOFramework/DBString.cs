using System;

namespace CYVETO.CYVETOFramework
{
	/// <summary>
	/// Struktura pro reprezentovani datoveho typu NVARCHAR v DB SQL Serveru.
	/// Je plne kompatibilni se systemovym typem string, pridava doplnek 'Null.'
	/// </summary>
	[Serializable]
	public struct DBString: IAvDataType
	{
        public static readonly DBString Null = new DBString();
        /// <summary>
        /// Static, so every DBString in the app domain shares one limit, and setting it through any
        /// instance changes it for all of them. -1 means unlimited.
        /// </summary>
        private static int maxlength = -1;

        private class OutOfMaxLength: Exception {
            public OutOfMaxLength() { }
        }

        /// <summary>
        /// When defined is true, value is never null or empty, because the conversion maps both to
        /// Null. VnitrniHodnotaNepouzivat can break this.
        /// </summary>
        private string value;
        private bool defined;
		private bool isAccessDeny;

        private DBString(string value) {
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
		/// repzentovana je zakazana.
		/// </summary>
		public static string AccessDeny {
			get {
				// Unlike DBDecimal, this sentinel is not recognised by the string conversion.
				// Assigning it produces an ordinary defined string.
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
		/// property - vrátí objekt Convert.DBNull pokud je 
        /// instance Null-vytvořena, jinak vrátí hodnotu
		/// </summary>
		public object Value
		{
			get
			{
                // ak je hodnota undefinovana vrat DBNull
                if (this.IsNull) return Convert.DBNull;

                // Returns DBNull only when undefined. An access-denied flag alone does not change
                // the returned value.
                return this.value;
			}
		}
		#endregion // metody implementujici rozhrani IAvDataType

        /// <summary>
        /// Maximální délka. Pokud je nastavena na -1, tak je délka neomezená.
        /// </summary>
        public int MaxLength {
            get {
                return maxlength;
            }
            set {
                maxlength = value;
            }
        }

        /// <summary>
        /// property - vraci delku retezce
        /// </summary>
        public int Length {
            // Returns -1 for Null, so an empty string cannot occur for a defined instance.
            get { return this.defined ? this.value.Length : -1; }
        }

		#region explicitni a implicitni konverze/prirazeni mezi hodnotami (DBString <-> string)

        /// <summary>
		/// implicitni konverze string -> DBString
		/// </summary>
		/// <param name="x"></param>
		/// <returns></returns>
        public static implicit operator DBString(string x) {
            // Null, an empty string and the literal "DBString.Null" all become Null.
            // Whitespace-only text stays a defined value.
            if (x == null || x == "" || x == "DBString.Null") return new DBString();

            // Both branches behave the same; maxlength does not currently limit the value.
            if (DBString.maxlength >= 0) {
                return new DBString(x);
            } else return new DBString(x);

        }

        /// <summary>
		/// explicitni konverze DBString -> string, pokud je instance Null, vyvola se vyjimka
		/// </summary>
		/// <param name="x"></param>
		/// <returns></returns>
		public static explicit operator string(DBString x)
		{
            if (!x.defined) throw new System.InvalidOperationException("DBString - Chyba pri konverzi DBString na string. Hodnota neni definovana.");
			return x.value;
		}
		#endregion	// explicitni a implicitni konverze/prirazeni mezi hodnotami: DBString <-> string

        #region unarni operatory (nezamenitelne s binarnimi operatory)

        /// <summary>
        /// unarni operator + (na jednom argumentu), vysledkem je instance typu DBString 
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public static DBString operator +(DBString x) {
            return x;
        }



        #endregion // unarni operatory

        #region aritmeticke operatory (+,-,/,%,*)

        /// <summary>
        /// vypocet - operator + s dvemi argumenty x + y, vraci instanci typu DBString ... 
        /// slepeni retezcu.
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public static DBString operator +(DBString x, DBString y) {
            // Concatenation returns Null if either side is Null. Concatenating two defined strings
            // always gives a defined result.
            return (x.defined && y.defined) ? (DBString)(x.value + y.value) : DBString.Null;
        }

        /// <summary>
        /// operator + s textem na jedne strane: slepeni jako u string, Null se pripoji jako prazdny text.
        /// </summary>
        public static string operator +(string x, DBString y) {
            return x + y.ToString();
        }

        public static string operator +(DBString x, string y) {
            return x.ToString() + y;
        }



        #endregion // aritmeticke operatory

        #region relacni operatory (==,!=,>,<,>=,<=)

        /// <summary>
        /// relacni operator == x==y
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public static DBBool operator ==(DBString x, DBString y) {
            // Ordinal equality of the texts. An undefined operand gives DBBool.Null rather than
            // false.
            return (x.defined && y.defined) ? (DBBool)(x.value == y.value) : DBBool.Null;
        }
        public static DBBool operator !=(DBString x, DBString y) {
            return (x.defined && y.defined) ? (DBBool)(x.value != y.value) : DBBool.Null;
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
				// An undefined side makes the comparison return DBBool.Null, whose cast to bool
				// throws, so Equals returns false. This applies even to Null.Equals(Null).
				return (bool)(this == (DBString)o);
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
		/// vraci srozovou reprezentaci DBString
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
            if (this.defined) return this.value.ToString();
            else return null;
		}

		#endregion // virtualni metody od Object

        #region Metody ze stringu

        /// <summary>
        /// Nahradi stejně jako string.Replace
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public DBString Replace(DBString x, DBString y) {
            if (!this.defined) throw new System.InvalidOperationException("DBString.Replace - Hodnota neni definovana.");
            // A Null argument turns into null through ToString. A Null x makes string.Replace
            // throw. A Null y removes the matches.
            return (DBString)this.value.Replace(x.ToString(), y.ToString());
        }

        /// <summary>
        /// Vraci podretezec. Stejný jako u string.Substring
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public DBString Substring(int x, int y) {
            if (!this.defined) throw new System.InvalidOperationException("DBString.Substring - Hodnota neni definovana.");
            // If the operation results in an empty string, the conversion turns it into Null, not
            // an empty defined value. The same applies to all the string helpers below.
            return (DBString)this.value.Substring(x, y);
        }

        /// <summary>
        /// Vrací podřetězec.... stejný jako u string.Substring
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public DBString Substring(int x) {
            if (!this.defined) throw new System.InvalidOperationException("DBString.Substring - Hodnota neni definovana.");
            return (DBString)this.value.Substring(x);
        }

        /// <summary>
        /// Převede na velká písmena. Stejná jako u string.ToUpper
        /// </summary>
        /// <returns></returns>
        public DBString ToUpper() {
            if (!this.defined) throw new System.InvalidOperationException("DBString.ToUpper - Hodnota neni definovana.");
            return (DBString)this.value.ToUpper();
        }

        /// <summary>
        /// Převede na malá písmana. Stejná jako u string.ToLower
        /// </summary>
        /// <returns></returns>
        public DBString ToLower() {
            if (!this.defined) throw new System.InvalidOperationException("DBString.ToLower - Hodnota neni definovana.");
            return (DBString)this.value.ToLower();
        }

        /// <summary>
        /// Odstranni prázdné místo na začetku a na konci retezce. Stejný jako u string.Trim
        /// </summary>
        /// <returns></returns>
        public DBString Trim() {
            if (!this.defined) throw new System.InvalidOperationException("DBString.Trim - Hodnota neni definovana.");
            return (DBString)this.value.Trim();
        }

        /// <summary>
        /// Odstraní znaky na začetku a konci retezce. Stejný jako u string.Trim
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public DBString Trim(char[] x) {
            if (!this.defined) throw new System.InvalidOperationException("DBString.Trim - Hodnota neni definovana.");
            return (DBString)this.value.Trim(x);
        }

        /// <summary>
        /// Odstraní znaky na konci retezce. Stejný jako u string.TrimEnd
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public DBString TrimEnd(char[] x) {
            if (!this.defined) throw new System.InvalidOperationException("DBString.TrimEnd - Hodnota neni definovana.");
            return (DBString)this.value.TrimEnd(x);
        }

        /// <summary>
        /// Odstraní znaky na začetku retezce. Stejný jako u string.TrimStart
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public DBString TrimStart(char[] x) {
            if (!this.defined) throw new System.InvalidOperationException("DBString.TrimStart - Hodnota neni definovana.");
            return (DBString)this.value.TrimStart(x);
        }





        #endregion // Metody ze stringu

        #region vlastni property a metody

        /// <summary>
		/// property umoznuje nacist/nastavit driectly interni hodnotu, pouze pro pouziti v Debug modu
		/// </summary>
		public string VnitrniHodnotaNepouzivat
		{
			get															
			{
                return this.value;
			}
			set
			{
                this.value = value;
                // Sets defined even for null or empty input, so this setter can create a "defined"
                // instance whose value is null.
                defined = true;
			}
		}
		#endregion // vlastni property a metody
    }
} // namespace
