// Stand-ins for namespaces the app only names in `using` directives (Mono.Android, Java.*, Javax.*, Org.Apache.*,
// the SignaturePad component): each needs one type to exist. Nothing in them is used.
namespace Android.Media
{
	public static class MediaPlayer
	{
	}
}

namespace Android.Preferences
{
	public static class PreferenceManager
	{
	}
}

namespace Android.Webkit
{
	public static class CookieManager
	{
	}
}

namespace Android.Text.Method
{
	public static class PasswordTransformationMethod
	{
	}
}

namespace Android.Text.Style
{
	public static class StyleSpan
	{
	}
}

namespace Android.Support.V4.Content
{
	public static class ContextCompat
	{
	}
}

namespace Java.Lang.Reflect
{
	public static class Modifier
	{
	}
}

namespace Java.Net
{
	public static class HttpURLConnection
	{
	}
}

namespace Java.Text
{
	public static class SimpleDateFormat
	{
	}
}

namespace Java.Math
{
	public static class MathContext
	{
	}
}

namespace Java.Interop
{
	public static class JavaObjectExtensions
	{
	}
}

namespace Java.Security
{
	public static class MessageDigest
	{
	}
}

namespace Java.Security.Spec
{
	public static class X509EncodedKeySpec
	{
	}
}

namespace Javax.Crypto
{
	public static class Cipher
	{
	}
}

namespace Org.Apache.Http.Client
{
	public static class HttpClientMarker
	{
	}
}

namespace SignaturePad
{
	public static class SignaturePadView
	{
	}
}
