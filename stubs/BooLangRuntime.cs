// Stand-in for Boo.Lang's runtime services, which UnityScript's compiled scripts call. Not
// Boo.Lang; only the members the game's scripts call.
using System;
using System.Reflection;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, string rhs)
		{
			return lhs + rhs;
		}

		// Null is false, a bool is itself, and a type with an implicit conversion to bool answers
		// through it; anything else is true.
		public static bool ToBool(object value)
		{
			if (value == null)
			{
				return false;
			}
			if (value is bool)
			{
				return (bool)value;
			}
			foreach (MethodInfo method in value.GetType().GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy))
			{
				if (method.Name == "op_Implicit" && method.ReturnType == typeof(bool))
				{
					return (bool)method.Invoke(null, new object[] { value });
				}
			}
			return true;
		}

		public static object Coerce(object value, Type toType)
		{
			return value == null || toType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, toType);
		}
	}
}
