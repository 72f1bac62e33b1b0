// Stand-in for the one Boo runtime call the scripts make: joining two strings.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static string op_Addition(string left, string right) => left + right;
    }
}
