// Stand-in for Boo.Lang.Runtime's RuntimeServices, the UnityScript runtime helpers that the converted scripts call.
// No package serves it; these are the three members the scripts use.
using System;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static string op_Addition(string lhs, object rhs) { return lhs + rhs; }

        public static bool EqualityOperator(object lhs, object rhs) { return Equals(lhs, rhs); }

        public static object Coerce(object value, Type toType)
        {
            return toType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, toType);
        }
    }
}
