using System;

namespace CYVETO.Sys.XamlPrizpusobeni
{
    /// <summary>
    /// Jmeno, pod kterym je trida (agenda, ciselnik, formular) registrovana pro definice obrazovek,
    /// ve tvaru "Assembly:Trida".
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class MDANameAttribute : System.Attribute
    {
        private string name;

        public MDANameAttribute(string name)
        {
            this.name = name;
        }

        public string Name
        {
            get { return name; }
        }
    }
}
