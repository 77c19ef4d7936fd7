using System;
using System.ComponentModel;
using JalveVex.Basics;
using JalveVex.Reporting.Rendering;

namespace JalveVex.Reporting.DOM
{
    // Base of the document and of every report control: a name, change notification and the
    // scripts the component contributes to the report script.
    public class ReportComponent : INotifyPropertyChanged
    {
        private string name = string.Empty;

        [Stored(StoredModes.Value), DefaultValue(""), Category("Design")]
        public string Name
        {
            get { return name; }
            set
            {
                if (name != value)
                {
                    name = value ?? string.Empty;
                    RaisePropertyChanged("Name");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual void GetScripts(ScriptInfoCollection scripts)
        {
            // Container controls collect the scripts of their children as well.
            IContainerControl container = this as IContainerControl;
            if (container != null)
                foreach (ReportControl c in container.Controls)
                    c.GetScripts(scripts);
            Document doc = this as Document;
            if (doc != null)
                foreach (Page p in doc.Pages)
                    p.GetScripts(scripts);
        }

        public override string ToString()
        {
            return name == string.Empty ? GetType().Name : name;
        }
    }
}
