/*
 * Stand-in for the strings hidden from the source: DosDevice reads its prefixes through ax, and
 * this stand-in gives an empty string for each.
 */
namespace owlvL74dOsKvKc1nD8
{
	class d
	{
		internal static string ax(int index)
		{
			return string.Empty;
		}
	}
}
