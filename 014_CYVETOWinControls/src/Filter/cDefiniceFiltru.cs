/*
 * Holds one filter definition as settable properties: the list it belongs to, its name, expression
 * and logic operator, per-column name and type arrays, and type-mapping dictionaries. Only Nazev,
 * Vyraz and LogicOperator are what cDefiniceFiltruCollection saves and reloads.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.CYVETOFramework.TransparentProxy;

namespace CYVETO.WinControls.Filter
{
    /// <summary>
    /// Summary description for cDefiniceFiltru.
    /// </summary>
    public class cDefiniceFiltru
    {
        /// <summary>
        /// Not set by the constructor; stays null until assigned.
        /// </summary>
        private ISeznamSCudlySeVsemaVlastnostmaWin baseSeznam;
        private AvSeznamSCudlyProFilterObject[] seznamySCudlyObject;
        private AvSeznamSCudlyProFilterDefOnly[] seznamySCudlyDefOnly;
        /// <summary>
        /// Persisted by cDefiniceFiltruCollection together with Nazev and Vyraz. When the stored
        /// operator string is empty, reloading sets it to " and ".
        /// </summary>
        private string logicOperator;
        private bool vyber;
        private bool readFromSQLServer;
        private string uid;
        /// <summary>
        /// Null until assigned; the getter returns the same Hashtable instance, so callers change
        /// it in place.
        /// </summary>
        private Hashtable additionalParms;
        private string nazev;
        private string vyraz;
        /// <summary>
        /// The array getters return the stored arrays themselves, not copies, so edits by a caller
        /// change this definition.
        /// </summary>
        private string[] names;
        private string[] types;
        private string[] columnNames;
        private string[] sqlColumnNames;
        private string[] filterColumnNames;
        private Type[] realTypes;
        /// <summary>
        /// Both mapping dictionaries stay null until assigned, so readers must handle null.
        /// </summary>
        private Dictionary<string, Type> typesForFilterTypeMapping;
        private Dictionary<string, object> objectsForFilterTypeMapping;

        /// <summary>
        /// Sets both flags to false, the same as their default values.
        /// </summary>
        public cDefiniceFiltru()
        {
            readFromSQLServer = false;
            vyber = false;
        }

        public ISeznamSCudlySeVsemaVlastnostmaWin BaseSeznam
        {
            get
            {
                return baseSeznam;
            }
            set
            {
                baseSeznam = value;
            }
        }

        public AvSeznamSCudlyProFilterObject[] SeznamySCudlyObject
        {
            get
            {
                return seznamySCudlyObject;
            }
            set
            {
                seznamySCudlyObject = value;
            }
        }

        public AvSeznamSCudlyProFilterDefOnly[] SeznamySCudlyDefOnly
        {
            get
            {
                return seznamySCudlyDefOnly;
            }
            set
            {
                seznamySCudlyDefOnly = value;
            }
        }

        public string LogicOperator
        {
            get
            {
                return logicOperator;
            }
            set
            {
                logicOperator = value;
            }
        }

        public bool Vyber
        {
            get
            {
                return vyber;
            }
            set
            {
                vyber = value;
            }
        }

        public bool ReadFromSQLServer
        {
            get
            {
                return readFromSQLServer;
            }
            set
            {
                readFromSQLServer = value;
            }
        }

        public string UID
        {
            get
            {
                return uid;
            }
            set
            {
                uid = value;
            }
        }

        public Hashtable AdditionalParms
        {
            get { return additionalParms; }
            set { additionalParms = value; }
        }

        public string Nazev
        {
            get { return nazev; }
            set { nazev = value; }
        }

        /// <summary>
        /// Saved joined with '|' to other definitions, so a value containing '|' would split into
        /// extra entries when reloaded.
        /// </summary>
        public string Vyraz
        {
            get
            {
                return vyraz;
            }
            set
            {
                vyraz = value;
            }
        }

        public string[] Names
        {
            get { return names; }
            set { names = value; }
        }

        public string[] Types
        {
            get { return types; }
            set { types = value; }
        }

        public string[] ColumnNames
        {
            get { return columnNames; }
            set { columnNames = value; }
        }

        public string[] SQLColumnNames
        {
            get { return sqlColumnNames; }
            set { sqlColumnNames = value; }
        }

        public string[] FilterColumnNames
        {
            get { return filterColumnNames; }
            set { filterColumnNames = value; }
        }

        public Type[] RealTypes
        {
            get { return realTypes; }
            set { realTypes = value; }
        }

        public Dictionary<string, Type> TypesForFilterTypeMapping
        {
            get { return typesForFilterTypeMapping; }
            set { typesForFilterTypeMapping = value; }
        }

        public Dictionary<string, object> ObjectsForFilterTypeMapping
        {
            get { return objectsForFilterTypeMapping; }
            set { objectsForFilterTypeMapping = value; }
        }
    }
}
