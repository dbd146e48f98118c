// Stand-in for Mono.Android's Android.Resource and Android.Manifest (not served here): the framework's resource ids and
// the permissions the code names.
namespace Android
{
	public static class Manifest
	{
		public static class Permission
		{
			public const string AccessCoarseLocation = "android.permission.ACCESS_COARSE_LOCATION";
			public const string AccessFineLocation = "android.permission.ACCESS_FINE_LOCATION";
			public const string Camera = "android.permission.CAMERA";
			public const string ReadExternalStorage = "android.permission.READ_EXTERNAL_STORAGE";
		}
	}

	public sealed class Resource
	{
		public sealed class Animation
		{
			public const int FadeIn = 17432576;
			public const int FadeOut = 17432577;
		}

		public sealed class Color
		{
			public const int Transparent = 17170445;
		}

		public sealed class Id
		{
			public const int Content = 16908290;
			public const int Copy = 16908321;
			public const int Home = 16908332;
			public const int Paste = 16908322;
			public const int Text1 = 16908308;
		}

		public sealed class Layout
		{
			public const int SelectDialogItem = 17367057;
			public const int SimpleDropDownItem1Line = 17367050;
			public const int SimpleListItem1 = 17367043;
		}

		public sealed class Style
		{
			public const int ThemeBlackNoTitleBarFullscreen = 16973831;
			public const int ThemeLightNoTitleBarFullscreen = 16973934;
			public const int ThemeMaterialLightNoActionBarFullscreen = 16974305;
		}

		public sealed class Transition
		{
			public const int Move = 17760256;
		}
	}
}
