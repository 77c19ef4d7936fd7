using System;
using System.Data;
using CYVETO.WinControls.Agendy;

namespace CYVETO.WinControls.Agendy
{
    /// <summary>
    /// Podkladove dataset musi implementovat tento interface kvuli udrzovani UI1 constraitu
    /// </summary>
    public interface IUniqueColumns
    {
        /// <summary>
        /// Returns the names of the columns that must stay unique, which the UI needs to keep the
        /// constraint.
        /// </summary>
        string GetUniqueColumns();
    }

    /// <summary>
    /// Flags attribute, but GRC = 3 equals Urad | Reditelstvi, so a test of HasFlag(GRC) is also
    /// true for a value holding both of those.
    /// </summary>
    [Flags]
    public enum DatabaseTypeAccess
    {
        Urad = 1,
        Reditelstvi = 2,
        GRC = 3,
        UFDR = 4,
        /// <summary>
        /// All = 8 is its own bit and does not contain the other values; All &amp; Urad is 0.
        /// </summary>
        All = 8
    }

    //kvuli custom ribbonu
    public enum MenuItemType
    {
        /// <summary>
        /// The order gives the numeric values, 0 to 8, so new items are only appended at the end.
        /// </summary>
        Add,
        Edit,
        Delete,
        Print,
        PrintHistory,
        Refresh,
        RefreshCriteria,
        Custom,
        CustomWrite,
        /// <summary>
        /// Polozka, kterou volajici nastavi cele sam (ID, popisky, akce), jako Custom.
        /// </summary>
        Vse = Custom,
        /// <summary>
        /// Uzivatelska polozka (ID, popisky a akce nastavi volajici), jako Custom.
        /// </summary>
        USER = Custom,
        /// <summary>
        /// Polozka spoustejici akci volajiciho (Action), jako Custom.
        /// </summary>
        Procedure = Custom,
        /// <summary>
        /// Prosta polozka (popisky a akci nastavi volajici), jako Custom.
        /// </summary>
        AvPrastaPolozka = Custom
    }



    /// <summary>
    /// delegat, ktery updatne hash v podkladovem dataSetu
    /// </summary>
    public delegate string RowHashCode(object sender,System.Data.DataRow dr);
}
