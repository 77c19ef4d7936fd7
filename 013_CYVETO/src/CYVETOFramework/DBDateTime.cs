using System;

namespace CYVETO.CYVETOFramework
{
	/// <summary>
	/// Pro pameti a rychlost - DBDateTime je struct
	/// </summary>
	[Serializable]
	public struct DBDateTime:IAvDataType
	{
		private DateTime value;
		/// <summary>
		/// A default struct has defined false, so default(DBDateTime) and Null are the same
		/// undefined value.
		/// </summary>
		private bool defined;
		
		
		public static DateTime AccessDeny{get{return DateTime.MinValue.AddMonths(6);}}

		private DBDateTime(DateTime value)
		{
			this.value = value;
			this.defined = true;
		}


		/// <summary>
		/// Indicates whether this instance is the database <see cref="DBDateTime.Null"/>.
		/// </summary>
		/// <value>
		/// A value of <c>true</c> indicates that the database value is <see cref="DBDateTime.Null"/>
		/// </value>
		public bool IsNull
		{
			get { return !this.defined; }
		}

		/// <summary>
		/// Value of the Database.
		/// </summary>
		/// <value>
		/// The actual value of the Database.
		/// </value>
		public object Value
		{
			get 
			{
				if(IsNull) return DBNull.Value;
				else return this.value;		
			}
		}

		/// <summary>
		/// Implicitly converts <see cref="string"/> to <see cref="DBDateTime"/>.
		/// </summary>
        /// <param name="x">The <see cref="string"/> to convert</param>
		/// <returns>
		/// <para>a <see cref="DBDateTime"/> that corresponds to the value</para>
		/// <para>-or-</para>
		/// <para><see cref="DBDateTime.Null"/> if no corresponding value exists.</para>
		/// </returns> 
		public static implicit operator DBDateTime(string x)
		{
			// null, empty and the literal text "DBDateTime.Null" map to Null. Any other text is
			// parsed by Convert.ToDateTime with the current culture and throws on text it cannot
			// parse.
			if(x == null || x == "" || x == "DBDateTime.Null" )return DBDateTime.Null;
			else return new DBDateTime( Convert.ToDateTime(x));
		}
		public static implicit operator DBDateTime(DateTime x)
		{
			if( x.ToString() == "") return DBDateTime.Null;
            else return new DBDateTime(x);
		}

		/// <summary>
		/// Explicitly converts <see cref="DBDateTime"/> to <see cref="string"/>.
		/// </summary>
		/// <param name="x">
		/// The database type to convert.
		/// This can not be <see cref="DBDateTime.Null"/>.
		/// </param>
		/// <returns>
		/// A <see cref="string"/> that corresponds to the database value.
		/// </returns>
		/// <exception cref="InvalidOperationException">
		/// If <paramref name="x"/> the database type is <see cref="DBDateTime.Null"/>.
		/// </exception>
		public static explicit operator string(DBDateTime x)
		{
			if(!x.defined) throw new InvalidOperationException("DBDateTime - Chyba pri konverzi DBDateTime na string. Hodnota neni definovana.");
			return x.value.ToString();
		}

        public static explicit operator DateTime(DBDateTime x)
        {
            if (!x.defined) throw new InvalidOperationException("DBDateTime - Chyba pri konverzi DBDateTime na DateTime. Hodnota neni definovana.");
            return x.value;
        }

		public static DBDateTime operator +(DBDateTime x)
		{
			return x;
		}

		/// <summary>
		/// The comparison operators return the three-valued DBBool. An undefined operand on either
		/// side gives DBBool.Null, so Null == Null does not yield true.
		/// </summary>
		public static DBBool operator ==(DBDateTime x, DBDateTime y )
		{
			if (x.defined && y.defined) return	(DBBool)( x.value == y.value);
			else return DBBool.Null;
		}

		public static DBBool operator !=(DBDateTime x, DBDateTime y )
		{
			if (x.defined && y.defined) return	(DBBool)(x.value != y.value);
			else return DBBool.Null;
		}

		public static DBBool operator >(DBDateTime x, DBDateTime y )
		{
			if (x.defined && y.defined) return	(DBBool)(x.value > y.value);
			else return DBBool.Null;
		}

		public static DBBool operator <(DBDateTime x, DBDateTime y )
		{
			if (x.defined && y.defined) return	(DBBool)(x.value < y.value);
			else return DBBool.Null;
		}

		public static DBBool operator >=(DBDateTime x, DBDateTime y )
		{
			if (x.defined && y.defined) return	(DBBool)(x.value >= y.value);
			else return DBBool.Null;
		}

		public static DBBool operator <=(DBDateTime x, DBDateTime y )
		{
			if (x.defined && y.defined) return	(DBBool)(x.value <= y.value);
			else return DBBool.Null;
		}

		/// <summary>
		/// Equals compares values formatted to whole seconds, so values that differ only in
		/// milliseconds are equal. Two undefined values both format to null and are equal. Any
		/// other boxed type, including string, fails the cast and returns false.
		/// </summary>
		public override bool Equals(object o)
		{
			try
			{
				DBDateTime x = this;
				DBDateTime y = (DBDateTime)o;
				return (x.ToString("ddMMyyyyHHmmss")==y.ToString("ddMMyyyyHHmmss"));
			}
			catch {return false;}
		}

		public override int GetHashCode()
		{
			if (defined) return value.GetHashCode();
			else return 0;
		}

		/// <summary>
		/// Returns null, not an empty string, when the value is undefined.
		/// </summary>
		public override String ToString()
		{
			return this.ToString("dd.MM.yyyy HH:mm:ss");
		}

		public String ToString(string format)
		{
			if (defined) return value.ToString(format);
			else return null;
		}

		public DateTime ToDateTime()
		{
			if(defined) return value;
			else throw new InvalidOperationException("DBDateTime.ToDateTime - Chyba pri konverzi DBDateTime na DateTime. Hodnota neni definovana.");
		}

        /// <summary>
        /// Returns defaultValue when undefined and never throws.
        /// </summary>
        public DateTime ToDateTime(DateTime defaultValue)
        {
            DateTime? x = ToDateTimeOtaznik();
            return x.GetValueOrDefault(defaultValue); 
        }

        public DateTime? ToDateTimeOtaznik()
        {
            if (defined)
                return value;
            else
                return null;
        }

		/// <summary>
		/// Month first, then day, then year, with no zero padding and no time part. Month 3 and day
		/// 5 give "3.5." followed by the year.
		/// </summary>
		public static string SQLDateTime(DateTime datum){
			return datum.Month.ToString() + "." + datum.Day.ToString() + "." + datum.Year.ToString();
        }

        /// <summary>
        /// Raw access that skips the defined check. On an undefined value it returns whatever date
        /// is stored.
        /// </summary>
        public DateTime VnitrniHodnotaNepouzivat
        {
            get { return value; }
            set { this.value = value; }
        }

        /// <summary>
        /// Setting false makes the value Null but keeps the stored date. Setting true on a value
        /// never assigned exposes DateTime.MinValue.
        /// </summary>
        public bool ValidaceNepouzivat
        {
            get { return defined; }
            set { defined = value; }
        }

		/// <summary>
		/// Null value.
		/// </summary>
        /// <remarks>
        /// Using this value should be avoid. The behavior when null is passed to function is unpredictable.
        /// </remarks>
		public static readonly DBDateTime Null = new DBDateTime();
		
	}
}
