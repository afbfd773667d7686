// Replacement for UnityScript's builtins, written from the scripts' calls.
using System.Globalization;

namespace UnityScript.Lang
{
	public static class UnityBuiltins
	{
		/// <summary>
		/// The integer the text spells: "05" gives 5.
		/// </summary>
		public static int parseInt(string value)
		{
			return int.Parse(value, CultureInfo.InvariantCulture);
		}
	}
}
