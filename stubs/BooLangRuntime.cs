// Stand-in for the UnityScript runtime (Boo.Lang.Runtime), which no registry serves:
// the two services that the decompiled UnityScript files call.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        // The string joined with the value's text.
        public static string op_Addition(string lhs, object rhs) => lhs + rhs;

        // Compares values; an engine object that was destroyed equals null.
        public static bool EqualityOperator(object lhs, object rhs) =>
            lhs is UnityEngine.Object a ? a.Equals(rhs) : rhs is UnityEngine.Object b ? b.Equals(lhs) : Equals(lhs, rhs);
    }
}
