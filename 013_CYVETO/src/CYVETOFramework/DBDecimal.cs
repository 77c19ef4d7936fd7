using System;

namespace CYVETO.CYVETOFramework
{
	/// <summary>
	/// Struktura pro reprezentovani datoveho typu DECIMAL v DB SQL Serveru.
	/// Je plne kompatibilni se systemovym typem decimal, pridava doplnek 'Null.'
	/// </summary>
	[Serializable]
	public struct DBDecimal: IAvDataType
	{
		/// <summary>
		/// statická promena, aby se mi nevytvářel stejný prazdny DbDecimal stále dokola
		/// </summary>
		public static readonly DBDecimal Null = new DBDecimal();

		/// <summary>
		/// The backing value is kept within ±MaxValue by the constructor, but
		/// VnitrniHodnotaNepouzivat can store any decimal without that check.
		/// </summary>
		private decimal value; // rozsah kompatibilni se SQL typem T_BMONEY
        /// <summary>
        /// MaxValue and MinValue differ only in the sign flag, so the allowed range is symmetric
        /// around zero. The constructor checks only Math.Abs against MaxValue.
        /// </summary>
        public readonly static decimal MaxValue = new decimal(-1486618625, 232830643, 0, false, 2);
        public readonly static decimal MinValue = new decimal(-1486618625, 232830643, 0, true, 2);

        /// <summary>
        /// A default-constructed instance (including Null) has defined == false and isAccessDeny ==
        /// false. The private constructor is the only place that sets isAccessDeny to true.
        /// </summary>
        private bool defined;
		private bool isAccessDeny;

		/// <summary>
		/// konstruktor - vytvoreni z predane hodnoty, pokud je hodnota mimo prijatelny rozsah je vyvolana vyjimka,
		/// pri prirazeni hodnoty AccessDeny bude vytvorena prazdna instance.
		/// </summary>
		/// <param name="value"></param>
		private DBDecimal(decimal value)
		{
			// zatim vytvorit s Null hodnorou
			this.isAccessDeny = true;
            // Start in the "access denied, undefined" state. If the incoming value is the
            // AccessDeny sentinel, the instance stays that way.
            this.value = 0.0m;
            defined = false;

            // AccessDeny is a computed decimal sentinel. Any value equal to it becomes an
            // undefined, access-denied instance rather than a number.
            if (value != DBDecimal.AccessDeny)
			{
                // The denied flag must be cleared before the range check, so an out-of-range value
                // throws instead of becoming denied.
                this.isAccessDeny = false;

                // hlaseni o chybe musi obsahovat argument value (pro identifikaci chyby)
                if (Math.Abs(value) > DBDecimal.MaxValue)
                    throw new OverflowException("DBDecimal - hodnota: " + value.ToString() + " je příliš malá nebo velká.");

				// The value and the defined flag are assigned only after the range check passes,
				// so a failed conversion never produces a half-set instance.
				this.value = value;
                defined = true;
			}
		}

		#region metody a properties implementujici rozhrani IAvDataType

		/// <summary>
		/// property - vrátí objekt Convert.DBNull, pokud je 
        /// instance Null-vytvořena, jinak vrátí hodnotu
		/// </summary>
		public object Value
		{
			// Returns DBNull for both the Null and the AccessDeny state, because both leave
			// defined false.
			get
			{
                // ak hodnota nie je definovana vrat DBNull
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
		#endregion // metody implementujici rozhrani IAvDataType

		#region explicitni a implicitni konverze/prirazeni mezi hodnotami (DBDecimal <-> int, DBDecimal <-> string)

		/// <summary>
		/// implicitni konverze int -> DBDecimal
		/// </summary>
		/// <param name="x"></param>
		/// <returns></returns>
		public static implicit operator DBDecimal(int x)
		{
			// int always fits within the range, so this conversion cannot throw.
			return new DBDecimal(x);
		}

		/// <summary>
		/// implicitni konverze decimal -> DBDecimal
		/// </summary>
		/// <param name="x"></param>
		/// <returns></returns>
		public static implicit operator DBDecimal(decimal x)
		{
			// Throws OverflowException when |x| exceeds MaxValue. Passing AccessDeny yields an
			// undefined instance marked access denied.
			return new DBDecimal(x);
		}

		/// <summary>
		/// implicitni konverze string -> DBDecimal
		/// </summary>
		/// <param name="x"></param>
		/// <returns></returns>
		public static implicit operator DBDecimal(string x) {
            // A lone minus sign is read as zero rather than failing to parse.
            if (x == "-") x = "0";

            // Null, an empty string and the literal text "DBDecimal.Null" all produce Null.
            // Whitespace-only text is not included here and goes on to parsing.
            if (x == null || x == "" || x == "DBDecimal.Null") {
                return new DBDecimal();
            } else {
                // Both '.' and ',' are replaced by the current culture's decimal separator, so
                // "1.5" and "1,5" parse the same. Because of this, group separators cannot be
                // used: "1,000.5" turns into two separators and fails to parse.
                string separator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                return new DBDecimal(Convert.ToDecimal(x.Replace(".", separator).Replace(",", separator)));
            }
        }

        /// <summary>
		/// explicitni konverze z DBDecimal -> decimal (mozna ztrata informace o znamenku hodnoty), pokud je Null vyvolana vyjimka
		/// </summary>
		/// <param name="x"></param>
		/// <returns></returns>
		public static explicit operator decimal(DBDecimal x)
		{
            // Null and AccessDeny instances both throw, since neither is defined.
            if (!x.defined) throw new System.InvalidOperationException("DBDecimal - Chyba pri konverzi DBDecimal na decimal. Hodnota neni definovana.");
			return x.value;
		}

		/// <summary>
		/// explicitni konverze DBDecimal -> string, pokud je instance Null, vyvola se vyjimka
		/// </summary>
		/// <param name="x"></param>
		/// <returns></returns>
		public static explicit operator string(DBDecimal x)
		{
            if (!x.defined) throw new System.InvalidOperationException("DBDecimal - Chyba pri konverzi DBDecimal na string. Hodnota neni definovana.");
			return x.value.ToString();
		}
		#endregion	// explicitni a implicitni konverze/prirazeni mezi hodnotami: DBDecimal <-> int, DBDecimal <-> string

		#region unarni operatory (nezamenitelne s binarnimi operatory)

		/// <summary>
		/// unarni operator + (na jednom argumentu), vysledkem je instance typu DBDecimal 
		/// </summary>
		/// <param name="x"></param>
		/// <returns></returns>
		public static DBDecimal operator +(DBDecimal x)
		{
			return x;
		}

		/// <summary>
		/// unarni operator - (na jednom argumentu), vraci objekt typu DBDecimal
		/// </summary>
		/// <param name="x"></param>
		/// <returns></returns>
		public static DBDecimal operator -(DBDecimal x) {
            // pokud není definovaný vrátím null
            return x.defined ? (DBDecimal)(-x.value) : DBDecimal.Null;
        }

		#endregion // unarni operatory

		#region aritmeticke operatory (+,-,/,%,*)

		/// <summary>
		/// vypocet - operator + s dvemi argumenty x + y, vraci instanci typu DBDecimal
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns></returns>
		public static DBDecimal operator +(DBDecimal x, DBDecimal y) {
            // If either operand is undefined, the result is Null. Otherwise the result goes back
            // through the range check, so a sum beyond MaxValue throws OverflowException.
            return (x.defined && y.defined) ? (DBDecimal)(x.value + y.value) : DBDecimal.Null;
		}

		/// <summary>
		/// vypocet - operator - s dvemi argumenty x - y a vracenim instance typu DBDecimal
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns></returns>
		public static DBDecimal operator -(DBDecimal x, DBDecimal y) {
            return (x.defined && y.defined) ? (DBDecimal)(x.value - y.value) : DBDecimal.Null;
        }

		/// <summary>
		/// vypocet - operator * s dvemi argumenty x * y, vracena instance typu DBDecimal 
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns></returns>
		public static DBDecimal operator *(DBDecimal x, DBDecimal y) {
            return (x.defined && y.defined) ? (DBDecimal)(x.value * y.value) : DBDecimal.Null;
        }

		/// <summary>
		/// vypocet - operator / s dvemi argumenty x / y, vracena instance typu DBDecimal
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns></returns>
		public static DBDecimal operator /(DBDecimal x, DBDecimal y) {
            // Division by zero between defined operands throws DivideByZeroException from decimal.
            // It does not yield Null.
            return (x.defined && y.defined) ? (DBDecimal)(x.value / y.value) : DBDecimal.Null;
        }

        /// <summary>
		/// vypocet - operator % (modulus) s dvemi argumenty x % y, vracena instance typu DBDecimal
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns></returns>
		public static DBDecimal operator %(DBDecimal x, DBDecimal y) {
            return (x.defined && y.defined) ? (DBDecimal)(x.value % y.value) : DBDecimal.Null;
        }

		#endregion // aritmeticke operatory

		#region relacni operatory (==,!=,>,<,>=,<=)

		/// <summary>
		/// relacni operator == x==y
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns></returns>
        public static DBBool operator ==(DBDecimal x, DBDecimal y) {
            // Comparisons return DBBool, not bool. Any undefined operand gives DBBool.Null, so
            // even Null == Null is not true.
            return (x.defined && y.defined) ? (DBBool)(x.value == y.value) : DBBool.Null;
        }
		public static DBBool operator !=(DBDecimal x, DBDecimal y) {
            return (x.defined && y.defined) ? (DBBool)(x.value != y.value) : DBBool.Null;
        }
		public static DBBool operator >(DBDecimal x, DBDecimal y) {
            return (x.defined && y.defined) ? (DBBool)(x.value > y.value) : DBBool.Null;
        }
		public static DBBool operator < (DBDecimal x, DBDecimal y) {
            return (x.defined && y.defined) ? (DBBool)(x.value < y.value) : DBBool.Null;
        }
		public static DBBool operator >=(DBDecimal x, DBDecimal y) {
            return (x.defined && y.defined) ? (DBBool)(x.value >= y.value) : DBBool.Null;
        }
		public static DBBool operator <=(DBDecimal x, DBDecimal y) {
            return (x.defined && y.defined) ? (DBBool)(x.value <= y.value) : DBBool.Null;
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
				// Casting DBBool.Null to bool, or unboxing a non-DBDecimal, throws and lands here.
				// As a result, Equals returns false whenever either side is undefined, including
				// for two Null instances.
				return (bool)(this == (DBDecimal)o);
			} catch {
				return false;
			}
		}

		/// <summary>
		/// overridovani metody GetHashCode
		/// </summary>
		/// <returns></returns>
		public override int GetHashCode() {
			if (defined) {
                // Convert.ToInt64 rounds to the nearest whole number, so 1.4 and 1.0 share a hash
                // code. Values that compare equal still hash equally.
                long v = Convert.ToInt64(value);
				// Folds the 64-bit integer into 32 bits by XOR-ing its high and low halves.
				return (int)v ^ (int)(v >> 32);
			}
            else return 0;
		}

        /// <summary>
        /// Vrací stringovou hodnotu DBDecimal. Pocet zobrazenych desetinnych mist je zavisly na value (minimalne 2).
        /// </summary>
        /// <returns>String - stringová hodnota.</returns>
        public override string ToString() {
            if (defined) {
                string decSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                int decimalPlaces = 2;

                // Finds how many meaningful fraction digits the value has, ignoring trailing
                // zeros, and shows at least 2. For example, 3.1 gives "3.10" and 3.14159 gives
                // "3.14159".
                string sValue = value.ToString();
                if (sValue.IndexOf(decSeparator) != -1) {
                    // Everything after the separator, with trailing zeros trimmed. For 2.500 this
                    // yields "5", length 1, so 2 places are used.
                    string sDecimals = sValue.Substring(sValue.IndexOf(decSeparator)).Replace(decSeparator, "").TrimEnd('0');
                    decimalPlaces = Math.Max(decimalPlaces, sDecimals.Length);
                }

                return value.ToString("F" + decimalPlaces.ToString());
            }
            // Returns null, not an empty string, for Null and AccessDeny instances.
            return null;
        }

		#endregion // virtualni metody od Object

		#region vlastni property a metody

		/// <summary>
		/// konverze decimal: DBDecimal -> decimal, <exception cref="System.InvalidOperationException">pokud je Null prvek, je vyvolana vyjimka</exception>
		/// </summary>
		/// <returns></returns>
		public decimal ToDecimal() {
            // Throws for undefined instances. Use ToDecimal(default) or ToDecimalOtaznik to avoid
            // the exception.
            if (defined) return value;
            else throw new System.InvalidOperationException("DBDecimal.ToDecimal - Chyba pri konverzi DBDecimal na decimal. Hodnota neni definovana.");
        }

        public decimal ToDecimal(decimal defaultValue) {
            return ToDecimalOtaznik().GetValueOrDefault(defaultValue);
        }

        public decimal? ToDecimalOtaznik() {
            if (this.defined) return this.value;
            else return null;
        }

        /// <summary>
		/// konverze Int32: DBDecimal -> int, <exception cref="System.InvalidOperationException">pokud je Null prvek, je vyvolana vyjimka</exception>
		/// </summary>
		/// <returns></returns>
		public int ToInt32() {
            // Convert.ToInt32 rounds to even at .5 (2.5 gives 2, 3.5 gives 4) and throws
            // OverflowException outside the int range.
            if (defined) return Convert.ToInt32(value);
            else throw new System.InvalidOperationException("DBDecimal.ToInt32 - Chyba pri konverzi DBDecimal na int. Hodnota neni definovana.");
		}

		/// <summary>
		/// property umoznuje nastavit driectly interni hodnotu, pouze pro pouziti v Debug modu
		/// </summary>
		public decimal VnitrniHodnotaNepouzivat
		{
			get															
			{
				// Returns 0 for Null instances instead of throwing.
				return value;
			}
			set
			{
				// Bypasses the range check and sets defined without touching isAccessDeny.
				this.value = value;
                defined = true;
			}
		}
		#endregion // vlastni property a metody

        #region IAvDataType Members

        /// <summary>
        /// Indikuje, ze vlastnost, kterou tato instance reprezentuje je zakazana.
        /// </summary>
        public bool IsAccessDeny {
            get {
                return isAccessDeny;
            }
            set {
                // Changing this flag does not change defined or the stored value.
                isAccessDeny = value;
            }
        }

        /// <summary>
        /// Vraci hodnotu instance indikujici, ze vlastnost, ktera je touto instanci
        /// repzentovana je zakazana.
        /// </summary>
        public static decimal AccessDeny {
            get {
                // The sentinel must never be a valid amount. Its magnitude is far above MaxValue,
                // so the constructor's range check can never accept it as a normal number.
                return new decimal(-1, -1, -1, true, 0);
            }
        }

        #endregion
    }
} // namespace
