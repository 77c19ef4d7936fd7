using System.Data;

namespace CYVETO.Prizpusobeni
{
    /// <summary>
    /// Cache radku ciselniku (state server): radek tabulky podle klice.
    /// </summary>
    public interface IStateServer
    {
        DataRow GetDataRow(string tableName, string klic);
    }
}
