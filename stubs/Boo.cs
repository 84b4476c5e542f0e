// Stand-in for Boo's runtime services (Boo.Lang.Runtime), which the scripts compiled from UnityScript call
// for truth tests, boxed equality, unboxing and string concatenation.
using System;

namespace Boo.Lang.Runtime {
	public static class RuntimeServices {
		public static bool ToBool(object value) {
			if (value == null)
				return false;
			if (value is bool)
				return (bool)value;
			if (value is IConvertible && !(value is string))
				return Convert.ToDouble(value) != 0;
			return true;
		}

		public static bool EqualityOperator(object lhs, object rhs) {
			if (lhs is IConvertible && rhs is IConvertible && !(lhs is string) && !(rhs is string))
				return Convert.ToDouble(lhs) == Convert.ToDouble(rhs);
			return Equals(lhs, rhs);
		}

		public static int UnboxInt32(object value) {
			return Convert.ToInt32(value);
		}

		public static string op_Addition(string lhs, object rhs) {
			return lhs + rhs;
		}
	}
}
