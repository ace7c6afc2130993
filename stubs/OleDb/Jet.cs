// Stands in for the Microsoft Jet 4.0 OLE DB provider behind System.Data.OleDb: the Jet SQL and the
// Jet value types the program relies on, carried over to SQLite (Mono.Data.Sqlite).
using System.Globalization;

namespace System.Data.OleDb
{
	/// <summary>
	/// What Jet did that SQLite does not: the SQL rewrites (@@IDENTITY, Now, &amp;), the CLR type of a
	/// column (Long as Int32, Yes/No as Boolean, Currency as Decimal, Single, Date/Time), and one text
	/// form for every DateTime written, so that "LastUpdated = ?" finds what was stored.
	/// </summary>
	internal static class Jet
	{
		internal const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";
		const string NowSql = "strftime('%Y-%m-%d %H:%M:%f','now','localtime')";

		/// <summary>Rewrites Jet SQL for SQLite; string literals and [names] pass unchanged.</summary>
		internal static string Rewrite(string sql)
		{
			if (sql == null || (sql.IndexOf('@') < 0 && sql.IndexOf('&') < 0 && sql.IndexOf("now", StringComparison.OrdinalIgnoreCase) < 0))
				return sql;
			var tokens = Tokenize(sql);
			for (int i = 0; i < tokens.Count; i++)
			{
				string t = tokens[i];
				if (string.Equals(t, "@@IDENTITY", StringComparison.OrdinalIgnoreCase))
					tokens[i] = "last_insert_rowid()";
				else if (string.Equals(t, "Now", StringComparison.OrdinalIgnoreCase) && (Prev(tokens, i) < 0 || tokens[Prev(tokens, i)] != "."))
				{
					tokens[i] = NowSql;
					int open = Next(tokens, i), close = open < 0 ? -1 : Next(tokens, open);
					if (close > 0 && tokens[open] == "(" && tokens[close] == ")")
						for (int k = i + 1; k <= close; k++) tokens[k] = "";
				}
			}
			// Jet's & joins text and treats Null as empty text; SQLite's & is a bitwise AND.
			var wrap = new Collections.Generic.Dictionary<int, int>();
			for (int i = 0; i < tokens.Count; i++)
			{
				if (tokens[i] != "&") continue;
				int e = Prev(tokens, i), s = e;
				if (e >= 0 && tokens[e] == ")")
				{
					s = Match(tokens, e, -1);
					if (s > 0 && IsWord(tokens[s - 1])) s--;   // a function call name(...)
				}
				else
					while (s > 0 && Prev(tokens, s) > 0 && tokens[Prev(tokens, s)] == ".") s = Prev(tokens, Prev(tokens, s));
				if (s >= 0) wrap[s] = e;
				s = Next(tokens, i);
				e = s;
				if (s > 0 && tokens[s] == "(") e = Match(tokens, s, 1);
				else if (s > 0 && IsWord(tokens[s]) && s + 1 < tokens.Count && tokens[s + 1] == "(") e = Match(tokens, s + 1, 1);
				else
					while (e > 0 && Next(tokens, e) > 0 && tokens[Next(tokens, e)] == ".") e = Next(tokens, Next(tokens, e));
				if (s > 0) wrap[s] = e;
				tokens[i] = "||";
			}
			foreach (var r in wrap)
			{
				tokens[r.Key] = "IFNULL(" + tokens[r.Key];
				tokens[r.Value] = tokens[r.Value] + ",'')";
			}
			return string.Concat(tokens.ToArray());
		}

		static bool IsWord(string t)
		{
			return t.Length > 0 && (char.IsLetter(t[0]) || t[0] == '_');
		}

		static int Match(Collections.Generic.List<string> tokens, int i, int dir)
		{
			int depth = 0;
			for (; i >= 0 && i < tokens.Count; i += dir)
			{
				if (tokens[i] == "(") depth += dir;
				else if (tokens[i] == ")") depth -= dir;
				if (depth == 0) return i;
			}
			return dir < 0 ? 0 : tokens.Count - 1;
		}

		static int Prev(Collections.Generic.List<string> tokens, int i)
		{
			for (i--; i >= 0; i--) if (tokens[i].Trim().Length > 0) return i;
			return -1;
		}

		static int Next(Collections.Generic.List<string> tokens, int i)
		{
			for (i++; i < tokens.Count; i++) if (tokens[i].Trim().Length > 0) return i;
			return -1;
		}

		/// <summary>Splits SQL into words, literals, [names], white space and single symbols.</summary>
		static Collections.Generic.List<string> Tokenize(string s)
		{
			var list = new Collections.Generic.List<string>();
			int i = 0;
			while (i < s.Length)
			{
				char c = s[i];
				int j = i + 1;
				if (c == '\'' || c == '"')
				{
					while (j < s.Length && (s[j] != c || (j + 1 < s.Length && s[j + 1] == c && ++j > 0))) j++;
					j = Math.Min(j + 1, s.Length);
				}
				else if (c == '[')
				{
					while (j < s.Length && s[j] != ']') j++;
					j = Math.Min(j + 1, s.Length);
				}
				else if (char.IsWhiteSpace(c))
					while (j < s.Length && char.IsWhiteSpace(s[j])) j++;
				else if (char.IsLetterOrDigit(c) || c == '_' || c == '@')
					while (j < s.Length && (char.IsLetterOrDigit(s[j]) || s[j] == '_' || s[j] == '@')) j++;
				list.Add(s.Substring(i, j - i));
				i = j;
			}
			return list;
		}

		/// <summary>The value SQLite is given for a parameter, by its OleDbType as Jet took it.</summary>
		internal static object ToDb(OleDbParameter p)
		{
			object v = p.Value;
			if (v == null || v is DBNull) return DBNull.Value;
			CultureInfo inv = CultureInfo.InvariantCulture;
			OleDbType t = p.TypeSet ? p.OleDbType : TypeOf(v);
			switch (t)
			{
				case OleDbType.Boolean:
					return Convert.ToBoolean(v, inv) ? 1 : 0;
				case OleDbType.Date:
				case OleDbType.DBTimeStamp:
					return Convert.ToDateTime(v, inv).ToString(DateFormat, inv);
				case OleDbType.DBDate:
					return Convert.ToDateTime(v, inv).Date.ToString(DateFormat, inv);
				case OleDbType.Currency:
				case OleDbType.Decimal:
				case OleDbType.Single:
				case OleDbType.Double:
					return Convert.ToDouble(v, inv);
				case OleDbType.Integer:
				case OleDbType.UnsignedTinyInt:
					return Convert.ToInt64(v, inv);
				default:
					return Convert.ToString(v, inv);
			}
		}

		static OleDbType TypeOf(object v)
		{
			switch (Type.GetTypeCode(v.GetType()))
			{
				case TypeCode.Boolean: return OleDbType.Boolean;
				case TypeCode.DateTime: return OleDbType.Date;
				case TypeCode.Decimal: return OleDbType.Decimal;
				case TypeCode.Single: return OleDbType.Single;
				case TypeCode.Double: return OleDbType.Double;
				case TypeCode.Byte:
				case TypeCode.Int16:
				case TypeCode.Int32:
				case TypeCode.Int64: return OleDbType.Integer;
				default: return OleDbType.VarWChar;
			}
		}

		/// <summary>
		/// The CLR type Jet gave for a column of this declared type; a column without one (an
		/// expression such as count()) keeps SQLite's type, with 64-bit integers as Int32 (Long).
		/// </summary>
		internal static Type ClrType(string declared, Type sqlite)
		{
			string d = (declared ?? "").ToUpperInvariant();
			int paren = d.IndexOf('(');
			if (paren >= 0) d = d.Substring(0, paren);
			switch (d.Trim())
			{
				case "INTEGER": case "INT": case "LONG": case "COUNTER": return typeof(int);
				case "TINYINT": case "BYTE": return typeof(byte);
				case "SMALLINT": case "SHORT": return typeof(short);
				case "BOOLEAN": case "BIT": case "YESNO": return typeof(bool);
				case "CURRENCY": case "MONEY": case "DECIMAL": case "NUMERIC": return typeof(decimal);
				case "SINGLE": case "REAL": return typeof(float);
				case "DOUBLE": case "FLOAT": return typeof(double);
				case "DATETIME": case "DATE": case "TIME": case "TIMESTAMP": return typeof(DateTime);
				case "": return sqlite == typeof(long) ? typeof(int) : sqlite;
				default: return typeof(string);
			}
		}

		internal static object ToClr(object v, Type t)
		{
			if (v == null || v is DBNull || t == null || t == typeof(object) || v.GetType() == t) return v;
			if (t == typeof(DateTime) && v is string)
				return DateTime.Parse((string)v, CultureInfo.InvariantCulture);
			return Convert.ChangeType(v, t, CultureInfo.InvariantCulture);
		}
	}
}
