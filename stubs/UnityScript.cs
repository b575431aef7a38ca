// Stand-in for Unity's UnityScript.Lang runtime: only the built-in that the scripts call.
namespace UnityScript.Lang
{
	public static class UnityBuiltins
	{
		public static float parseFloat(int value) => value;
	}
}
