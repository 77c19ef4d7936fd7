/*
 * Holds report controls in a typed list and, when it has an owner, makes that owner the Parent of
 * each control added or inserted.
 */
using System;
using System.Collections;

namespace JalveVex.Reporting.DOM
{
	[Serializable]
	public class ReportControlCollection : CollectionBase
	{
		private ReportComponent parent;

		public ReportControlCollection()
		{
		}

		internal ReportControlCollection(ReportComponent parent)
		{
			this.parent=parent;
		}

		public ReportControl Add(ReportControl value)
		{
			// A collection without an owner leaves Parent as it is.
			if (parent!=null) value.Parent=parent;
			List.Add(value);
			return value;
		}

		public void AddRange(ReportControl[] values)
		{
			foreach(ReportControl tc in values) Add(tc);
		}

		public void Remove(ReportControl value)
		{
			// Clears Parent only when it still points at this owner, so a control that was
			// reparented keeps its new parent.
			if (parent==value.Parent) value.Parent=null;
			List.Remove(value);
		}

		public void Insert(int index, ReportControl value)
		{
			if (parent!=null) value.Parent=parent;
			List.Insert(index, value);
		}

		public bool Contains(ReportControl value)
		{
			return List.Contains(value);
		}

		public ReportControl this[int index]
		{
			get
			{
				// Returns null if the stored item is not a ReportControl.
				return List[index] as ReportControl;
			}
		}


		public int IndexOf(ReportControl value)
		{
			return List.IndexOf(value);
		}
	}
}
