/*
 * Holds one column filter condition: a filter type, an optional value, a filter string, two
 * display texts and a kind. Every public constructor funnels into the five-argument one, and after
 * construction only code inside the assembly can change the kind or texts, through the internal
 * setters. Display text lookup falls back from ValueDisplayText to DisplayText to FilterString.
 * Binary serialization stores a Value filter as a Custom one with no value and stores only the
 * type for a None filter.
 */
namespace DevExpress.XtraGrid.Columns {
	using System;
	using System.ComponentModel;
	using System.Resources;
	using System.Reflection;
	using DevExpress.Utils.Serializing;
	using System.Runtime.Serialization;

	[Serializable, TypeConverter(typeof(DevExpress.Utils.Design.BinaryTypeConverter))]
	public class ColumnFilterInfo : ISerializable {
		ColumnFilterType type;
		object _value;
		string filterString;
		string displayText, valueDisplayText;
		[Description("Gets an empty filter condition. ")]
		public static ColumnFilterInfo Empty { get { if(empty == null) empty = new ColumnFilterInfo(); return empty; } }
		static ColumnFilterInfo empty = null;
		/// <summary>
		/// Takes the filter string first and the type last, then reorders them for the
		/// four-argument overload, which has the opposite order.
		/// </summary>
		public ColumnFilterInfo(string filterString, string displayText, object val, ColumnFilterType filterType) : this(filterType, val, filterString, displayText) {}
		public ColumnFilterInfo() : this(ColumnFilterType.None, null, string.Empty, string.Empty) { }
		public ColumnFilterInfo(object _value) : this(_value, "") { }
		public ColumnFilterInfo(object _value, string displayText) : this(ColumnFilterType.Value, _value, "", displayText) { }
		public ColumnFilterInfo(string filterString, string displayText) : this(ColumnFilterType.Custom, null, filterString, displayText) { }
		public ColumnFilterInfo(ColumnFilterType type, object _value, string filterString, string displayText) : this(type, _value, filterString, displayText, string.Empty) {}
		public ColumnFilterInfo(ColumnFilterType type, object _value, string filterString, string displayText, string valueDisplayText) {
			this.type = type;
			this._value = _value;
			this.filterString = filterString;
			this.displayText = displayText;
			this.valueDisplayText = valueDisplayText;
		}
		public bool Equals(ColumnFilterInfo filter) {
			// The four text and type fields must match exactly, while Kind is ignored. Values
			// match when they are the same reference (so two nulls are equal) or when
			// object.Equals holds, which compares boxed numbers by value.
			if(filter.Type != Type || filter.FilterString != FilterString || filter.DisplayText != DisplayText || filter.ValueDisplayText != ValueDisplayText) return false;
			else if(filter.Value == Value || object.Equals(filter.Value, Value)) return true;
			else return false;
		}
		ColumnFilterKind kind = ColumnFilterKind.User;
		[Browsable(false)]
		public ColumnFilterKind Kind { get { return kind; } }
		[Description("Gets the filter expression specified by this ColumnFilterInfo object."), XtraSerializableProperty]
		public string FilterString { get { return filterString; } }
		[Description("Gets the filter condition's textual representation."), XtraSerializableProperty]
		public string DisplayText { get { return displayText; } }
		[Description("Gets a string that represents the current filter condition in the filter dropdown list."), XtraSerializableProperty]
		public string ValueDisplayText { get { return valueDisplayText; } }
		[Description("Controls whether the current object filters data by a particular value, uses a custom filter string or provides no filtering condition."), XtraSerializableProperty]
		public ColumnFilterType Type { get { return type; } }
		[Description("Gets the value by which data is filtered."), XtraSerializableProperty]
		public object Value { get { return _value; } }
		public virtual object Clone() {
			// The constructor always sets kind to User, so it is copied by hand afterward. Value
			// is shared with the original, not copied.
			ColumnFilterInfo rez = new ColumnFilterInfo(Type, Value, FilterString, DisplayText, ValueDisplayText);
			rez.kind = kind;
			return rez;
		}
		public virtual string GetDisplayText() {
			// With DisplayText "" and FilterString "[A] > 5", the result is "[A] > 5".
			if(DisplayText == "") return FilterString;
			else return DisplayText;
		}
		public string GetValueDisplayText() {
			// Ends the fallback chain: ValueDisplayText, then DisplayText, then FilterString.
			if(ValueDisplayText == string.Empty) return GetDisplayText();
			else return ValueDisplayText;
		}
		protected internal void SetFilterKind(ColumnFilterKind kind) {
			this.kind = kind;
		}
		protected internal void SetFilterString(string val) {
			filterString = val;
		}
		protected internal void SetDisplayText(string val) {
			displayText = val;
		}
		protected internal void SetValueDisplayText(string val) {
			valueDisplayText = val;
		}
		void ISerializable.GetObjectData(SerializationInfo si, StreamingContext context) {
			ColumnFilterType stype = Type;
			object sval = Value;
			// A Value filter is written as Custom with a null value, so after a round trip it
			// filters only through its FilterString.
			if(Type == ColumnFilterType.Value) {
				stype = ColumnFilterType.Custom;
				sval = null;
			}
			si.AddValue("Type", (int)stype);
			// For None, only Type is written, and reading restores the defaults of the
			// parameterless constructor for every other field.
			if(Type == ColumnFilterType.None) return;
			si.AddValue("Kind", (int)kind);
			si.AddValue("DisplayText", DisplayText);
			si.AddValue("ValueDisplayText", ValueDisplayText);
			si.AddValue("FilterString", FilterString);
			si.AddValue("Value", sval);
			si.AssemblyName = GetType().Assembly.GetName().Name;
		}
		/// <summary>
		/// Starts from the parameterless defaults, so any entry that is absent keeps its default.
		/// Entries are matched by name, so their order does not matter, and unknown names are
		/// skipped.
		/// </summary>
		internal ColumnFilterInfo(SerializationInfo si, StreamingContext context) : this() {
			foreach(SerializationEntry entry in si) {
				switch(entry.Name) {
					case "Type": type = (ColumnFilterType)entry.Value; break;
					case "DisplayText": displayText = (string)entry.Value; break;
					case "ValueDisplayText": valueDisplayText = (string)entry.Value; break;
					case "FilterString": filterString = (string)entry.Value; break;
					case "Kind": kind = (ColumnFilterKind)entry.Value; break;
					case "Value": _value = entry.Value; break;
				}
			}
		}
	}
}
