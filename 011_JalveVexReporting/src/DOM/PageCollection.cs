/*
 * Holds pages in a typed list and, when it has an owner, sets each added or inserted page's Parent
 * to that owner.
 */
using System;
using System.Collections;

namespace JalveVex.Reporting.DOM
{
	[Serializable]
	public class PageCollection : CollectionBase
	{
		private ReportComponent parent;

		public PageCollection()
		{
		}

		internal PageCollection(ReportComponent parent)
		{
			this.parent=parent;
		}

		public Page Add(Page value)
		{
			// A collection created without an owner leaves Parent untouched.
			if (parent!=null) value.Parent=parent;
			List.Add(value);
			return value;
		}

		public void AddRange(Page[] values)
		{
			foreach(Page p in values) Add(p);
		}

		public void Remove(Page value)
		{
			// Clears Parent only if it points at this collection's owner, so a page that was moved
			// elsewhere keeps its new parent.
			if (parent==value.Parent) value.Parent=null;
			List.Remove(value);
		}

		public void Insert(int index, Page value)
		{
			if (parent!=null) value.Parent=parent;
			List.Insert(index, value);
		}

		public bool Contains(Page value)
		{
			return List.Contains(value);
		}

		public Page this[int index]
		{
			get
			{
				return List[index] as Page;
			}
		}


		public int IndexOf(Page value)
		{
			return List.IndexOf(value);
		}
	}
}
