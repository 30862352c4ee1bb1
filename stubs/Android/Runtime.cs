// Stand-in for Mono.Android's Android.Runtime: the resource designer's hook.
namespace Android.Runtime
{
	public static class ResourceIdManager
	{
		// The app's ids are final here (no library ids to renumber), as at design time: nothing to update.
		public static void UpdateIdValues()
		{
		}
	}
}
