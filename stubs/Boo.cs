// Replacement for Boo's runtime services, written from the scripts' calls: joining a string with
// any value, and Boo's truth test for an untyped value.
using System;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, object rhs)
		{
			return lhs + rhs;
		}

		/// <summary>
		/// False for null, false and zero; true otherwise.
		/// </summary>
		public static bool ToBool(object value)
		{
			if (value == null)
			{
				return false;
			}
			if (value is bool flag)
			{
				return flag;
			}
			return value is string || !(value is IConvertible number) || number.ToDouble(null) != 0;
		}
	}
}
