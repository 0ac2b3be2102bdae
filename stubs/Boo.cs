// Stand-in for the Boo language runtime (not served as a package): the one conversion PlaySound calls.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static object Coerce(object value, System.Type toType) => System.Convert.ChangeType(value, toType);
    }
}
