namespace CYVETO.Sys.FileManagementSystem
{
    /// <summary>
    /// Stav prilohy v seznamu TransportFiles: nacitana z databaze, nove vlozena, nebo ke smazani.
    /// </summary>
    public enum OneFileStateEnum
    {
        NACITA_SE_Z_DB,
        Insert,
        Delete
    }
}
