/*
 * Configures a lookup keyed by "id" that shows "cisloRadku" with "nazevRadku" as detail, through
 * Init("cUmDefiniceRozvahyRadek"). The constructor has no try/catch, so errors from Init reach the
 * caller. PouzeSouctove narrows the row filter returned by VratRowFilter, and
 * CUmDefiniceRozvahy_id writes its value into AdditionalParms.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;

using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Вызывает справочник cUmDefiniceRozvahyRadek.
    /// </summary>
    public class CiselnikUmDefiniceRozvahyRadek : AvCiselnik, AvICiselnik
    {
        private DBGuid cUmDefiniceRozvahy_id;

        /// <summary>
        /// Конструктор, вызывает справочник.
        /// </summary>
        public CiselnikUmDefiniceRozvahyRadek()
        {

            // Fields and popup columns are set before Init so that Init sees them.
            this.KeyField = "id";
            this.DisplayField = "cisloRadku";
            this.DetailField = "nazevRadku";

            this.AddPopupColumn("cisloRadku", "Číslo", 30);
            this.AddPopupColumn("nazevRadku", "Název", 90);

            this.Init("cUmDefiniceRozvahyRadek");
        }

        private bool pouzeSouctove = false;

        /// <summary>
        /// When PouzeSouctove is set, " souctovy = 1 " is appended to the base filter, joined by "
        /// and " if the base filter is non-empty. For example, a base filter of "a = 1" gives "a =
        /// 1 and  souctovy = 1 ", and an empty base filter gives " souctovy = 1 ".
        /// </summary>
        public override string VratRowFilter()
        {
            string filter = base.VratRowFilter();
            if (pouzeSouctove)
            {
                if (!string.IsNullOrEmpty(filter))
                    filter += " and ";
                filter += " souctovy = 1 ";
            }

            return filter;
        }

        /// <summary>
        /// Вывод только суммовых строк.
        /// </summary>
        public bool PouzeSouctove
        {
            get
            {
                return this.pouzeSouctove;
            }
            set
            {
                // Only the field changes; the new value takes effect the next time VratRowFilter
                // is called.
                this.pouzeSouctove = value;
            }
        }

        /// <summary>
        /// Функция для заполнения параметра cUmDefiniceRozvahy_id.
        /// </summary>
        public DBGuid CUmDefiniceRozvahy_id
        {
            get { return this.cUmDefiniceRozvahy_id; }
            set
            {
                cUmDefiniceRozvahy_id = value;
                // The table is created if it is missing, and an existing key is removed before
                // Add, which throws on duplicates. The DBGuid is stored as its ToString text.
                if (AdditionalParms == null)
                    AdditionalParms = new Hashtable();

                if (AdditionalParms.Contains("cUmDefiniceRozvahy_id"))
                    AdditionalParms.Remove("cUmDefiniceRozvahy_id");

                AdditionalParms.Add("cUmDefiniceRozvahy_id", cUmDefiniceRozvahy_id.ToString());
            }
        }
    }
}
