// Stand-in for the report layout of Crystal Reports (CrystalDecisions.CrystalReports.Engine.ReportDefinition, Sections, Section, ReportObjects, ReportObject).
using System.Collections.Generic;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDefinition
    {
        private Sections sections = new Sections();

        public Sections Sections { get { return sections; } }
    }

    /// <summary>Sections by name; a section comes into being when it is first named.</summary>
    public class Sections
    {
        private Dictionary<string, Section> items = new Dictionary<string, Section>();

        public Section this[string sectionName]
        {
            get
            {
                Section section;
                if (!items.TryGetValue(sectionName, out section))
                {
                    section = new Section(sectionName);
                    items.Add(sectionName, section);
                }
                return section;
            }
        }
    }

    public class Section
    {
        private ReportObjects reportObjects = new ReportObjects();

        public Section(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
        /// <summary>Height in twips.</summary>
        public int Height { get; set; }
        public ReportObjects ReportObjects { get { return reportObjects; } }
    }

    /// <summary>Report objects of a section by name; an object comes into being when it is first named.</summary>
    public class ReportObjects
    {
        private Dictionary<string, ReportObject> items = new Dictionary<string, ReportObject>();

        public ReportObject this[string reportObjectName]
        {
            get
            {
                ReportObject reportObject;
                if (!items.TryGetValue(reportObjectName, out reportObject))
                {
                    reportObject = new ReportObject(reportObjectName);
                    items.Add(reportObjectName, reportObject);
                }
                return reportObject;
            }
        }
    }

    /// <summary>Position and size in twips.</summary>
    public class ReportObject
    {
        public ReportObject(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
        public int Left { get; set; }
        public int Top { get; set; }
        public int Width { get; set; }
    }
}
