/*
 * Declares an empty value type that has no fields or members.
 */
namespace Veldazo
{
	public struct DataviewRow
	{
	}
}
