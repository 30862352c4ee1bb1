// Stand-in for Mono.Android's Android.Resource: the platform's built-in layouts and ids the app uses,
// with Android's own numbers (0x0109xxxx layouts, 0x0102xxxx ids), which cannot clash with the app's 0x7f ids.
// The built-in layouts are built in code by StandIn.Layouts.
namespace Android
{
	public sealed class Resource
	{
		public static class Layout
		{
			public const int SimpleSpinnerItem = 0x01090008;
			public const int SimpleSpinnerDropDownItem = 0x01090009;
		}

		public static class Id
		{
			public const int Text1 = 0x01020014;
		}
	}
}
