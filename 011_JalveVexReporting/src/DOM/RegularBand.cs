/*
 * A band that can sit inside a DataBand, holds visual controls and cross bands, carries page and
 * column break flags, and owns a collection of aggregates. GetScripts turns each aggregate's
 * expression, and each of its group expressions, into generated assignments bound to the
 * CalculateAggregates event. ProcessAggregates raises that event and then has every aggregate add
 * an instance, except when the engine is on a double pass. Scripts read the results through the
 * Sum, Avg, Count, Min and Max overloads, which find the aggregate by name and pass on page and
 * group arguments, using page -1 when none is given.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;
using JalveVex.Reporting.DOM.Design;

using JalveVex.Reporting.Rendering;
using JalveVex.Reporting.Data;
using JalveVex.Basics;
using JalveVex.Basics.Drawing;
#pragma warning disable 1591
namespace JalveVex.Reporting.DOM
{
	public class RegularBand : BandBase, IRegularBand
	{
		[Browsable(false)]
		public DataBand MasterBand { get { if (Parent != null && Parent is DataBand) return (DataBand)Parent; else return null; } }

		private string masterBand = string.Empty;


		#region Render
		public override bool IsValidChild(ReportControl c)
		{
			// CrossBand.IsValidParent accepts only RegularBand, so the two checks agree on this
			// nesting.
			return c is VisualControl || c is CrossBand;
		}
		#endregion

		#region WidePropeties
		[Category("Render"), Stored(StoredModes.Value), DefaultValue(false), ReportBindable]
		public bool NewPageBefore
		{
			get { return newPageBefore; }
			set { newPageBefore = value; }
		}

		[Category("Render"), Stored(StoredModes.Value), DefaultValue(false), ReportBindable]
		public bool NewPageAfter
		{
			get { return newPageAfter; }
			set { newPageAfter = value; }
		}

		[Category("Render"), Stored(StoredModes.Value), DefaultValue(false), ReportBindable]
		public bool NewColumnBefore
		{
			get { return newColumnBefore; }
			set { newColumnBefore = value; }
		}

		[Category("Render"), Stored(StoredModes.Value), DefaultValue(false), ReportBindable]
		public bool NewColumnAfter
		{
			get { return newColumnAfter; }
			set { newColumnAfter = value; }
		}

        private AggregateCollection aggregates = new AggregateCollection();

		/// <summary>
		/// The collection is created once with the band and stored as an entity; only its contents
		/// change.
		/// </summary>
		[Category("Script"), Stored(StoredModes.Entity)]
        public AggregateCollection Aggregates { get { return aggregates; } }
		#endregion
		#region Properties(Temporary)
		private bool newPageBefore = false;
		private bool newPageAfter = false;
		private bool newColumnBefore = false;
		private bool newColumnAfter = false;
		#endregion


        /// <summary>
        /// Called after data are set and before all bands in hierarchy are rendered 
        /// Here may be some data processing, for example aggregation. This is a good place for aggregate calculation
        /// since they will be uptodate when evaluated in <seealso cref="RaiseGenerate()">Generate</seealso> event
        /// </summary>
        public event EventHandler CalculateAggregates;

        /// <summary>
        /// Raises <seealso cref="CalculateAggregates">CalculateAggregates</seealso> event
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnCalculateAggregates(EventArgs e)
        {
            // An exception from an aggregate handler is passed to Engine.Handle with the band name
            // instead of leaving this method.
            if (CalculateAggregates != null)
            {
                try
                {
                    CalculateAggregates(this, e);
                }
                catch (Exception ex) { Engine.Handle(new ReportControlException(this, "Aggregate calculation failed in " + Name, ex)); }
            }
        }

        /// <summary>
        /// Causes <seealso cref="CalculateAggregates">CalculateAggregates</seealso> event
        /// </summary>
        protected void RaiseCalculateAggregates()
        {
            OnCalculateAggregates(EventArgs.Empty);
        }

        /// <summary>
        /// Looks for <see cref="Aggregates"/> and return all properly constructed 
        /// aggregates scripts so they may be compiled or checked on the site
        /// </summary>
        /// <param name="scripts"></param>
        public override void GetScripts(ScriptInfoCollection scripts)
        {
            base.GetScripts(scripts);
            // A band without aggregates contributes no CalculateAggregates script at all.
            if (Aggregates.Count != 0)
            {
                ScriptInfo sc = new ScriptInfo();
                sc.Control = this;
                sc.EventArgType = typeof(EventArgs);
                sc.EventDelegateType = typeof(EventHandler);
                sc.EventName = "CalculateAggregates";

                System.CodeDom.CodeStatementCollection statements = new System.CodeDom.CodeStatementCollection();

                // For a band named Detail whose aggregate 0 has the expression Price*Qty, this
                // emits this.Detail.Aggregates[0].Value = Price*Qty, so the script's this must
                // expose the band as a member named after it.
                foreach (Aggregate agg in Aggregates)
                {
                    System.CodeDom.CodeAssignStatement assignment = new System.CodeDom.CodeAssignStatement();
                    System.CodeDom.CodeIndexerExpression indexer =
                        new System.CodeDom.CodeIndexerExpression(
                            new System.CodeDom.CodePropertyReferenceExpression(
                                new System.CodeDom.CodeFieldReferenceExpression(
                                    new System.CodeDom.CodeThisReferenceExpression(),
                                    Name),
                                "Aggregates"),
                            new System.CodeDom.CodePrimitiveExpression(Aggregates.IndexOf(agg)));
                    assignment.Left = new System.CodeDom.CodePropertyReferenceExpression(indexer, "Value");
                    // The snippet inserts the expression text verbatim, so it must be valid code
                    // in the script language; nothing here checks it.
                    assignment.Right = new System.CodeDom.CodeSnippetExpression(agg.Expression);
                    statements.Add(assignment);

                    // Each group gets this.Detail.Aggregates[0].Groups[j].Value = <group
                    // expression>, emitted after its aggregate's own assignment.
                    foreach (AggregateGroup grp in agg.Groups)
                    {
                        System.CodeDom.CodeAssignStatement aGrp = new System.CodeDom.CodeAssignStatement();
                        System.CodeDom.CodeIndexerExpression iGrp =
                            new System.CodeDom.CodeIndexerExpression(
                                new System.CodeDom.CodePropertyReferenceExpression(
                                    indexer,
                                    "Groups"),
                                new System.CodeDom.CodePrimitiveExpression(agg.Groups.IndexOf(grp)));
                        aGrp.Left = new System.CodeDom.CodePropertyReferenceExpression(iGrp, "Value");
                        aGrp.Right = new System.CodeDom.CodeSnippetExpression(grp.Expression);
                        statements.Add(aGrp);
                    }//groups iteration

                }//aggregates iteration
                // All assignments go into one statement list, which gives one CalculateAggregates
                // handler per band.
                sc.Statements = statements;
                scripts.Add(sc);
            }
        }


		protected void ProcessAggregates()
		{
			// The event is raised first, so the generated assignments set every Value before
			// AddInstance is called for each aggregate.
			if (!Engine.IsDoublePass)
			{
				RaiseCalculateAggregates();
				foreach (Aggregate a in Aggregates)
				{
					a.AddInstance(Engine);
				}
			}

		}

		private Aggregate GetAggregate(string name)
		{
			// An unknown name throws an exception naming the aggregate, instead of returning null
			// to the caller.
			Aggregate a = Aggregates[name];
			if (a == null) throw new Exception("Can't find aggregate " + name);
			return a;
		}
		#region AggregateFunctions

		/// <summary>
		/// This full form is what the shorter overloads call; an omitted page becomes -1, and an
		/// omitted group list is passed as a null array, not an empty one.
		/// </summary>
		public object Sum(int page, string name, params object[] groups)
		{
			return GetAggregate(name).Sum(page, groups);
		}

		public object Sum(string name)
		{ return Sum(-1, name, null); }

		public object Sum(int page, string name)
		{ return Sum(page, name, null); }

		/// <summary>
		/// A call such as Sum("Total", "North") binds here, because a string first argument cannot
		/// match the int page overloads; groups becomes {"North"}.
		/// </summary>
		public object Sum(string name, params object[] groups)
		{
			return Sum(-1, name, groups);
		}

		public object Avg(int page, string name, params object[] groups)
		{
			return GetAggregate(name).Avg(page, groups);
		}

		public object Avg(string name)
		{ return Avg(-1, name, null); }

		public object Avg(int page, string name)
		{ return Avg(page, name, null); }

		public object Avg(string name, params object[] groups)
		{
			return Avg(-1, name, groups);
		}

		/// <summary>
		/// Count, Min and Max follow the same overload pattern as Sum and Avg, each ending in the
		/// named aggregate's method of the same name.
		/// </summary>
		public object Count(int page, string name, params object[] groups)
		{
			return GetAggregate(name).Count(page, groups);
		}

		public object Count(string name)
		{ return Count(-1, name, null); }

		public object Count(int page, string name)
		{ return Count(page, name, null); }

		public object Count(string name, params object[] groups)
		{
			return Count(-1, name, groups);
		}

		public object Min(int page, string name, params object[] groups)
		{
			return GetAggregate(name).Min(page, groups);
		}

		public object Min(string name)
		{ return Min(-1, name, null); }

		public object Min(int page, string name)
		{ return Min(page, name, null); }

		public object Min(string name, params object[] groups)
		{
			return Min(-1, name, groups);
		}

		public object Max(int page, string name, params object[] groups)
		{
			return GetAggregate(name).Max(page, groups);
		}

		public object Max(string name)
		{ return Max(-1, name, null); }

		public object Max(int page, string name)
		{ return Max(page, name, null); }

		/// <summary>
		/// As in the other groups, Max(name, groups) always asks for page -1.
		/// </summary>
		public object Max(string name, params object[] groups)
		{
			return Max(-1, name, groups);
		}
		#endregion
	}
}
#pragma warning restore 1591
