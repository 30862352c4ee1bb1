// Stand-in for Mono.Android's Android.Database and Android.Database.Sqlite: real SQLite through Microsoft.Data.Sqlite
// (one connection per database file), statements run as Android runs them, errors as SQLiteException.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Microsoft.Data.Sqlite;
using SQLitePCL;

namespace Android.Database
{
	/// <summary>
	/// This interface declares only a few of Android's Cursor members; IsNull, GetDouble, GetShort,
	/// MoveToPosition and others are not on it.
	/// </summary>
	public interface ICursor
	{
		int Count { get; }
		bool MoveToFirst();
		bool MoveToNext();
		int GetColumnIndexOrThrow(string columnName);
		string GetString(int columnIndex);
		int GetInt(int columnIndex);
		long GetLong(int columnIndex);
		float GetFloat(int columnIndex);
		byte[] GetBlob(int columnIndex);
		void Close();
	}

	public class SQLException : Java.Lang.RuntimeException
	{
		public SQLException(string message) : base(message)
		{
		}
	}

	public class CursorIndexOutOfBoundsException : Java.Lang.RuntimeException
	{
		public CursorIndexOutOfBoundsException(string message) : base(message)
		{
		}
	}

	public class StaleDataException : Java.Lang.RuntimeException
	{
		public StaleDataException(string message) : base(message)
		{
		}
	}
}

namespace Android.Database.Sqlite
{
	[Flags]
	public enum DatabaseOpenFlags
	{
		OpenReadwrite = 0,
		CreateIfNecessary = 0x10000000,
	}

	public class SQLiteException : SQLException
	{
		public SQLiteException(string message) : base(message)
		{
		}
	}

	public sealed class SQLiteDatabase : Java.Lang.Object
	{
		// The open databases, one per file: opening a file again gives the same database.
		static readonly Dictionary<string, SQLiteDatabase> open = new Dictionary<string, SQLiteDatabase>();

		readonly SqliteConnection connection;

		SQLiteDatabase(string path, SqliteConnection connection)
		{
			Path = path;
			this.connection = connection;
		}

		public interface ICursorFactory
		{
		}

		public string Path { get; }

		public bool IsOpen { get; private set; } = true;

		public static SQLiteDatabase OpenOrCreateDatabase(string path, ICursorFactory factory)
		{
			return OpenDatabase(path, factory, DatabaseOpenFlags.CreateIfNecessary);
		}

		/// <summary>
		/// The factory argument is ignored here, unlike Android, which uses a non-null factory to
		/// create query cursors. A path that is already open gives back the same object, where
		/// Android opens a new SQLiteDatabase on each call, so a Close here closes it for every
		/// holder.
		/// </summary>
		public static SQLiteDatabase OpenDatabase(string path, ICursorFactory factory, DatabaseOpenFlags flags)
		{
			string fullPath = global::System.IO.Path.GetFullPath(path);
			lock (open)
			{
				if (open.TryGetValue(fullPath, out SQLiteDatabase database))
				{
					return database;
				}
				var mode = (flags & DatabaseOpenFlags.CreateIfNecessary) != 0 ? SqliteOpenMode.ReadWriteCreate : SqliteOpenMode.ReadWrite;
				var builder = new SqliteConnectionStringBuilder { DataSource = fullPath, Mode = mode, Pooling = false };
				var connection = new SqliteConnection(builder.ToString());
				try
				{
					connection.Open();
				}
				catch (SqliteException e)
				{
					connection.Dispose();
					throw new SQLiteException(Describe(e.SqliteErrorCode, raw.sqlite3_errstr(e.SqliteErrorCode).utf8_to_string())
						+ ": Could not open database");
				}
				database = new SQLiteDatabase(path, connection);
				open[fullPath] = database;
				return database;
			}
		}

		// Closes every open database (the device does this when it boots).
		internal static void CloseAll()
		{
			List<SQLiteDatabase> all;
			lock (open)
			{
				all = new List<SQLiteDatabase>(open.Values);
			}
			foreach (SQLiteDatabase database in all)
			{
				database.Close();
			}
			SqliteConnection.ClearAllPools();
		}

		public void Close()
		{
			lock (this)
			{
				if (!IsOpen)
				{
					return;
				}
				IsOpen = false;
				connection.Dispose();
			}
			lock (open)
			{
				open.Remove(global::System.IO.Path.GetFullPath(Path));
			}
		}

		public void ExecSQL(string sql)
		{
			Execute(sql, new object[0]);
		}

		public void ExecSQL(string sql, Java.Lang.Object[] bindArgs)
		{
			if (bindArgs == null)
			{
				throw new Java.Lang.IllegalArgumentException("Empty bindArgs");
			}
			Execute(sql, bindArgs);
		}

		// Runs the query and reads all its rows into the cursor.
		public ICursor RawQuery(string sql, string[] selectionArgs)
		{
			object[] args = selectionArgs ?? new object[0];
			for (int i = 0; i < args.Length; i++)
			{
				if (args[i] == null)
				{
					throw new Java.Lang.IllegalArgumentException("the bind value at index " + (i + 1) + " is null");
				}
			}
			lock (this)
			{
				sqlite3_stmt statement = Prepare(sql, args);
				using (statement)
				{
					int columns = raw.sqlite3_column_count(statement);
					var names = new string[columns];
					for (int c = 0; c < columns; c++)
					{
						names[c] = raw.sqlite3_column_name(statement, c).utf8_to_string();
					}
					var rows = new List<object[]>();
					int rc;
					while ((rc = raw.sqlite3_step(statement)) == raw.SQLITE_ROW)
					{
						var row = new object[columns];
						for (int c = 0; c < columns; c++)
						{
							row[c] = ReadValue(statement, c);
						}
						rows.Add(row);
					}
					if (rc != raw.SQLITE_DONE)
					{
						throw Error();
					}
					return new SQLiteCursor(names, rows);
				}
			}
		}

		// Android's execSQL: the first statement of the text runs; a statement that returns rows is refused.
		void Execute(string sql, object[] args)
		{
			lock (this)
			{
				sqlite3_stmt statement = Prepare(sql, args);
				using (statement)
				{
					int rc = raw.sqlite3_step(statement);
					if (rc == raw.SQLITE_ROW)
					{
						throw new SQLiteException("unknown error (code 0): Queries can be performed using SQLiteDatabase query or rawQuery methods only.");
					}
					if (rc != raw.SQLITE_DONE)
					{
						throw Error();
					}
				}
			}
		}

		sqlite3_stmt Prepare(string sql, object[] args)
		{
			if (!IsOpen)
			{
				throw new Java.Lang.IllegalStateException("attempt to re-open an already-closed object: SQLiteDatabase: " + Path);
			}
			sqlite3 db = connection.Handle;
			int rc = raw.sqlite3_prepare_v2(db, sql, out sqlite3_stmt statement, out string tail);
			if (rc != raw.SQLITE_OK)
			{
				statement?.Dispose();
				throw new SQLiteException(Describe(raw.sqlite3_extended_errcode(db), raw.sqlite3_errmsg(db).utf8_to_string())
					+ ": , while compiling: " + sql);
			}
			if (statement == null || statement.IsInvalid)
			{
				throw new SQLiteException("unknown error (code 0): not an error: , while compiling: " + sql);
			}
			int parameters = raw.sqlite3_bind_parameter_count(statement);
			if (args.Length > parameters)
			{
				statement.Dispose();
				throw new Java.Lang.IllegalArgumentException("Too many bind arguments.  " + args.Length
					+ " arguments were provided but the statement needs " + parameters + " arguments.");
			}
			for (int i = 0; i < args.Length; i++)
			{
				int index = i + 1;
				switch (args[i])
				{
					case null:
						raw.sqlite3_bind_null(statement, index);
						break;
					case byte[] bytes:
						raw.sqlite3_bind_blob(statement, index, bytes);
						break;
					// Every value other than null and byte[] is bound as text through ToString,
					// unlike Android's execSQL, which binds numeric objects as integers or reals.
					default:
						raw.sqlite3_bind_text(statement, index, args[i].ToString());
						break;
				}
			}
			return statement;
		}

		static object ReadValue(sqlite3_stmt statement, int column)
		{
			switch (raw.sqlite3_column_type(statement, column))
			{
				case raw.SQLITE_INTEGER:
					return raw.sqlite3_column_int64(statement, column);
				case raw.SQLITE_FLOAT:
					return raw.sqlite3_column_double(statement, column);
				case raw.SQLITE_TEXT:
					return raw.sqlite3_column_text(statement, column).utf8_to_string();
				case raw.SQLITE_BLOB:
					return raw.sqlite3_column_blob(statement, column).ToArray();
				default:
					return null;
			}
		}

		SQLiteException Error()
		{
			sqlite3 db = connection.Handle;
			return new SQLiteException(Describe(raw.sqlite3_extended_errcode(db), raw.sqlite3_errmsg(db).utf8_to_string()));
		}

		// Android's message form: "<sqlite message> (code <extended code>)".
		static string Describe(int code, string message)
		{
			return message + " (code " + code + ")";
		}
	}

	// A cursor over rows read at query time. The position starts before the first row;
	// values convert as Android's CursorWindow converts them.
	internal sealed class SQLiteCursor : Java.Lang.Object, ICursor
	{
		readonly string[] columns;
		readonly List<object[]> rows;
		int position = -1;

		public SQLiteCursor(string[] columns, List<object[]> rows)
		{
			this.columns = columns;
			this.rows = rows;
		}

		public int Count
		{
			get { return rows.Count; }
		}

		public bool IsClosed { get; private set; }

		bool MoveToPosition(int target)
		{
			position = target < 0 ? -1 : target > rows.Count ? rows.Count : target;
			return position >= 0 && position < rows.Count;
		}

		public bool MoveToFirst()
		{
			return MoveToPosition(0);
		}

		public bool MoveToNext()
		{
			return MoveToPosition(position + 1);
		}

		public int GetColumnIndex(string columnName)
		{
			int dot = columnName.LastIndexOf('.');
			if (dot >= 0)
			{
				columnName = columnName.Substring(dot + 1);
			}
			for (int i = 0; i < columns.Length; i++)
			{
				if (string.Equals(columns[i], columnName, StringComparison.OrdinalIgnoreCase))
				{
					return i;
				}
			}
			return -1;
		}

		public int GetColumnIndexOrThrow(string columnName)
		{
			int index = GetColumnIndex(columnName);
			if (index < 0)
			{
				throw new Java.Lang.IllegalArgumentException("column '" + columnName + "' does not exist");
			}
			return index;
		}

		public string GetString(int columnIndex)
		{
			switch (Value(columnIndex))
			{
				case null:
					return null;
				case string text:
					return text;
				case long integer:
					return integer.ToString(CultureInfo.InvariantCulture);
				case double real:
					return FormatG(real);
				default:
					throw new SQLiteException("unable to convert BLOB to string");
			}
		}

		public int GetInt(int columnIndex)
		{
			return (int)GetLong(columnIndex);
		}

		public long GetLong(int columnIndex)
		{
			switch (Value(columnIndex))
			{
				case null:
					return 0;
				case string text:
					return ParseLong(text);
				case long integer:
					return integer;
				case double real:
					return (long)real;
				default:
					throw new SQLiteException("Unable to convert BLOB to long");
			}
		}

		public float GetFloat(int columnIndex)
		{
			return (float)GetDouble(columnIndex);
		}

		double GetDouble(int columnIndex)
		{
			switch (Value(columnIndex))
			{
				case null:
					return 0;
				case string text:
					return ParseDouble(text);
				case long integer:
					return integer;
				case double real:
					return real;
				default:
					throw new SQLiteException("Unable to convert BLOB to double");
			}
		}

		public byte[] GetBlob(int columnIndex)
		{
			switch (Value(columnIndex))
			{
				case null:
					return null;
				case byte[] bytes:
					return bytes;
				case string text:
					return Encoding.UTF8.GetBytes(text);
				case long _:
					throw new SQLiteException("INTEGER data in getBlob()");
				default:
					throw new SQLiteException("FLOAT data in getBlob()");
			}
		}

		public void Close()
		{
			IsClosed = true;
		}

		object Value(int columnIndex)
		{
			if (IsClosed)
			{
				throw new StaleDataException("Attempting to access a closed CursorWindow.Most probable cause: cursor is deactivated prior to calling this method.");
			}
			if (position < 0 || position >= rows.Count)
			{
				throw new CursorIndexOutOfBoundsException("Index " + position + " requested, with a size of " + rows.Count);
			}
			object[] row = rows[position];
			if (columnIndex < 0 || columnIndex >= row.Length)
			{
				throw new SQLiteException("Couldn't read row " + position + ", col " + columnIndex
					+ " from CursorWindow.  Make sure the Cursor is initialized correctly before accessing data from it.");
			}
			return row[columnIndex];
		}

		// C's "%g", which Android uses for REAL values read as strings: 6 significant digits, no trailing zeros.
		static string FormatG(double value)
		{
			return value.ToString("G6", CultureInfo.InvariantCulture).Replace("E", "e");
		}

		// C's strtoll (base 10): leading digits, 0 when there are none.
		static long ParseLong(string text)
		{
			int i = 0;
			while (i < text.Length && char.IsWhiteSpace(text[i]))
			{
				i++;
			}
			int start = i;
			if (i < text.Length && (text[i] == '+' || text[i] == '-'))
			{
				i++;
			}
			while (i < text.Length && text[i] >= '0' && text[i] <= '9')
			{
				i++;
			}
			// A run of digits beyond long's range makes TryParse fail and gives 0, unlike strtoll,
			// which saturates at long's maximum or minimum.
			long.TryParse(text.Substring(start, i - start), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out long result);
			return result;
		}

		// C's strtod: the longest leading decimal number, 0 when there is none.
		static double ParseDouble(string text)
		{
			string trimmed = text.TrimStart();
			for (int length = trimmed.Length; length > 0; length--)
			{
				// Hex input differs from strtod: "0x1A" gives 0 here because only "0" parses,
				// where strtod reads 26.
				if (double.TryParse(trimmed.Substring(0, length), NumberStyles.Float, CultureInfo.InvariantCulture, out double result))
				{
					return result;
				}
			}
			return 0;
		}
	}
}
