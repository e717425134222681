// Stand-in for UnityScript.Lang.UnityBuiltins, Unity's UnityScript runtime (not served): the one
// member the scripts call.
namespace UnityScript.Lang
{
	public static class UnityBuiltins
	{
		public static float parseFloat(int value)
		{
			return value;
		}
	}
}
