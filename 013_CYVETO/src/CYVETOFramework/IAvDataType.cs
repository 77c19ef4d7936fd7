/*
 * Lets a data type value report, through a read-only flag, whether it is null.
 */
namespace CYVETO.CYVETOFramework
{
	public interface IAvDataType
	{
		bool IsNull { get; }
	}
}
