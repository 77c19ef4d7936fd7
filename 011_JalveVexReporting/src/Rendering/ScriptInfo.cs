/*
 * Holds, in mutable properties with no validation, one report component together with its script
 * text, an event name, the event's argument and delegate types, a data binding collection and a
 * System.CodeDom statement collection.
 */
using System;
using JalveVex.Reporting.DOM ;
using System.CodeDom ;


namespace JalveVex.Reporting.Rendering
{
	/// <summary>
	/// 包含了报表字符串的信息
	/// </summary>
	public class ScriptInfo
	{
		private ReportComponent reportControl ;
		/// <summary>
		/// Starts as an empty string, so ScriptText and EventName never return null unless a caller
		/// assigns null.
		/// </summary>
		private string scriptText = string.Empty ;
		private string eventName = string.Empty ;
		private Type eventArgType ;
		private Type eventDelegateType ;
		/// <summary>
		/// Stays null until a caller assigns it, so code reading Bindings must handle null.
		/// </summary>
		private ReportDataBindingCollection bindings = null ;
		/// <summary>
		/// Also null until set; the getter returns the stored collection itself.
		/// </summary>
		private CodeStatementCollection statements = null ;

		public ReportComponent Control
		{
			get
			{
				return this.reportControl ;
			}
			set
			{
				this.reportControl = value ;
			}
		}

		public string ScriptText
		{
			get
			{
				return this.scriptText ;
			}
			set
			{
				this.scriptText = value ;
			}
		}

		public string EventName
		{
			get
			{
				return this.eventName ;
			}
			set
			{
				this.eventName = value ;
			}
		}

		public Type EventArgType
		{
			get
			{
				return this.eventArgType ;
			}
			set
			{
				this.eventArgType = value ;
			}
		}

		public Type EventDelegateType
		{
			get
			{
				return this.eventDelegateType ;
			}
			set
			{
				this.eventDelegateType = value ;
			}
		}

		/// <summary>
		/// 别的DataBinding
		/// </summary>
		public ReportDataBindingCollection Bindings
		{
			get
			{
				return this.bindings ;
			}
			set
			{
				this.bindings = value ;
			}
		}

		public CodeStatementCollection Statements
		{
			get
			{
				return this.statements ;
			}
			set
			{
				this.statements = value ;
			}
		}

		/// <summary>
		/// Leaves every field at its initial value, so Control, EventArgType, EventDelegateType,
		/// Bindings and Statements start as null.
		/// </summary>
		public ScriptInfo()
		{
		}
	}
}
