/*
 * Hosts a Windows Workflow Foundation designer inside a user control and exposes the edited
 * workflow as XAML text. At construction the toolbox is filled with built-in activities and with
 * activity types found in assemblies from the application folder. The value setter builds a new
 * designer from the given text each time and places its canvas and property grid into the two
 * borders. The getter flushes the designer and returns its text, so a value must be set before it
 * is read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Shapes;
using CYVETO.XAMLControls.Basic;
using CYVETO.Sys.Interfaces;
using CYVETO.Sys.XamlPrizpusobeni;
using System.Activities.Presentation;
using System.Activities;
using System.Activities.Statements;
using System.Activities.Core.Presentation;
using System.Activities.Presentation.View;
using System.IO;
using System.Activities.Presentation.Toolbox;
using System.Reflection;
using CYVETO.Sys;
using CYVETO.CYVETOFramework;

namespace CYVETO.XAMLControls.WF4
{
    [MDAName("CYVETO_WF4:MainDesigner")]
    public partial class SSWWFDesigner: CYVETOUserControl, ISSWMDAHodnota<string>
    {
        /// <summary>
        /// Null until the first value set outside detail mode; each later set replaces it with a
        /// new instance.
        /// </summary>
        private WorkflowDesigner wd;
        /// <summary>
        /// Once true, value sets are ignored, so the designer is never created or replaced after
        /// that.
        /// </summary>
        bool jsemVDetailu = false;
        public string Text { get; set; }

        public SSWWFDesigner()
        {
            this.InitializeComponent();
            this.initVzhled();
            this.MaxWidth = 2000;
        }

        public void SetJsemVDetailu()
        {
            jsemVDetailu = true;
            // Any designer that already exists is kept, only hidden.
            Visibility = Visibility.Collapsed;
        }

        private void initVzhled()
        {
            this.naplnToolBox();
            DesignerMetadata dm = new DesignerMetadata();
            // Registers the designers for the built-in activities so they render on the canvas.
            dm.Register();
        }

        private void naplnToolBox()
        {
            ToolboxCategory cat = new ToolboxCategory("Standard MS Activities");
            cat.Add(new ToolboxItemWrapper(typeof(Assign)));
            cat.Add(new ToolboxItemWrapper(typeof(DoWhile)));
            cat.Add(new ToolboxItemWrapper(typeof(Flowchart)));
            cat.Add(new ToolboxItemWrapper(typeof(FlowDecision)));
            cat.Add(new ToolboxItemWrapper(typeof(If)));
            cat.Add(new ToolboxItemWrapper(typeof(Parallel)));
            cat.Add(new ToolboxItemWrapper(typeof(Persist)));
            cat.Add(new ToolboxItemWrapper(typeof(Sequence)));
            cat.Add(new ToolboxItemWrapper(typeof(TryCatch)));
            cat.Add(new ToolboxItemWrapper(typeof(While)));

            // The standard category is added first, so it appears above the discovered categories.
            toolBoxControl.Categories.Add(cat);

            List<Assembly> assemblies = new List<Assembly>();
            string path;
            List<string> assemblyList = new List<string>()
            {
                "Framework",
                "baVIS"
            };

            foreach (string projekt in assemblyList)
            {
                path = System.IO.Path.Combine(SharedFramework.GetAppPath(), projekt + ".dll");

                // A missing DLL is skipped silently; the assembly is then loaded by name, not from
                // this path.
                if (File.Exists(path))
                {
                    Assembly newAssembly = Assembly.Load(projekt);
                    assemblies.Add(newAssembly);
                }
            }

            try
            {
                // The query is deferred and only runs at ToList, so type-loading errors from
                // GetTypes are caught below and no custom categories are added.
                var activities = from asm in assemblies
                                 from type in asm.GetTypes()
                                 where type.IsPublic
                                 && !type.IsNested
                                 && !type.IsAbstract
                                 && !type.ContainsGenericParameters
                                 && (typeof(Activity).IsAssignableFrom(type) ||
                                     typeof(IActivityTemplateFactory).IsAssignableFrom(type))
                                 orderby type.Name
                                 select new ToolboxItemWrapper(type);

                // and create a category
                ToolboxCategory catCYVETO = new ToolboxCategory("Calvidor");
                ToolboxCategory catCYVETO_VIS = new ToolboxCategory("Calvidor - VIS");

                // add the discovered activities to the category
                activities.ToList().ForEach((ToolboxItemWrapper ti) =>
                {
                    // Case-insensitive substring test on the assembly name: a name containing
                    // "baVIS" goes to the VIS category, every other name goes to the general one.
                    if (ti.AssemblyName.ToLower().IndexOf("bavis") != -1)
                        catCYVETO_VIS.Add(ti);
                    else
                        catCYVETO.Add(ti);
                });

                // Both categories are added even when they are empty.
                toolBoxControl.Categories.Add(catCYVETO);
                toolBoxControl.Categories.Add(catCYVETO_VIS);
            }
            catch (Exception ex)
            {
                CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
            }
        }

        public void SkryjToolBox()
        {
            toolBoxControl.Visibility = Visibility.Collapsed;
            // Auto width with a collapsed toolbox leaves the column at zero width.
            columnToolbox.Width = new GridLength(0,GridUnitType.Auto);
        }

        public string SSWMDAHodnota
        {
            get
            {
                // Flush writes the current model into Text; without it, edits made since loading
                // would be missing.
                wd.Flush();
                return wd.Text;
            }
            set
            {
                if (!jsemVDetailu)
                {
                    if (wd != null)
                    {
                        // Detaches the old views before the new designer's views take their place.
                        DesignerBorder.Child = null;
                        PropertyBorder.Child = null;
                        wd.Flush();
                    }
                    this.wd = new WorkflowDesigner();
                    if (string.IsNullOrEmpty(value))
                    {
                        // Null or empty input starts a new workflow with an empty Sequence as its
                        // root.
                        this.wd.Load(new Sequence());
                    }
                    else
                    {
                        this.wd.Text = value;
                        // Load parses the text that was just assigned.
                        wd.Load();
                    }
                    DesignerBorder.Child = wd.View;
                    PropertyBorder.Child = wd.PropertyInspectorView;
                }
            }
        }
    }
}
