// Stand-in for the Boo language runtime helpers (Boo.Lang.Runtime.RuntimeServices) that the
// scripts in src/ call: string concatenation and equality as Boo does them.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string sinistra, object destra)
		{
			return sinistra + destra;
		}

		public static bool EqualityOperator(object sinistra, object destra)
		{
			return object.Equals(sinistra, destra);
		}
	}
}
