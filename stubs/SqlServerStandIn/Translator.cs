// Stand-in for SQL Server: translates the T-SQL that the program sends into PostgreSQL statements.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Veldazo.SqlServerStandIn
{
	internal enum TokenKind { Word, Quoted, String, Number, Variable, Op, Raw }

	internal sealed class Token
	{
		public TokenKind Kind;
		public string Text;
		public int Pos = -1, End = -1;
		public bool LineStart;

		public Token(TokenKind kind, string text)
		{
			this.Kind = kind;
			this.Text = text;
		}

		public bool IsName { get { return this.Kind == TokenKind.Word || this.Kind == TokenKind.Quoted; } }

		public bool Is(string word)
		{
			return this.Kind == TokenKind.Word && string.Equals(this.Text, word, StringComparison.OrdinalIgnoreCase);
		}

		public bool IsOp(string op)
		{
			return this.Kind == TokenKind.Op && this.Text == op;
		}
	}

	/// <summary>
	/// One PostgreSQL statement, or a client-side step: the value of a T-SQL variable (Variable set).
	/// </summary>
	internal sealed class Statement
	{
		public string Sql, Source, Variable;
		public bool Hidden, Ddl;
		public readonly HashSet<string> Aliases = new HashSet<string>();
		public readonly Dictionary<string, string> Names = new Dictionary<string, string>();
	}

	internal sealed class Translator
	{
		// reserved in PostgreSQL but free names in T-SQL: quoted where they stand as names
		static readonly HashSet<string> PgReserved = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "analyse", "analyze", "array", "asymmetric", "both", "collation", "concurrently", "deferrable", "do", "freeze", "ilike", "initially", "lateral", "leading", "limit", "notnull", "only", "overlaps", "placing", "returning", "similar", "symmetric", "tablesample", "trailing", "variadic", "verbose", "window" };
		static readonly HashSet<string> NotAlias = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "END", "NULL", "ASC", "DESC", "AND", "OR", "NOT", "ELSE", "THEN", "WHEN", "CASE", "IS", "IN", "LIKE", "BETWEEN", "ALL", "DISTINCT" };
		static readonly string[] ClauseEnd = { "FROM", "INTO", "WHERE", "GROUP", "HAVING", "ORDER", "UNION", "EXCEPT", "INTERSECT", "LIMIT", "OPTION", "FOR" };
		static readonly HashSet<string> JoinWords = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "ON", "INNER", "LEFT", "RIGHT", "FULL", "CROSS", "JOIN", "OUTER", "WHERE", "WITH", "GROUP", "ORDER", "UNION" };
		static readonly HashSet<string> ColumnWords = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "NOT", "NULL", "PRIMARY", "UNIQUE", "CONSTRAINT", "CHECK", "REFERENCES", "IDENTITY", "COLLATE", "FOREIGN" };
		static readonly HashSet<string> TextTypes = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "char", "nchar", "varchar", "nvarchar", "text", "ntext", "sysname" };

		readonly Func<Catalog> catalog;
		readonly HashSet<string> nullParameters;
		readonly Dictionary<string, string> variableTypes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

		/// <summary>
		/// nullParameters: the command's parameters that hold an untyped NULL; they go into the SQL as
		/// NULL, which PostgreSQL takes anywhere, as SQL Server takes such a parameter.
		/// </summary>
		public Translator(Func<Catalog> catalog, IEnumerable<string> nullParameters)
		{
			this.catalog = catalog;
			this.nullParameters = new HashSet<string>(nullParameters.Select(n => "@" + n.TrimStart('@')), StringComparer.OrdinalIgnoreCase);
		}

		#region Tokens

		public static List<Token> Tokenize(string s)
		{
			var list = new List<Token>();
			bool lineStart = true;
			int i = 0;
			while (i < s.Length)
			{
				char c = s[i], n = i + 1 < s.Length ? s[i + 1] : '\0';
				if (c == '\n') { lineStart = true; i++; continue; }
				if (char.IsWhiteSpace(c)) { i++; continue; }
				if (c == '-' && n == '-') { while (i < s.Length && s[i] != '\n') i++; continue; }
				if (c == '/' && n == '*') { int e = s.IndexOf("*/", i + 2, StringComparison.Ordinal); i = e < 0 ? s.Length : e + 2; continue; }
				int start = i;
				TokenKind kind;
				string text;
				if (c == '\'' || ((c == 'N' || c == 'n') && n == '\'') || c == '[' || c == '"')
				{
					kind = c == '[' || c == '"' ? TokenKind.Quoted : TokenKind.String;
					char close = c == '[' ? ']' : c == '"' ? '"' : '\'';
					i += c == 'N' || c == 'n' ? 2 : 1;
					var sb = new StringBuilder();
					// A string or bracketed name without its closing quote runs to the end of the
					// text and is kept, where SQL Server rejects the batch with an unclosed
					// quotation mark.
					while (i < s.Length)
					{
						if (s[i] == close)
						{
							if (i + 1 < s.Length && s[i + 1] == close) { sb.Append(close); i += 2; continue; }
							i++;
							break;
						}
						sb.Append(s[i++]);
					}
					text = sb.ToString();
				}
				else if (char.IsDigit(c) || (c == '.' && char.IsDigit(n)))
				{
					if (c == '0' && (n == 'x' || n == 'X'))
					{
						for (i += 2; i < s.Length && Uri.IsHexDigit(s[i]); i++) { }
					}
					else
					{
						while (i < s.Length && (char.IsDigit(s[i]) || s[i] == '.')) i++;
						if (i + 1 < s.Length && (s[i] == 'e' || s[i] == 'E') && (char.IsDigit(s[i + 1]) || s[i + 1] == '-' || s[i + 1] == '+'))
						{
							for (i += 2; i < s.Length && char.IsDigit(s[i]); i++) { }
						}
					}
					kind = TokenKind.Number;
					text = s.Substring(start, i - start);
				}
				else if (c == '@' || c == '_' || c == '#' || char.IsLetter(c))
				{
					for (i++; i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@' || s[i] == '#' || s[i] == '$'); i++) { }
					kind = c == '@' ? TokenKind.Variable : TokenKind.Word;
					text = s.Substring(start, i - start);
				}
				else
				{
					// T-SQL also takes a comparison written with spaces inside it ("< =")
					int j = i + 1;
					while (j < s.Length && (s[j] == ' ' || s[j] == '\t')) j++;
					string two = j < s.Length ? c.ToString() + s[j] : c.ToString();
					text = two == "<=" || two == ">=" || two == "<>" || two == "!=" ? two : c.ToString();
					kind = TokenKind.Op;
					i = text.Length == 2 ? j + 1 : i + 1;
				}
				list.Add(new Token(kind, text) { Pos = start, End = i, LineStart = lineStart });
				lineStart = false;
			}
			return list;
		}

		/// <summary>
		/// Drops the dbo schema and quotes PostgreSQL's reserved words where they stand as names.
		/// </summary>
		static List<Token> Prepare(List<Token> t)
		{
			var o = new List<Token>();
			for (int i = 0; i < t.Count; i++)
			{
				if (t[i].IsName && t[i].Text.Equals("dbo", StringComparison.OrdinalIgnoreCase) && i + 1 < t.Count && t[i + 1].IsOp("."))
				{
					if (o.Count > 0 && o[o.Count - 1].IsOp(".")) o.RemoveAt(o.Count - 1); // .dbo.X: X of this database
					i++;
					continue;
				}
				if (t[i].Kind == TokenKind.Word && PgReserved.Contains(t[i].Text) && !(i + 1 < t.Count && t[i + 1].IsOp("(")))
				{
					t[i].Kind = TokenKind.Quoted;
				}
				o.Add(t[i]);
			}
			return o;
		}

		/// <summary>
		/// The statements of a batch: T-SQL ends them with ';', a GO line or simply the next statement.
		/// </summary>
		public static List<List<Token>> Split(string text)
		{
			return Split(Prepare(Tokenize(text)));
		}

		static List<List<Token>> Split(List<Token> tokens)
		{
			var result = new List<List<Token>>();
			var current = new List<Token>();
			int depth = 0;
			foreach (Token t in tokens)
			{
				if (t.IsOp("(")) depth++;
				else if (t.IsOp(")")) depth--;
				else if (depth == 0 && (t.IsOp(";") || (t.Is("GO") && t.LineStart) || (current.Count > 0 && StartsStatement(t, current))))
				{
					if (current.Count > 0) result.Add(current);
					current = new List<Token>();
					if (t.IsOp(";") || t.Is("GO")) continue;
				}
				current.Add(t);
			}
			if (current.Count > 0) result.Add(current);
			return result;
		}

		static bool StartsStatement(Token t, List<Token> current)
		{
			Token first = current[0], previous = current[current.Count - 1];
			if (t.Kind != TokenKind.Word) return false;
			switch (t.Text.ToUpperInvariant())
			{
				case "SELECT":
					if (previous.Is("UNION") || previous.Is("ALL") || previous.Is("EXCEPT") || previous.Is("INTERSECT") || previous.Is("AS")) return false;
					return !(first.Is("INSERT") && !current.Any(x => x.Is("VALUES") || x.Is("SELECT")));
				case "SET":
					return !(first.Is("UPDATE") && !current.Any(x => x.Is("SET")));
				case "INSERT":
				case "UPDATE":
				case "DELETE":
					return !(previous.Is("ON") && (first.Is("CREATE") || first.Is("ALTER")));
				case "DROP":
					return !first.Is("ALTER");
				case "DECLARE":
				case "EXEC":
				case "EXECUTE":
				case "CREATE":
				case "ALTER":
				case "PRINT":
				case "USE":
				case "TRUNCATE":
					return true;
			}
			return false;
		}

		static string Render(IList<Token> tokens)
		{
			var sb = new StringBuilder();
			for (int i = 0; i < tokens.Count; i++)
			{
				Token t = tokens[i];
				if (i > 0 && !t.IsOp(".") && !t.IsOp(",") && !t.IsOp(")") && !tokens[i - 1].IsOp(".") && !tokens[i - 1].IsOp("("))
				{
					sb.Append(' ');
				}
				sb.Append(Emit(t));
			}
			return sb.ToString();
		}

		static string Emit(Token t)
		{
			switch (t.Kind)
			{
				case TokenKind.Quoted: return Quote(t.Text.ToLowerInvariant());
				case TokenKind.String: return Literal(t.Text);
				case TokenKind.Number: return t.Text.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? "'\\x" + t.Text.Substring(2) + "'::bytea" : t.Text;
				default: return t.Text;
			}
		}

		internal static string Quote(string name)
		{
			return "\"" + name.Replace("\"", "\"\"") + "\"";
		}

		static string Literal(string text)
		{
			return "'" + text.Replace("'", "''") + "'";
		}

		static Token Raw(string text)
		{
			return new Token(TokenKind.Raw, text);
		}

		static Token Op(string text)
		{
			return new Token(TokenKind.Op, text);
		}

		static Token Name(string name)
		{
			return new Token(TokenKind.Quoted, name);
		}

		static int Close(List<Token> t, int open)
		{
			int depth = 0;
			for (int i = open; i < t.Count; i++)
			{
				if (t[i].IsOp("(")) depth++;
				else if (t[i].IsOp(")") && --depth == 0) return i;
			}
			throw new FormatException("')' expected");
		}

		/// <summary>
		/// t[from..to) split at its top-level commas.
		/// </summary>
		static List<List<Token>> SplitList(List<Token> t, int from, int to)
		{
			var parts = new List<List<Token>> { new List<Token>() };
			int depth = 0;
			for (int i = from; i < to; i++)
			{
				if (t[i].IsOp("(")) depth++;
				else if (t[i].IsOp(")")) depth--;
				if (depth == 0 && t[i].IsOp(",")) parts.Add(new List<Token>());
				else parts[parts.Count - 1].Add(t[i]);
			}
			return parts;
		}

		static List<Token> Join(IEnumerable<List<Token>> parts)
		{
			var o = new List<Token>();
			foreach (List<Token> part in parts)
			{
				if (o.Count > 0) o.Add(Op(","));
				o.AddRange(part);
			}
			return o;
		}

		/// <summary>
		/// The index of the first of the words at the depth of t[from], -1 where there is none.
		/// </summary>
		static int Find(List<Token> t, int from, params string[] words)
		{
			int depth = 0;
			for (int i = from; i < t.Count && depth >= 0; i++)
			{
				if (t[i].IsOp("(")) depth++;
				else if (t[i].IsOp(")")) depth--;
				else if (depth == 0 && t[i].Kind == TokenKind.Word && words.Any(t[i].Is)) return i;
			}
			return -1;
		}

		static List<Token> Call(string name, params List<Token>[] args)
		{
			var o = new List<Token> { Raw(name), Op("(") };
			o.AddRange(Join(args));
			o.Add(Op(")"));
			return o;
		}

		#endregion

		/// <summary>
		/// Translates one T-SQL statement (from Split) into the PostgreSQL statements that do its work.
		/// </summary>
		public List<Statement> Translate(List<Token> s, string source)
		{
			var st = new Statement { Source = SourceOf(s, source) };
			foreach (Token t in s.Where(x => x.IsName))
			{
				if (!st.Names.ContainsKey(t.Text.ToLowerInvariant())) st.Names[t.Text.ToLowerInvariant()] = t.Text;
			}
			s = s.Select(t => t.Kind == TokenKind.Variable && this.nullParameters.Contains(t.Text) ? Raw("NULL") : t).ToList();
			var result = new List<Statement> { st };
			Token first = s[0];
			if (first.Is("SET") && s.Count > 2 && s[1].Kind == TokenKind.Variable && s[2].IsOp("="))
			{
				string type;
				this.variableTypes.TryGetValue(s[1].Text, out type);
				st.Variable = s[1].Text;
				st.Sql = "SELECT " + Cast(Expr(Top(s.Skip(3).ToList())), type);
			}
			else if (first.Is("SET") && s.Count > 2)
			{
				// Only CONCAT_NULL_YIELDS_NULL and IDENTITY_INSERT have any effect; every other
				// option (NOCOUNT, ANSI_NULLS and so on) yields no statement at all, unlike SQL
				// Server, where for example SET NOCOUNT ON stops the row-count messages and
				// ANSI_NULLS OFF changes how "= NULL" compares.
				string option = s[1].Text.ToUpperInvariant();
				st.Hidden = true;
				if (option == "CONCAT_NULL_YIELDS_NULL") st.Sql = "SET tsql.concat_null_yields_null = " + (s[2].Is("OFF") ? "'off'" : "'on'");
				else if (option == "IDENTITY_INSERT") st.Sql = "SELECT tsql_identity_sync(" + Literal(Emit(s[2])) + ")";
				else return new List<Statement>(); // NOCOUNT, ANSI_NULLS …: nothing to do here
			}
			else if (first.Is("DECLARE"))
			{
				result.Clear();
				foreach (List<Token> d in SplitList(s, 1, s.Count))
				{
					int k = d.Count > 1 && d[1].Is("AS") ? 2 : 1, eq = d.FindIndex(x => x.IsOp("="));
					string type = MapType(d.GetRange(k, (eq < 0 ? d.Count : eq) - k), false);
					this.variableTypes[d[0].Text] = type;
					result.Add(new Statement { Source = st.Source, Variable = d[0].Text, Sql = "SELECT " + Cast(eq < 0 ? new List<Token> { Raw("NULL") } : Expr(Top(d.Skip(eq + 1).ToList())), type) });
				}
			}
			else if ((first.Is("EXEC") || first.Is("EXECUTE")) && s.Count > 2 && s[1].Is("sp_executesql"))
			{
				return this.ExecuteSql(s);
			}
			else if (first.Is("PRINT") || first.Is("USE"))
			{
				// PRINT sends no message and USE switches no database here, unlike SQL Server,
				// where PRINT returns its text to the client and USE changes the current database.
				return new List<Statement>();
			}
			else if (first.Is("CREATE") && s.Count > 3 && s[1].Is("TABLE"))
			{
				return this.CreateTable(s, st);
			}
			else if (first.Is("CREATE") && s.Take(4).Any(x => x.Is("INDEX")))
			{
				st.Sql = Render(CreateIndex(s));
				st.Ddl = true;
			}
			else if (first.Is("ALTER") && s.Count > 4 && s[1].Is("INDEX") && s[3].Is("ON") && (s[s.Count - 1].Is("REBUILD") || s[s.Count - 1].Is("REORGANIZE")))
			{
				// ALTER INDEX ALL ON t REBUILD: PostgreSQL's REINDEX rebuilds the table's indexes (or the one named)
				st.Sql = s[2].Is("ALL") ? "REINDEX TABLE " + Render(s.GetRange(4, s.Count - 5)) : "REINDEX INDEX " + Render(s.GetRange(2, 1));
			}
			else
			{
				s = this.Expr(Top(s));
				if (first.Is("INSERT")) s = this.Insert(s);
				else if (first.Is("UPDATE")) s = this.Update(s);
				else if (first.Is("DELETE")) s = this.Delete(s);
				else if (first.Is("SELECT")) s = SelectList(s, st);
				st.Ddl = first.Is("CREATE") || first.Is("ALTER") || first.Is("DROP");
				st.Sql = Render(s);
			}
			return result;
		}

		/// <summary>
		/// The T-SQL text of the statement, for messages.
		/// </summary>
		internal static string SourceOf(List<Token> s, string source)
		{
			List<Token> range = s.Where(x => x.Pos >= 0).ToList();
			return range.Count > 0 ? source.Substring(range[0].Pos, range[range.Count - 1].End - range[0].Pos) : "";
		}

		static string Cast(List<Token> value, string type)
		{
			return type == null ? Render(value) : "CAST((" + Render(value) + ") AS " + type + ")";
		}

		#region Expressions

		/// <summary>
		/// TOP n (or TOP (n)) of a SELECT becomes LIMIT n at the end of that SELECT.
		/// </summary>
		static List<Token> Top(List<Token> t)
		{
			t = new List<Token>(t);
			for (int i = 1; i + 1 < t.Count; i++)
			{
				if (!t[i].Is("TOP") || !(t[i - 1].Is("SELECT") || t[i - 1].Is("DISTINCT") || t[i - 1].Is("ALL"))) continue;
				int last = t[i + 1].IsOp("(") ? Close(t, i + 1) : i + 1;
				List<Token> count = t.GetRange(i + 1, last - i);
				t.RemoveRange(i, last - i + 1);
				int depth = 0, end = i;
				for (; end < t.Count; end++)
				{
					if (t[end].IsOp("(")) depth++;
					else if (t[end].IsOp(")") && depth-- == 0) break;
				}
				t.Insert(end, new Token(TokenKind.Word, "LIMIT"));
				t.InsertRange(end + 1, count);
			}
			return t;
		}

		/// <summary>
		/// The functions whose form differs: the date functions, CONVERT and CAST to SQL Server types,
		/// @@IDENTITY and INFORMATION_SCHEMA.COLUMNS. The others are installed by Setup.sql.
		/// </summary>
		List<Token> Expr(List<Token> t)
		{
			var o = new List<Token>();
			for (int i = 0; i < t.Count; i++)
			{
				Token k = t[i];
				if (k.Kind == TokenKind.Word && i + 1 < t.Count && t[i + 1].IsOp("("))
				{
					int close = Close(t, i + 1);
					List<Token> call = Function(k.Text.ToUpperInvariant(), () => SplitList(t, i + 2, close).Select(this.Expr).ToList());
					if (call != null)
					{
						o.AddRange(call);
						i = close;
						continue;
					}
				}
				if (k.Kind == TokenKind.Variable && k.Text.Equals("@@IDENTITY", StringComparison.OrdinalIgnoreCase))
				{
					o.AddRange(Call("scope_identity"));
				}
				else if (k.Is("INFORMATION_SCHEMA") && i + 2 < t.Count && t[i + 1].IsOp(".") && t[i + 2].Is("COLUMNS"))
				{
					o.Add(Raw("tsql_columns"));
					i += 2;
				}
				else
				{
					o.Add(k);
				}
			}
			return o;
		}

		static List<Token> Function(string name, Func<List<List<Token>>> arguments)
		{
			switch (name)
			{
				case "DATEADD":
				case "DATEDIFF":
				case "DATEPART":
				{
					List<List<Token>> a = arguments();
					var args = new List<List<Token>> { new List<Token> { new Token(TokenKind.String, a[0][0].Text) } };
					for (int k = 1; k < a.Count; k++) args.Add(name == "DATEADD" && k == 1 ? a[k] : Call("tsql_datetime", a[k]));
					return Call(name.ToLowerInvariant(), args.ToArray());
				}
				case "YEAR":
				case "MONTH":
				case "DAY":
					return Call(name.ToLowerInvariant(), Call("tsql_datetime", arguments()[0]));
				case "CAST":
				{
					List<Token> a = arguments()[0];
					int k = a.FindLastIndex(x => x.Is("AS"));
					return Call("CAST", a.Take(k + 1).Concat(new[] { Raw(MapType(a.Skip(k + 1).ToList(), true)) }).ToList());
				}
				case "CONVERT":
				{
					List<List<Token>> a = arguments();
					List<Token> value = a.Count > 2 && TextTypes.Contains(a[0][0].Text) ? Call("tsql_datestyle", Call("tsql_datetime", a[1]), a[2]) : a[1];
					return Call("CAST", value.Concat(new[] { Raw("AS"), Raw(MapType(a[0], true)) }).ToList());
				}
			}
			return null;
		}

		/// <summary>
		/// SQL Server's type as PostgreSQL's: strings are citext (case-insensitive as on SQL Server),
		/// bit is boolean; a CAST to a string of given length keeps varchar(n).
		/// </summary>
		static string MapType(List<Token> t, bool cast)
		{
			string name = t[0].Text.ToLowerInvariant();
			int open = t.FindIndex(x => x.IsOp("("));
			List<string> args = open < 0 ? new List<string>() : SplitList(t, open + 1, Close(t, open)).Select(p => string.Concat(p.Select(x => x.Text))).ToList();
			switch (name)
			{
				case "bit": return "boolean";
				// tinyint becomes smallint, which also takes negative numbers and values above
				// 255, where SQL Server's tinyint rejects anything outside 0 to 255.
				case "tinyint": case "smallint": return "smallint";
				case "int": case "integer": return "integer";
				case "bigint": return "bigint";
				case "decimal": case "numeric": return "numeric(" + (args.Count > 0 ? string.Join(",", args) : "18,0") + ")";
				case "money": return "numeric(19,4)";
				case "smallmoney": return "numeric(10,4)";
				// float(n) always becomes double precision, where SQL Server stores float(1) to
				// float(24) as the 4-byte real.
				case "float": case "double": return "double precision";
				case "real": return "real";
				// Every datetime kind maps to timestamp with microseconds, where SQL Server's
				// datetime rounds to steps of about 3 ms and smalldatetime to whole minutes, so
				// stored times can differ.
				case "datetime": case "datetime2": case "smalldatetime": return "timestamp";
				case "date": case "time": return name;
				case "datetimeoffset": return "timestamptz";
				// rowversion and timestamp become a plain bytea column that gets no value of its
				// own, where SQL Server fills such a column automatically on every insert and
				// update.
				case "binary": case "varbinary": case "image": case "rowversion": case "timestamp": return "bytea";
				case "uniqueidentifier": return "uuid";
			}
			if (TextTypes.Contains(name))
			{
				// A declared length is dropped for columns and variables: varchar(n) becomes
				// citext, so longer values are stored as they are, where SQL Server by default
				// rejects a value that does not fit the column.
				return cast && args.Count == 1 && !args[0].Equals("max", StringComparison.OrdinalIgnoreCase) ? "varchar(" + args[0] + ")" : "citext";
			}
			return Render(t);
		}

		/// <summary>
		/// A value for a bit (boolean) column.
		/// </summary>
		static List<Token> Bit(List<Token> v)
		{
			if (v.Count == 1 && v[0].Kind == TokenKind.Number && (v[0].Text == "0" || v[0].Text == "1")) return new List<Token> { Raw(v[0].Text == "1" ? "true" : "false") };
			if (v.Count == 1 && (v[0].Is("NULL") || v[0].Is("DEFAULT"))) return v;
			return Call("tsql_bit", v);
		}

		#endregion

		#region Statements

		/// <summary>
		/// Names each column of the outer select list as SQL Server would (alias or column as written,
		/// "" for an expression), and points ORDER BY at those names.
		/// </summary>
		static List<Token> SelectList(List<Token> s, Statement st)
		{
			int start = 1;
			while (start < s.Count && (s[start].Is("DISTINCT") || s[start].Is("ALL"))) start++;
			int end = Find(s, start, ClauseEnd);
			if (end < 0) end = s.Count;
			var o = s.Take(start).ToList();
			o.AddRange(Join(SplitList(s, start, end).Select(item => Alias(item, st))));
			int tail = o.Count;
			o.AddRange(s.Skip(end));
			int order = Find(o, tail, "ORDER");
			if (order >= 0 && order + 1 < o.Count && o[order + 1].Is("BY"))
			{
				int limit = Find(o, order, "LIMIT");
				foreach (List<Token> item in SplitList(o, order + 2, limit < 0 ? o.Count : limit))
				{
					string alias = item.Count > 0 && item[0].IsName && (item.Count == 1 || (item.Count == 2 && (item[1].Is("ASC") || item[1].Is("DESC"))))
						? st.Aliases.FirstOrDefault(a => a.Equals(item[0].Text, StringComparison.OrdinalIgnoreCase)) : null;
					if (alias != null) o[o.IndexOf(item[0])] = Raw(Quote(alias));
				}
			}
			return o;
		}

		static List<Token> Alias(List<Token> r, Statement st)
		{
			int n = r.Count;
			string alias;
			List<Token> expr = r;
			if (n == 0 || r[n - 1].IsOp("*") || r[0].Kind == TokenKind.Variable) return r;
			if (n >= 2 && r[n - 2].Is("AS") && (r[n - 1].IsName || r[n - 1].Kind == TokenKind.String))
			{
				alias = r[n - 1].Text;
				expr = r.Take(n - 2).ToList();
			}
			else if (n >= 3 && r[0].IsName && r[1].IsOp("="))
			{
				alias = r[0].Text;
				expr = r.Skip(2).ToList();
			}
			else if (n >= 2 && r[n - 1].IsName && (r[n - 1].Kind == TokenKind.Quoted || !NotAlias.Contains(r[n - 1].Text)) && (r[n - 2].Kind != TokenKind.Op || r[n - 2].IsOp(")")))
			{
				alias = r[n - 1].Text;
				expr = r.Take(n - 1).ToList();
			}
			else if (n % 2 == 1 && Enumerable.Range(0, n).All(i => i % 2 == 0 ? r[i].IsName : r[i].IsOp(".")))
			{
				alias = r[n - 1].Text;
			}
			else
			{
				// An expression without an alias gets the name "?column?", where SQL Server
				// returns such a column with no name.
				alias = "?column?";
			}
			st.Aliases.Add(alias);
			return expr.Concat(new[] { Raw("AS"), Raw(Quote(alias)) }).ToList();
		}

		/// <summary>
		/// The bit columns get booleans; without a column list, the columns are those of the table but
		/// its identity, as on SQL Server.
		/// </summary>
		List<Token> Insert(List<Token> s)
		{
			Catalog catalog = this.catalog();
			int i = s.Count > 1 && s[1].Is("INTO") ? 2 : 1;
			if (i >= s.Count || !s[i].IsName) return s;
			string table = s[i].Text.ToLowerInvariant();
			var o = s.Take(++i).ToList();
			List<string> columns;
			if (i < s.Count && s[i].IsOp("(") && !s[i + 1].Is("SELECT"))
			{
				int close = Close(s, i);
				columns = SplitList(s, i + 1, close).Select(p => p[p.Count - 1].Text.ToLowerInvariant()).ToList();
				o.AddRange(s.GetRange(i, close + 1 - i));
				i = close + 1;
			}
			else
			{
				if (!catalog.Columns.TryGetValue(table, out columns)) return s;
				if (i < s.Count && !s[i].Is("DEFAULT")) o.AddRange(new[] { Op("(") }.Concat(Join(columns.Select(c => new List<Token> { Name(c) }))).Concat(new[] { Op(")") }));
			}
			HashSet<string> bits;
			if (catalog.Booleans.TryGetValue(table, out bits) && i < s.Count)
			{
				Func<List<List<Token>>, List<Token>> convert = values => Join(values.Select((v, k) => k < columns.Count && bits.Contains(columns[k]) ? Bit(v) : v));
				if (s[i].Is("VALUES"))
				{
					o.Add(s[i++]);
					while (i < s.Count && s[i].IsOp("("))
					{
						int close = Close(s, i);
						o.Add(Op("("));
						o.AddRange(convert(SplitList(s, i + 1, close)));
						o.Add(Op(")"));
						i = close + 1;
						if (i < s.Count && s[i].IsOp(",")) o.Add(s[i++]);
					}
				}
				else if (s[i].Is("SELECT"))
				{
					int start = i + 1;
					while (s[start].Is("DISTINCT") || s[start].Is("ALL")) start++;
					int end = Find(s, start, ClauseEnd);
					if (end < 0) end = s.Count;
					o.AddRange(s.GetRange(i, start - i));
					o.AddRange(convert(SplitList(s, start, end)));
					i = end;
				}
			}
			o.AddRange(s.Skip(i));
			return o;
		}

		/// <summary>
		/// SET names lose their qualifier, bit columns get booleans; where the target is one of the
		/// tables of FROM … JOIN, the new values are worked out by a subquery of that join and matched
		/// to the target's rows by ctid.
		/// </summary>
		List<Token> Update(List<Token> s)
		{
			if (s.Count < 4 || !s[1].IsName || !s[2].Is("SET")) return s;
			string target = s[1].Text;
			int from = Find(s, 3, "FROM"), where = Find(s, 3, "WHERE");
			int setEnd = from >= 0 ? from : where >= 0 ? where : s.Count;
			string table = from < 0 ? null : TableOf(target, s, from, where >= 0 ? where : s.Count);
			HashSet<string> bits;
			this.catalog().Booleans.TryGetValue((table ?? target).ToLowerInvariant(), out bits);
			var sets = SplitList(s, 3, setEnd).Select(item =>
			{
				int eq = item.FindIndex(x => x.IsOp("="));
				List<Token> value = item.Skip(eq + 1).ToList();
				return new { Column = item[eq - 1], Value = bits != null && bits.Contains(item[eq - 1].Text.ToLowerInvariant()) ? Bit(value) : value };
			}).ToList();
			var o = new List<Token> { s[0] };
			if (table == null)
			{
				o.Add(s[1]);
				o.Add(s[2]);
				o.AddRange(Join(sets.Select(x => new[] { x.Column, Op("=") }.Concat(x.Value).ToList())));
				o.AddRange(s.Skip(setEnd));
				return o;
			}
			o.AddRange(new[] { Name(table), Raw("SET") });
			o.AddRange(Join(sets.Select((x, k) => new List<Token> { x.Column, Op("="), Raw("tsql_u.v" + k) })));
			o.AddRange(new[] { Raw("FROM"), Op("("), Raw("SELECT"), Name(target), Op("."), Raw("ctid AS tsql_ctid") });
			for (int k = 0; k < sets.Count; k++)
			{
				o.Add(Op(","));
				o.AddRange(sets[k].Value);
				o.Add(Raw("AS v" + k));
			}
			o.AddRange(s.Skip(from));
			o.AddRange(new[] { Op(")"), Raw("tsql_u WHERE"), Name(table), Op("."), Raw("ctid = tsql_u.tsql_ctid") });
			return o;
		}

		/// <summary>
		/// DELETE [FROM] x FROM … JOIN … WHERE … deletes the rows of x that the join finds.
		/// </summary>
		List<Token> Delete(List<Token> s)
		{
			int i = s.Count > 1 && s[1].Is("FROM") ? 2 : 1;
			if (i >= s.Count || !s[i].IsName) return s;
			if (i + 1 < s.Count && s[i + 1].Is("FROM"))
			{
				int where = Find(s, i + 2, "WHERE");
				string table = TableOf(s[i].Text, s, i + 1, where >= 0 ? where : s.Count) ?? s[i].Text;
				var o = new List<Token> { Raw("DELETE FROM"), Name(table), Raw("WHERE ctid IN"), Op("("), Raw("SELECT"), Name(s[i].Text), Op("."), Raw("ctid") };
				o.AddRange(s.Skip(i + 1));
				o.Add(Op(")"));
				return o;
			}
			return i == 1 ? new[] { s[0], Raw("FROM") }.Concat(s.Skip(1)).ToList() : s;
		}

		/// <summary>
		/// The table that name stands for in the FROM clause s[from..end) (as alias or as itself), or null.
		/// </summary>
		static string TableOf(string name, List<Token> s, int from, int end)
		{
			int depth = 0;
			for (int i = from; i + 1 < end; i++)
			{
				if (s[i].IsOp("(")) depth++;
				else if (s[i].IsOp(")")) depth--;
				if (depth != 0 || !(s[i].Is("FROM") || s[i].Is("JOIN") || s[i].IsOp(",")) || !s[i + 1].IsName) continue;
				int a = i + 2 < end && s[i + 2].Is("AS") ? i + 3 : i + 2;
				string alias = a < end && s[a].IsName && !(s[a].Kind == TokenKind.Word && JoinWords.Contains(s[a].Text)) ? s[a].Text : null;
				if (name.Equals(alias ?? s[i + 1].Text, StringComparison.OrdinalIgnoreCase)) return s[i + 1].Text;
			}
			return null;
		}

		/// <summary>
		/// EXEC sp_executesql N'sql', N'@p type, …', @p = value | value …: the values take the
		/// parameters' places in the SQL, which is then translated as any other batch.
		/// </summary>
		List<Statement> ExecuteSql(List<Token> s)
		{
			List<List<Token>> args = SplitList(s, 2, s.Count);
			string sql = args[0][0].Text;
			var types = new Dictionary<string, List<Token>>(StringComparer.OrdinalIgnoreCase);
			var order = new List<string>();
			if (args.Count > 1 && args[1].Count == 1 && args[1][0].Kind == TokenKind.String)
			{
				List<Token> declarations = Tokenize(args[1][0].Text);
				foreach (List<Token> d in SplitList(declarations, 0, declarations.Count).Where(d => d.Count > 1))
				{
					// OUTPUT parameters lose the word OUTPUT and are replaced by their values, so
					// no value ever comes back to the caller, unlike SQL Server's sp_executesql.
					types[d[0].Text] = d.Skip(1).Where(x => !x.Is("OUTPUT") && !x.Is("OUT")).ToList();
					order.Add(d[0].Text);
				}
			}
			var values = new Dictionary<string, List<Token>>(StringComparer.OrdinalIgnoreCase);
			for (int k = 2; k < args.Count; k++)
			{
				List<Token> a = args[k].Select(x => new Token(x.Kind, x.Text)).ToList();
				if (a.Count > 2 && a[0].Kind == TokenKind.Variable && a[1].IsOp("=")) values[a[0].Text] = a.Skip(2).ToList();
				else if (k - 2 < order.Count) values[order[k - 2]] = a;
			}
			var inner = new List<Token>();
			foreach (Token t in Tokenize(sql))
			{
				List<Token> value;
				if (t.Kind != TokenKind.Variable || !values.TryGetValue(t.Text, out value))
				{
					inner.Add(t);
				}
				else if (value.Count == 1 && value[0].Kind == TokenKind.String && types.ContainsKey(t.Text) && !TextTypes.Contains(types[t.Text][0].Text))
				{
					inner.AddRange(Call("CAST", new List<Token> { value[0], Raw("AS"), Raw(MapType(types[t.Text], true)) }));
				}
				else
				{
					inner.AddRange(value.Count == 1 ? value : new[] { Op("(") }.Concat(value).Concat(new[] { Op(")") }));
				}
			}
			return Split(Prepare(inner)).SelectMany(x => this.Translate(x, sql)).ToList();
		}

		List<Statement> CreateTable(List<Token> s, Statement st)
		{
			int close = Close(s, 3);
			var names = new List<string> { s[2].Text };
			var items = new List<List<Token>>();
			foreach (List<Token> item in SplitList(s, 4, close))
			{
				if (new[] { "CONSTRAINT", "PRIMARY", "UNIQUE", "FOREIGN", "CHECK", "INDEX" }.Any(item[0].Is))
				{
					items.Add(Constraint(item));
				}
				else
				{
					names.Add(item[0].Text);
					items.Add(this.Column(item));
				}
			}
			st.Sql = Render(new[] { Raw("CREATE TABLE"), s[2], Op("(") }.Concat(Join(items)).Concat(new[] { Op(")") }).ToList());
			st.Ddl = true;
			var result = new List<Statement> { st };
			if (this.catalog().HasNames)
			{
				string rows = string.Join(", ", names.Select(n => "(" + Literal(n.ToLowerInvariant()) + ", " + Literal(n) + ")"));
				result.Add(new Statement { Hidden = true, Source = st.Source, Sql = "INSERT INTO tsql_names (lname, name) VALUES " + rows + " ON CONFLICT (lname) DO NOTHING" });
			}
			return result;
		}

		List<Token> Column(List<Token> item)
		{
			int typeEnd = 2;
			if (typeEnd < item.Count && item[typeEnd].IsOp("(")) typeEnd = Close(item, typeEnd) + 1;
			else if (typeEnd < item.Count && item[typeEnd].Is("PRECISION")) typeEnd++;
			string type = MapType(item.GetRange(1, typeEnd - 1), false);
			var o = new List<Token> { item[0], Raw(type) };
			for (int i = typeEnd; i < item.Count; i++)
			{
				Token t = item[i];
				if (t.Is("IDENTITY"))
				{
					// The identity becomes GENERATED BY DEFAULT, which takes an explicit value in
					// an INSERT at any time, where SQL Server rejects one unless IDENTITY_INSERT
					// is ON for the table.
					o.Add(Raw("GENERATED BY DEFAULT AS IDENTITY"));
					if (i + 1 < item.Count && item[i + 1].IsOp("("))
					{
						int close = Close(item, i + 1);
						List<List<Token>> a = SplitList(item, i + 2, close);
						if (a.Count == 2) o.Add(Raw("(START WITH " + Render(a[0]) + " INCREMENT BY " + Render(a[1]) + ")"));
						i = close;
					}
				}
				else if (t.Is("DEFAULT"))
				{
					int end = i + 2;
					while (end < item.Count && !(item[end].Kind == TokenKind.Word && ColumnWords.Contains(item[end].Text))) end++;
					List<Token> value = item.GetRange(i + 1, end - i - 1);
					List<Token> bare = value.Where(x => !x.IsOp("(") && !x.IsOp(")")).ToList();
					o.Add(t);
					o.AddRange(type == "boolean" && bare.Count == 1 ? Bit(bare) : this.Expr(value));
					i = end - 1;
				}
				else if (t.Is("COLLATE"))
				{
					// A column's COLLATE clause and its collation name are dropped, so that column
					// compares as every other citext column, where SQL Server applies the named
					// collation.
					i++;
				}
				else if (!t.Is("CLUSTERED") && !t.Is("NONCLUSTERED") && !t.Is("ROWGUIDCOL"))
				{
					o.Add(t);
				}
			}
			return o;
		}

		/// <summary>
		/// A table constraint without SQL Server's storage options (CLUSTERED, ASC, WITH (…), ON [PRIMARY]).
		/// </summary>
		static List<Token> Constraint(List<Token> item)
		{
			var o = new List<Token>();
			for (int i = 0; i < item.Count; i++)
			{
				Token t = item[i];
				if (t.Is("CLUSTERED") || t.Is("NONCLUSTERED") || t.Is("ASC") || t.Is("DESC")) continue;
				if (t.Is("WITH") && i + 1 < item.Count && item[i + 1].IsOp("(")) i = Close(item, i + 1);
				else if (t.Is("ON") && i + 1 < item.Count && item[i + 1].IsName && !item[i + 1].Is("DELETE") && !item[i + 1].Is("UPDATE")) i++;
				else o.Add(t);
			}
			return o;
		}

		/// <summary>
		/// CREATE [UNIQUE] [NON]CLUSTERED INDEX name ON table (…): PostgreSQL's index names are per
		/// schema, so the table's name goes in front.
		/// </summary>
		static List<Token> CreateIndex(List<Token> s)
		{
			int on = s.FindIndex(x => x.Is("ON")), close = Close(s, on + 2);
			// CLUSTERED is dropped and an ordinary index is made, so the table's rows are not kept
			// in the index's order as with SQL Server's clustered index.
			var o = new List<Token> { Raw(s[1].Is("UNIQUE") ? "CREATE UNIQUE INDEX" : "CREATE INDEX"), Name(s[on + 1].Text + "_" + s[on - 1].Text), Raw("ON"), s[on + 1] };
			o.AddRange(s.GetRange(on + 2, close - on - 1));
			for (int i = close + 1; i < s.Count && !s[i].Is("ON"); i++)
			{
				if (s[i].Is("WITH") && i + 1 < s.Count && s[i + 1].IsOp("(")) i = Close(s, i + 1);
				else o.Add(s[i]);
			}
			return o;
		}

		#endregion
	}
}
