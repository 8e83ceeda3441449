// Stand-in for Boo's runtime, not the real Boo.Lang: only the two helpers the converted scripts call.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>Value equality, so a boxed bool equals the bool it holds.</summary>
		public static bool EqualityOperator(object lhs, object rhs)
		{
			return object.Equals(lhs, rhs);
		}

		public static string op_Addition(string lhs, string rhs)
		{
			return lhs + rhs;
		}
	}
}
