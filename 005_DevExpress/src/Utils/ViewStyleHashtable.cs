/*
 * Keeps ViewStyle objects keyed by style name in a Hashtable and reports additions, removals and
 * clears to CollectionChanged subscribers. New styles come from OnCreateViewStyle, where a
 * CreateViewStyle handler may supply the instance before a plain ViewStyle is built. Every
 * insertion ends in AddCore, and notifications are dropped while lockUpdate is nonzero, as during
 * Assign.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;

namespace DevExpress.Utils {
	#region ViewStyleHashtable
	[DesignerSerializer("DevExpress.Utils.Design.ViewStyleCodeDomSerializer, DevExpress.Utils.v6.1", "System.ComponentModel.Design.Serialization.CodeDomSerializer, System.Design")]
	public class ViewStyleHashtable : ICollection {
		#region Events
		CollectionChangeEventHandler onCollectionChanged;
		CheckIsNeedSerializeStyleEventHandler onCheckIsNeedSerializeStyle;
		CreateViewStyleEventHandler onCreateViewStyle;
		public event CollectionChangeEventHandler CollectionChanged { 
			add { onCollectionChanged += value; }
			remove { onCollectionChanged -= value; }
		}
		public event CheckIsNeedSerializeStyleEventHandler IsNeedSerializeStyle { 
			add { onCheckIsNeedSerializeStyle += value; }
			remove { onCheckIsNeedSerializeStyle -= value; }
		}
		public event CreateViewStyleEventHandler CreateViewStyle { 
			add { onCreateViewStyle += value; }
			remove { onCreateViewStyle -= value; }
		}
		#endregion
		#region variables
		bool modified = false;
		Hashtable hash = new Hashtable();
		/// <summary>
		/// Nesting counter that suppresses notifications whenever it is nonzero; Assign raises and
		/// lowers it in try/finally so that an exception cannot leave events switched off.
		/// </summary>
		int lockUpdate = 0;
		#endregion
		public ViewStyleHashtable() {  }
		protected virtual Hashtable Hash { get { return hash; } }
		#region ICollection impl
		IEnumerator IEnumerable.GetEnumerator() { return Hash.GetEnumerator(); }
		object ICollection.SyncRoot { get { return Hash.SyncRoot; } }
		bool ICollection.IsSynchronized { get { return Hash.IsSynchronized; } }
		void ICollection.CopyTo(Array array, int index) { Hash.CopyTo(array, index); }
		#endregion
		/// <summary>
		/// Probes Style1, Style2, … and takes the first free name: with Style1 and Style2 present,
		/// a new Style3 is created.
		/// </summary>
		public ViewStyle Add() {
			int i = 1;
			while(true) {
				string styleName = "Style" + i.ToString();
				if(!this.Contains(styleName))
					return Add(styleName, string.Empty);
				i++;
			}
		}
		#region Hashtable properties
		[Description("Gets an ICollection object containing all the values in the hashtable.")]
		public ICollection Values { 
			get { return Hash.Values; }
		}
		[Description("Gets an ICollection object containing all the keys in the hashtable.")]
		public ICollection Keys { 
			get { return Hash.Keys; }
		}
		#endregion
		public virtual void Assign(ViewStyleHashtable styles) {
			lockUpdate ++;
			try {
				ViewStyle style;
				// Same-named styles here are reused and copied over, missing ones are created, and
				// styles found only in this collection stay untouched.
				foreach(DictionaryEntry styleEntry in styles) {
					style = this[styleEntry.Key.ToString()];
					if(style == null) {
						// No CollectionChanged event is raised for this insertion because
						// lockUpdate is still raised.
						style = CreateStyle(styleEntry.Key.ToString(), "");
						Add(styleEntry.Key.ToString(), style);
					}
					// The copy is bracketed by BeginUpdate and CancelUpdate, and the finally block
					// makes sure the pair closes even if Assign throws.
					style.BeginUpdate();
					try {
						style.Assign(styleEntry.Value as ViewStyle);
					} finally {
						style.CancelUpdate();
					}
				}
			} finally {
				lockUpdate --;
			}
		}
		[Description("Gets the number of key/value pairs contained in a hashtable.")]
		public virtual int Count { get { return Hash.Count;} }
		public virtual ViewStyle CreateStyle(string styleName, string creator) {
			return OnCreateViewStyle(styleName, creator);
		}
		/// <summary>
		/// All handlers share one args object, so the last non-null Style set wins; if every
		/// handler leaves it null, a default ViewStyle is built.
		/// </summary>
		protected virtual ViewStyle OnCreateViewStyle(string styleName, string creator) {
			CreateViewStyleEventArgs e = new CreateViewStyleEventArgs(styleName, creator);
			if(onCreateViewStyle != null) {
				onCreateViewStyle(this, e);
				if(e.Style != null) return e.Style;
			}
			return new ViewStyle(styleName, creator);
		}
		public virtual void Add(string styleName, ViewStyle style) {
			// A duplicate name is silently ignored here, whereas Add(string, string) throws for
			// one.
			if(Contains(styleName)) return;
			if(style == null) style = OnCreateViewStyle(styleName, "");
			// Gives the style a back-reference to its owning collection before it is stored.
			style.fCollection = this;
			this.AddCore(styleName, style);
		}
		/// <summary>
		/// The collection is flagged modified even when value is not a ViewStyle and nothing
		/// changes. A replacement raises Remove then Add, and it bypasses the CanDelete check that
		/// Remove applies.
		/// </summary>
		public void AddReplace(string key, object value) {
			modified = true;
			ViewStyle vs = value as ViewStyle;
			if(vs == null) return;
			if(Contains(key)) {
				RemoveCore(key);
			}
			Add(key, vs);
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool Modified { get { return modified; } }
		public void ClearModified() { modified = false; }
		public ViewStyle Add(string styleName, string creator) {
			if(Contains(styleName)) {
				throw new ArgumentException("Style " + styleName + " already exists");
			}
			ViewStyle vs = OnCreateViewStyle(styleName, creator);
			// The style is stored under its own StyleName, which a CreateViewStyle handler may
			// have set to something other than the requested name.
			Add(vs.StyleName, vs);
			return vs;
		}
		[Description("Gets the style object specified by its name.")]
		public ViewStyle this[string styleName] {
			get { return GetStyleCore(styleName); }
		}
		protected virtual ViewStyle GetStyleCore(string styleName) {
			// A missing name returns null instead of throwing.
			return Hash[styleName] as ViewStyle;
		}
		public virtual bool Contains(string styleName) {
			return Hash.Contains(styleName);
		}
		public void Remove(string styleName) {
			if(!Contains(styleName)) return;
			ViewStyle vs = this[styleName];
			// A style whose CanDelete is false stays in place, and no error is raised.
			if(vs.CanDelete) RemoveCore(styleName);
		}
		protected virtual void AddCore(string styleName, ViewStyle style) {
			Hash[styleName] = style; OnCollectionChanged(new CollectionChangeEventArgs(CollectionChangeAction.Add, style));
		}
		protected virtual void RemoveCore(string styleName) {
			ViewStyle style = this[styleName];
			if(style == null) return;
			Hash.Remove(styleName); OnCollectionChanged(new CollectionChangeEventArgs(CollectionChangeAction.Remove, style));
		}
		public virtual void Clear() {
			// Clearing an empty table raises nothing; otherwise one Refresh event with a null
			// element is raised instead of one Remove event per style.
			if(Hash.Count == 0) return;
			Hash.Clear(); OnCollectionChanged(new CollectionChangeEventArgs(CollectionChangeAction.Refresh, null));
		}
		protected virtual void OnCollectionChanged(CollectionChangeEventArgs e) {
			if(lockUpdate != 0) return;
			if(onCollectionChanged != null) onCollectionChanged(this, e);
		}
		/// <summary>
		/// Serialization is assumed to be needed unless a handler clears NeedSerialize; handlers
		/// receive the style itself as sender.
		/// </summary>
		internal bool RaiseIsNeedSerializeStyle(ViewStyle style) {
			bool need = true;
			if(onCheckIsNeedSerializeStyle != null) {
				CheckIsNeedSerializeStyleEventArgs e = new CheckIsNeedSerializeStyleEventArgs(style);
				onCheckIsNeedSerializeStyle(style, e);
				need = e.NeedSerialize;
			}
			return need;
		}
	}
	#endregion
	}
