/*
 * Holds one database value whose type is chosen by name from six DB types, with a separate slot
 * for each type. The dataType string selects which slot Value reads and writes; setting a typed
 * property stores into its slot and switches dataType to it, while the other slots keep their
 * values. Value writes go through the value's ToString and the type's string conversion, and
 * DBString writes are checked against MaxLength.
 */
using System;

namespace CYVETO.CYVETOFramework
{
	[Serializable()]
	public class DBField
	{
		/// <summary>
		/// Allowed names for dataType; checkDataType rejects anything else, including null.
		/// </summary>
		string[] dataTypes = new string[]{"DBBool","DBDateTime","DBDecimal","DBGuid","DBInt","DBString"};
		string dataType = null;
		
		/// <summary>
		/// Each slot starts from its type's conversion of a null string; for DBDateTime that is
		/// DBDateTime.Null.
		/// </summary>
		DBBool boolvalue= (DBBool)((string)null);
		DBDateTime datetimevalue = (DBDateTime)((string)null);
		DBDecimal decimalvalue = (DBDecimal)((string)null);
		DBGuid guidvalue = (DBGuid)((string)null);
		DBInt intvalue = (DBInt)((string)null);
		DBString stringvalue = (DBString)((string)null);
		/// <summary>
		/// Zero or less means no length limit.
		/// </summary>
		int maxLength = 0;

		/// <summary>
		/// Leaves dataType null, so Value reads DBNull.Value and Value writes throw InvalidDataType
		/// until a type is set.
		/// </summary>
		public DBField(){}

		public DBField(string value)
		{
			this.checkDataType(value);
			this.dataType = value;
		}
		
		private void checkDataType(string svalue)
		{
			if(Array.IndexOf(dataTypes, svalue) < 0) throw new UnsupportedDataType();
		}

		public string DataType
		{
			get
			{
				return this.dataType;
			}

			set
			{
				this.checkDataType(value);
				this.dataType = value;
			}

		}
		
		private void checkMaxLength(DBString svalue)
		{
			// Setting MaxLength later does not recheck a string that is already stored.
			if(this.maxLength > 0)
				if(this.maxLength < svalue.Length) throw new OutOfMaxLength();
		}
		
		public DBBool DBBool
		{
			get
			{
				return this.boolvalue;
			}
			set
			{
				this.dataType = "DBBool";
				this.boolvalue = value;
			}
		}

		public DBDateTime DBDateTime
		{
			get
			{
				return this.datetimevalue;
			}
			set
			{
				this.dataType = "DBDateTime";
				this.datetimevalue = value;
			}
		}
		
		public DBDecimal DBDecimal
		{
			get
			{
				return this.decimalvalue;
			}
			set
			{
				this.dataType = "DBDecimal";
				this.decimalvalue = value;
			}
		}
		
		public DBGuid DBGuid
		{
			get
			{
				return this.guidvalue;
			}
			set
			{
				this.dataType = "DBGuid";
				this.guidvalue = value;
			}
		}
		
		public DBInt DBInt
		{
			get
			{
				return this.intvalue;
			}
			set
			{
				this.dataType = "DBInt";
				this.intvalue = value;
			}
		}
		
		public DBString DBString
		{
			get
			{
				return this.stringvalue;
			}
			set
			{
				this.checkMaxLength(value);
				this.dataType = "DBString";
				this.stringvalue = value;
			}
		}
		
		public int MaxLength
		{
			get
			{
				return this.maxLength;
			}
			set
			{
				this.maxLength = value;
			}
		}


		public object Value
		{
			get
			{
				switch (this.dataType)
				{
					case "DBBool":
						return this.boolvalue.Value;
					case "DBDateTime":
						return this.datetimevalue.Value;
					case "DBDecimal":
						return this.decimalvalue.Value;
					case "DBGuid":
						return this.guidvalue.Value;
					case "DBInt":
						return this.intvalue.Value;
					case "DBString":
						return this.stringvalue.Value;
					default:
						return DBNull.Value;
				}
			}
			set
			{
				// Each case calls value.ToString() first, so a null value throws before any
				// conversion; an int 5 for DBInt becomes "5" and then goes through DBInt's string
				// conversion.
				switch (this.dataType)
				{
					case "DBBool":
						this.boolvalue = (DBBool)value.ToString();
						break;
					case "DBDateTime":
						this.datetimevalue = (DBDateTime)value.ToString();
						break;
					case "DBDecimal":
						this.decimalvalue = (DBDecimal)value.ToString();
						break;
					case "DBGuid":
						this.guidvalue = (DBGuid)value.ToString();
						break;
					case "DBInt":
						this.intvalue = (DBInt)value.ToString();
						break;
					case "DBString":
						// Checked before storing, so an oversized string leaves the old value in
						// place.
						this.checkMaxLength((DBString)value.ToString());
						this.stringvalue = (DBString)value.ToString();
						break;
					default:
						throw new InvalidDataType();
				}
			}
		}
		
		/// <summary>
		/// Vraci hodnotu value jako string
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// Convert.ToString turns DBNull.Value into an empty string.
			return Convert.ToString(this.Value);
		}

		#region Exceptions

		/// <summary>
		/// Private nested exceptions: outside callers can only catch them as Exception.
		/// </summary>
		private class OutOfMaxLength:Exception
		{
			public OutOfMaxLength()
			{
				
			}
		}

		private class InvalidDataType:Exception
		{
			public InvalidDataType()
			{
				
			}
		}

		private class UnsupportedDataType:Exception
		{
			public UnsupportedDataType()
			{
				
			}
			

		}

		#endregion
		

	}



}
