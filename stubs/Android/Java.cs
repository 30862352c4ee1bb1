// Stand-in for Mono.Android's Java.Lang, Java.Util and Java.IO bindings: only the types and members the app uses.
using System.Globalization;

namespace Java.Lang
{
	// The root of every Java object. A C# string (and an Object[]) converts to it implicitly, as in Mono.Android.
	public class Object
	{
		public static implicit operator Object(string value)
		{
			return value == null ? null : new String(value);
		}

		public static implicit operator Object(Object[] value)
		{
			return value == null ? null : new ObjectArray(value);
		}

		// Java's Object.toString(): class name @ hash code.
		public override string ToString()
		{
			string ns = GetType().Namespace;
			string name = ns == null ? GetType().Name : ns.ToLowerInvariant() + "." + GetType().Name;
			return name + "@" + GetHashCode().ToString("x");
		}
	}

	// What an Object[] becomes when it is handed on as one Java object.
	internal sealed class ObjectArray : Object
	{
		public ObjectArray(Object[] items)
		{
			Items = items;
		}

		public Object[] Items { get; }
	}

	public interface ICharSequence
	{
		string ToString();
	}

	public sealed class String : Object, ICharSequence
	{
		readonly string value;

		public String(string value)
		{
			this.value = value ?? "";
		}

		public override string ToString()
		{
			return value;
		}

		public override bool Equals(object obj)
		{
			return obj is String other && other.value == value;
		}

		public override int GetHashCode()
		{
			return value.GetHashCode();
		}
	}

	// Mono.Android's chain: Throwable is a System.Exception.
	public class Throwable : global::System.Exception
	{
		public Throwable(string message) : base(message)
		{
		}
	}

	public class Exception : Throwable
	{
		public Exception(string message) : base(message)
		{
		}
	}

	public class RuntimeException : Exception
	{
		public RuntimeException(string message) : base(message)
		{
		}
	}

	public class IllegalArgumentException : RuntimeException
	{
		public IllegalArgumentException(string message) : base(message)
		{
		}
	}

	public class IllegalStateException : RuntimeException
	{
		public IllegalStateException(string message) : base(message)
		{
		}
	}
}

namespace Java.Util
{
	public sealed class Locale : Java.Lang.Object
	{
		readonly CultureInfo culture;

		Locale(CultureInfo culture)
		{
			this.culture = culture;
		}

		public static Locale Default
		{
			get { return new Locale(CultureInfo.CurrentCulture); }
		}

		// Java's form: language_COUNTRY, e.g. en_US.
		public override string ToString()
		{
			return culture.Name.Replace('-', '_');
		}
	}
}

namespace Java.IO
{
	public class IOException : Java.Lang.Exception
	{
		public IOException(string message) : base(message)
		{
		}
	}

	// A path on the device's file system (the stand-in's files live under the device's data folder).
	public class File : Java.Lang.Object
	{
		readonly string path;

		public File(string pathname)
		{
			path = pathname ?? throw new global::System.NullReferenceException();
		}

		public File(File parent, string child)
		{
			path = parent == null ? child : global::System.IO.Path.Combine(parent.path, child);
		}

		public string Path
		{
			get { return path; }
		}

		public string AbsolutePath
		{
			get { return global::System.IO.Path.GetFullPath(path); }
		}

		public bool Exists()
		{
			return global::System.IO.File.Exists(path) || global::System.IO.Directory.Exists(path);
		}

		// Creates the directory and any missing parents; false if it already exists or cannot be made.
		public bool Mkdirs()
		{
			if (Exists())
			{
				return false;
			}
			try
			{
				global::System.IO.Directory.CreateDirectory(path);
				return true;
			}
			catch (global::System.IO.IOException)
			{
				return false;
			}
			catch (global::System.UnauthorizedAccessException)
			{
				return false;
			}
		}

		// Deletes a file or an empty directory.
		public bool Delete()
		{
			try
			{
				if (global::System.IO.File.Exists(path))
				{
					global::System.IO.File.Delete(path);
					return true;
				}
				if (global::System.IO.Directory.Exists(path))
				{
					global::System.IO.Directory.Delete(path, false);
					return true;
				}
			}
			catch (global::System.IO.IOException)
			{
			}
			catch (global::System.UnauthorizedAccessException)
			{
			}
			return false;
		}

		public override string ToString()
		{
			return path;
		}
	}
}
