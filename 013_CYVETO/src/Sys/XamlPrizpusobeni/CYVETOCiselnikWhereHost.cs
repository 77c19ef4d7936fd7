/*
 * Lets a WinForms filter use a WPF filter element as if it were any IWhereAbleControl. Every
 * property, method and event of that interface is forwarded to the hosted child, and the host
 * keeps no filter state of its own. UID is also read and written on the child.
 */
using System;
using System.Collections;
using System.Windows;
using CYVETO.WinControls.CiselnikyWhere;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.Sys.XamlPrizpusobeni
{
    /// <summary>
    /// Hostuje WPF prvek filtru (IWhereAbleControl, napr. CYVETOCiselnikWhere) ve WinForms filtru.
    /// Vse z IWhereAbleControl predava hostovanemu prvku, takze se filtr k hostu chova jako k prvku.
    /// </summary>
    public class CYVETOCiselnikWhereHost : CYVETOElementHost, IWhereAbleControl, IUID
    {
        public CYVETOCiselnikWhereHost(IWhereAbleControl cis)
        {
            // The argument must also be a UIElement; otherwise the cast throws
            // InvalidCastException here.
            this.Child = (UIElement)cis;
        }

        /// <summary>
        /// Hostovany prvek filtru.
        /// </summary>
        protected IWhereAbleControl Vnitrni
        {
            // Child is cast on every access, so replacing Child with an object that isn't an
            // IWhereAbleControl makes every member throw.
            get { return (IWhereAbleControl)this.Child; }
        }

        public event EventHandler AfterValueChange
        {
            // Handlers are attached to the child's event directly; the host stores none.
            add { Vnitrni.AfterValueChange += value; }
            remove { Vnitrni.AfterValueChange -= value; }
        }

        public string UID
        {
            get { return Vnitrni.UID; }
            set { Vnitrni.UID = value; }
        }

        public FilterRezim Rezim
        {
            get { return Vnitrni.Rezim; }
            set { Vnitrni.Rezim = value; }
        }

        public string VratVyrazWhere(bool cesky)
        {
            return Vnitrni.VratVyrazWhere(cesky);
        }

        public string PridejAddParams(ref Hashtable addp, bool cesky)
        {
            // ref passes straight through, so a Hashtable the child creates or replaces reaches
            // the caller.
            return Vnitrni.PridejAddParams(ref addp, cesky);
        }

        public void RozeberVyraz(string vyraz)
        {
            Vnitrni.RozeberVyraz(vyraz);
        }

        public void Smaz()
        {
            Vnitrni.Smaz();
        }

        public bool ModAddParams
        {
            get { return Vnitrni.ModAddParams; }
            set { Vnitrni.ModAddParams = value; }
        }

        public string DalsiWhere
        {
            get { return Vnitrni.DalsiWhere; }
            set { Vnitrni.DalsiWhere = value; }
        }

        public bool VsechnyVyrazy
        {
            get { return Vnitrni.VsechnyVyrazy; }
            set { Vnitrni.VsechnyVyrazy = value; }
        }

        public int TopProSimple
        {
            get { return Vnitrni.TopProSimple; }
            set { Vnitrni.TopProSimple = value; }
        }

        public int TabIndexProSimple
        {
            get { return Vnitrni.TabIndexProSimple; }
            set { Vnitrni.TabIndexProSimple = value; }
        }

        public int TopProDetail
        {
            get { return Vnitrni.TopProDetail; }
            set { Vnitrni.TopProDetail = value; }
        }

        public int TabIndexProDetail
        {
            get { return Vnitrni.TabIndexProDetail; }
            set { Vnitrni.TabIndexProDetail = value; }
        }
    }
}
