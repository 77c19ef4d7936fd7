/*
 * Generic form for a SmallBaseObject type linked to a tab. It keeps a SqlObjekt name and a
 * CYVETODataVazba, and offers Nacti and CreateMapping as empty virtual hooks; the parameterless
 * constructor passes a null agenda.
 */
using CYVETO.WinControls.Agendy;
using System.Windows;
using System.Windows.Controls;
using CYVETO.CYVETOFramework;

namespace CYVETO.XAMLControls.BasicForms
{
    public class CYVETOFormDoZalozkyProvazany<T> : CYVETOFormUlozAPridej<T>, iFormDoZalozkyProvazany where T : SmallBaseObject
    {
        protected string SqlObjekt { get; set; }

        public CYVETODataVazba DataVazba { get; set; }
        public CYVETOFormDoZalozkyProvazany(PraAgenda agenda)
            : base(agenda)
        { 
            
        }

        public CYVETOFormDoZalozkyProvazany() : this(null) { }

        public virtual void Nacti()
        {}

        public virtual void CreateMapping()
        {

        }
        protected void NastavOnChangeUdalosti(Control container)
        {
 
        }
    }
}
