using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.Prizpusobeni
{
    /// <summary>
    /// Seznam (grid) agendy: identifikace zaznamu, synchronizace detailu s aktualnim radkem a stav nacitani dat.
    /// </summary>
    public interface IDataGridProAgendu
    {
        /// <summary>
        /// UID agendy, pod kterym seznam hlasi synchronizaci a nacitani.
        /// </summary>
        string UID { get; set; }

        /// <summary>
        /// Sloupec s identifikatorem zaznamu (obvykle "id").
        /// </summary>
        string IDIdentifier { get; set; }

        /// <summary>
        /// Objekt (detail), ktery se synchronizuje s aktualnim radkem.
        /// </summary>
        AvISynchronize ObjektProSynchronizaci { get; set; }

        bool ProbihaNacitaniDat { get; }

        event ProbihaNacitaniDatDelegate ProbihaNacitaniDatEvent;

        event SynchronizeDelegate SynchronizeEvent;

        /// <summary>
        /// Znovu nacte jeden radek podle jeho identifikatoru.
        /// </summary>
        void RefreshRow(string uid, bool vzdyBezVlakna = false);

        /// <summary>
        /// Znovu nacte data seznamu.
        /// </summary>
        void Requery();
    }
}
