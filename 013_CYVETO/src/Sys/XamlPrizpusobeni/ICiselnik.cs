using System;
using CYVETO.Client;
using CYVETO.WinControls.Custom;

namespace CYVETO.Sys.XamlPrizpusobeni
{
    /// <summary>
    /// Ciselnik (vyber polozky podle klice) nezavisle na tom, zda je WPF nebo hostovany ve WinForms:
    /// klic, nacteni dat, parametry procedury a tlacitko pro otevreni agendy ciselniku.
    /// </summary>
    public interface ICiselnik
    {
        bool Enabled { get; set; }
        string Key { get; set; }
        event KeyChangeEventHandler AfterKeyChangeEvent;
        void Init(string sqlobjectname);
        void NactiRucneData();
        void RefreshDataSet();
        void PridejAdditionalParms(string klic, object val);
        void SmazAdditionalParms(string klic);
        event EventHandler ButtonPressed;
        void AddButton();
        string GetIdProAgenduNaCudliku();
        DefiniceParametruProAgendu ParametryProAgendu { get; set; }
        ICiselnik[] SeznamZavislychCiselnikuProSpusteniAgendyZCiselniku { get; }
    }
}
