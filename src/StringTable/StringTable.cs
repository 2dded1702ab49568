/*
 * Stand-in for the strings hidden from the source: the parameter window reads its texts, names,
 * mask, format and patterns through j7cFayxxk, and this stand-in gives an empty string for each.
 */
namespace StringTable
{
	class StringTable
	{
		internal static string j7cFayxxk(int index)
		{
			return string.Empty;
		}
	}
}
