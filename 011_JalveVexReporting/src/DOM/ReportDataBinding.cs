/*
 * Pairs a property name with an expression string, both empty by default and saved with the
 * report. The collection holds these pairs in order and looks them up by property name without
 * tracking any parent.
 */
using System;
using JalveVex.Basics;
using System.ComponentModel;

namespace JalveVex.Reporting.DOM
{
	public class ReportDataBinding : Atom
	{
		private string propertyName=string.Empty;
		private string expression=string.Empty;

		[Stored(StoredModes.Value)]
		[DefaultValue("")]
		public string PropertyName 
		{
			get
			{
				return propertyName;
			}

			set
			{
				propertyName=value;
			}
		}

		[Stored(StoredModes.Value)]
		[DefaultValue("")]
		public string Expression 
		{
			get
			{
				return expression;
			}

			set
			{
				expression=value;
			}
		}

	}



	[Serializable]
	public class ReportDataBindingCollection : System.Collections.CollectionBase
	{
		public ReportDataBinding Add(ReportDataBinding value)
		{
			List.Add(value);
			return value;
		}

		public void AddRange(ReportDataBinding[] values)
		{
			foreach(ReportDataBinding binding in values) Add(binding);
		}

		public void Remove(ReportDataBinding value)
		{
			List.Remove(value);
		}

		public void Insert(int index, ReportDataBinding value)
		{
			List.Insert(index, value);
		}

		public bool Contains(ReportDataBinding value)
		{
			return List.Contains(value);
		}

		public ReportDataBinding this[int index]
		{
			get
			{
				return List[index] as ReportDataBinding;
			}
		}

		public int IndexOf(ReportDataBinding value)
		{
			return List.IndexOf(value);
		}

		/// <summary>
		/// Compares names with case-sensitive ordinal equality. If several bindings share a name,
		/// the first one wins; null means no match.
		/// </summary>
		public ReportDataBinding FindBinding(string propName)
		{
			foreach(ReportDataBinding rdb in this)
			{
				if (rdb.PropertyName==propName) return rdb;
			}
			return null;
		}
	}
}
