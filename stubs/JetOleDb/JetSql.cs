// Stand-in for the Jet OLE DB provider over SQLite: translates the Access SQL the program uses into
// SQLite SQL. Parameters (? and @Name) become @p1, @p2 ... in binding order; #date# literals, TOP n,
// &, IIf, IsNull, [select ...]. derived tables and the Jet functions (as jet('name', ...), see
// JetFunction) are rewritten. Dates are text 'yyyy-MM-dd HH:mm:ss'.
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
    internal sealed class JetSql
    {
        struct Tok { public char K; public string S; }  // K: ' ' space, s string, d #date#, b [name], w word, n number, p parameter, o operator

        /// <summary>
        /// Names rewritten as jet('name', ...) calls; a name is only taken as a call when a matched
        /// "(" follows it and no "." comes before it.
        /// </summary>
        static readonly string[] functions = { "now", "cdate", "left", "right", "year", "month", "day", "datediff" };
        /// <summary>
        /// All general ('G') patterns of the current culture, then of the invariant one, built once
        /// when the type is first used, so a later change of CurrentCulture is not seen here.
        /// </summary>
        static readonly string[] generalPatterns = Patterns(CultureInfo.CurrentCulture, CultureInfo.InvariantCulture);
        /// <summary>
        /// Tokens of the whole statement; a [select ...]. derived table is lexed inline between
        /// added "(" and ")" tokens.
        /// </summary>
        readonly List<Tok> t = new List<Tok>();
        readonly Dictionary<string, int> names = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// match[k] is the index of the ")" closing a "(" at k, or -1 for any other token and for a
        /// "(" left open.
        /// </summary>
        readonly int[] match;
        public readonly string Sql;
        public int Count;

        public JetSql(string jet)
        {
            try
            {
                Lex(jet);
                match = new int[t.Count];
                var open = new Stack<int>();
                // A ")" with nothing open is skipped and stays -1; Level then copies it as a plain
                // operator.
                for (int k = 0; k < t.Count; k++)
                {
                    match[k] = -1;
                    if (t[k].S == "(") open.Push(k);
                    else if (t[k].S == ")" && open.Count > 0) match[open.Pop()] = k;
                }
                Sql = Level(0, t.Count, false).Trim();
            }
            catch (Exception e) when (!(e is OleDbException))
            {
                // A bad #date#, too few IIf arguments or any other exception from the passes
                // surfaces as an OleDbException that names the input SQL.
                throw new OleDbException("Syntax error in query expression: " + e.Message + " (SQL: " + jet + ")", e);
            }
        }

        /// <summary>
        /// The invariant culture keeps digits and separators fixed, and as yyyy always has four
        /// digits these strings sort as text in date order.
        /// </summary>
        public static string Iso(DateTime d) => d.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);

        /// <summary>
        /// The current culture is tried before the invariant one, so an ambiguous text such as
        /// 03/04/2020 takes the current culture's reading.
        /// </summary>
        public static bool TryDate(string s, out DateTime d) =>
            DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out d)
            || DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out d);

        // Statements of a .sql script: '--' comments dropped, split at ';' that ends a line.
        public static List<string> Script(string text)
        {
            var list = new List<string>();
            var sb = new StringBuilder();
            // Flips on every quote, so a doubled '' inside a string flips twice and the string
            // stays open.
            bool quoted = false;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '\'') quoted = !quoted;
                if (!quoted && c == '-' && i + 1 < text.Length && text[i + 1] == '-')
                {
                    while (i < text.Length && text[i] != '\n') i++;
                    // The comment is skipped up to the newline, and a newline is appended in its
                    // place so text on either side stays apart.
                    c = '\n';
                }
                // A ';' ends a statement only when followed, within the next 200 characters, by
                // spaces or tabs and then a line break, the end of text or a '--' comment; 'a; b'
                // on one line stays one statement, and the ending ';' itself is dropped.
                if (!quoted && c == ';' && Regex.IsMatch(text.Substring(i + 1, Math.Min(text.Length - i - 1, 200)), @"^[ \t]*(\r?\n|$|--)"))
                {
                    // Blank pieces, such as those between two ending semicolons, are not added.
                    if (sb.ToString().Trim().Length > 0) list.Add(sb.ToString());
                    sb.Clear();
                    continue;
                }
                sb.Append(c);
            }
            if (sb.ToString().Trim().Length > 0) list.Add(sb.ToString());
            return list;
        }

        // Text in the general date format (DateTime.ToString() of the current or invariant culture) is a date for Jet.
        public static bool IsGeneralDate(string s, out DateTime d)
        {
            d = default(DateTime);
            // Requires a ':' so a date with no time part, e.g. '2020-01-02', stays plain text.
            return s.Contains(":") && (DateTime.TryParseExact(s.Trim(), generalPatterns, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)
                || DateTime.TryParseExact(s.Trim(), generalPatterns, CultureInfo.InvariantCulture, DateTimeStyles.None, out d));
        }

        static string[] Patterns(params CultureInfo[] cultures)
        {
            var list = new List<string>();
            foreach (CultureInfo c in cultures) list.AddRange(c.DateTimeFormat.GetAllDateTimePatterns('G'));
            return list.ToArray();
        }

        static bool IsWord(char c) => char.IsLetterOrDigit(c) || c == '_' || c == '$';

        void Add(char kind, string text) => t.Add(new Tok { K = kind, S = text });

        void Lex(string s)
        {
            for (int i = 0; i < s.Length;)
            {
                char c = s[i];
                int j = i + 1;
                char kind = 'o';
                // A '#' with no later '#' falls through to the one-character operator case below.
                if (char.IsWhiteSpace(c)) { while (j < s.Length && char.IsWhiteSpace(s[j])) j++; kind = ' '; }
                else if (c == '\'')
                {
                    for (; j < s.Length; j++)
                        if (s[j] == '\'') { if (j + 1 < s.Length && s[j + 1] == '\'') j++; else { j++; break; } }
                    kind = 's';
                }
                else if (c == '#' && s.IndexOf('#', j) > 0) { j = s.IndexOf('#', j) + 1; kind = 'd'; }
                else if (c == '[' && s.IndexOf(']', j) > 0)
                {
                    // A bracket whose text begins with select and that is followed, after any
                    // whitespace, by '.' is a derived table: its text is lexed between "(" and ")"
                    // and the '.' is dropped; any other [name] is kept as one token.
                    j = s.IndexOf(']', j) + 1;
                    string inner = s.Substring(i + 1, j - i - 2);
                    int dot = j;
                    while (dot < s.Length && char.IsWhiteSpace(s[dot])) dot++;
                    if (dot < s.Length && s[dot] == '.' && Regex.IsMatch(inner, @"^\s*select\b", RegexOptions.IgnoreCase))
                    {
                        // Access derived table [select ...]. AS x -> (select ...) AS x
                        Add('o', "(");
                        Lex(inner);
                        Add('o', ")");
                        i = dot + 1;
                        continue;
                    }
                    kind = 'b';
                }
                else if (char.IsDigit(c)) { while (j < s.Length && (char.IsDigit(s[j]) || s[j] == '.')) j++; kind = 'n'; }
                else if (IsWord(c)) { while (j < s.Length && IsWord(s[j])) j++; kind = 'w'; }
                else if (c == '@' && j < s.Length && IsWord(s[j])) { while (j < s.Length && IsWord(s[j])) j++; kind = 'p'; }
                else if (c == '?') kind = 'p';
                else if ((c == '<' || c == '>' || c == '!') && j < s.Length && (s[j] == '=' || c == '<' && s[j] == '>')) j++;
                // Anything left is a one-character operator, apart from <=, >=, <> and !=; a lone
                // '@' or an unclosed '[' also land here, and '--' becomes two '-' tokens.
                Add(kind, s.Substring(i, j - i));
                i = j;
            }
        }

        int Next(int k, int end)
        {
            // Index of the first non-space token after k, or end when there is none.
            for (k++; k < end && t[k].K == ' '; k++) { }
            return k;
        }

        string Lower(int k, int end) => k < end ? t[k].S.ToLowerInvariant() : "";

        string PreviousText(int k)
        {
            // Not bounded by the current level, so it can see the token before the level's own
            // "(".
            for (k--; k >= 0 && t[k].K == ' '; k--) { }
            return k >= 0 ? t[k].S.ToLowerInvariant() : "";
        }

        int Parameter(string name)
        {
            // ?, @a, ?, @A gives @p1, @p2, @p3, @p2 and leaves Count at 3.
            if (name == "?") return ++Count;
            if (!names.TryGetValue(name, out int n)) names[name] = n = ++Count;
            return n;
        }

        // Translates tokens [a, b) as one parenthesis level; a TOP n of its SELECT becomes LIMIT n at its end.
        // Inside VALUES (...) a bare name is a parameter, as Jet takes an unknown name there. UPDATE t SET
        // t.col = ... loses the qualifier SQLite does not accept.
        string Level(int a, int b, bool values)
        {
            var sb = new StringBuilder();
            string top = null;
            // update is set when the level's first non-space token is UPDATE; inSet runs from SET
            // to WHERE, and target marks that the next non-space token starts a SET assignment.
            bool dateNext = false, update = Lower(Next(a - 1, b), b) == "update", inSet = false, target = false;
            for (int k = a; k < b; k++)
            {
                Tok x = t[k];
                string lw = x.S.ToLowerInvariant();
                bool keepDate = x.K == ' ';
                int n = Next(k, b);
                DateTime d = default(DateTime);
                if (update && x.K == 'w' && (lw == "set" || lw == "where")) inSet = target = lw == "set";
                else if (target && x.K != ' ')
                {
                    target = false;
                    // For a target written t.col the table word is skipped and k moves to the '.',
                    // which the loop then passes, so SET t.a = 1, t.b = ? becomes SET a = 1, b =
                    // @p1.
                    if (x.K == 'w' && Lower(n, b) == ".") { k = n; continue; }
                }
                if (x.K == 'w' && lw == "select")
                {
                    sb.Append(x.S);
                    if (Lower(n, b) == "distinct") { sb.Append(' ').Append(t[n].S); k = n; n = Next(k, b); }
                    int m = Next(n, b);
                    // SELECT TOP 5 * FROM x ORDER BY y becomes SELECT * FROM x ORDER BY y LIMIT 5;
                    // TOP needs a number token right after it, otherwise it is copied as a word.
                    if (Lower(n, b) == "top" && m < b && t[m].K == 'n') { top = t[m].S; k = m; }
                    continue;
                }
                if (x.K == 'w' && Lower(n, b) == "(" && match[n] > n && PreviousText(k) != "."
                    && (lw == "iif" || lw == "isnull" || Array.IndexOf(functions, lw) >= 0))
                {
                    sb.Append(Call(lw, n + 1, match[n]));
                    k = match[n];
                    // After CDate(...), dateNext survives spaces and a comparison operator, so in
                    // CDate(x) >= '2020-01-02' the literal is read with the looser TryDate and
                    // becomes '2020-01-02 00:00:00'; any other token clears it.
                    dateNext = lw == "cdate";
                    continue;
                }
                // VALUES (Name, 1) gives VALUES (@p1, 1); a word followed by "(" is left alone.
                if (x.K == 'w' && values && Lower(n, b) != "(" && lw != "null" && lw != "true" && lw != "false" && !lw.StartsWith("current_"))
                    x = new Tok { K = 'p', S = x.S };
                switch (x.K)
                {
                    case 's':
                        // Only a closed literal is unquoted for the date check; e.g. '01/02/2020
                        // 13:45:00' read with the invariant pattern MM/dd/yyyy HH:mm:ss is written
                        // as '2020-01-02 13:45:00'.
                        string text = x.S.Length > 1 && x.S.EndsWith("'") ? x.S.Substring(1, x.S.Length - 2).Replace("''", "'") : null;
                        bool date = text != null && (dateNext ? TryDate(text, out d) : IsGeneralDate(text, out d));
                        sb.Append(date ? "'" + Iso(d) + "'" : x.S);
                        break;
                    case 'd':
                        if (!TryDate(x.S.Trim('#'), out d)) throw new FormatException("bad date " + x.S);
                        sb.Append('\'').Append(Iso(d)).Append('\'');
                        break;
                    case 'p':
                        sb.Append("@p").Append(Parameter(x.S));
                        break;
                    case 'o':
                        if (x.S == "(" && match[k] > k)
                        {
                            // Each matched group is translated as its own level, so a TOP inside a
                            // subquery becomes that subquery's LIMIT; the group is a VALUES list
                            // when the token before it is values.
                            sb.Append('(').Append(Level(k + 1, match[k], PreviousText(k) == "values")).Append(')');
                            k = match[k];
                        }
                        else if (x.S == "&") sb.Append("||");
                        else if (x.S != ";")
                        {
                            // For example 5--3 is written 5- -3.
                            if (x.S == "-" && sb.Length > 0 && sb[sb.Length - 1] == '-') sb.Append(' ');  // Jet has no -- comments
                            sb.Append(x.S);
                            keepDate = "<>=!".IndexOf(x.S[0]) >= 0;
                        }
                        break;
                    default:
                        sb.Append(x.S);
                        break;
                }
                if (!keepDate) dateNext = false;
                // Commas inside parentheses or function arguments are seen by nested Level calls,
                // so only commas of this level start a new SET target.
                if (inSet && x.S == ",") target = true;
            }
            if (top != null) sb.Append(" LIMIT ").Append(top);
            return sb.ToString();
        }

        // A Jet function call: the arguments are the tokens (a, b) split at commas of this level.
        string Call(string name, int a, int b)
        {
            var args = new List<string>();
            int start = a;
            // Nested groups are jumped over whole, so only commas of this level split; k reaching
            // b closes the last argument.
            for (int k = a; k <= b; k++)
            {
                if (k < b && t[k].S == "(" && match[k] > k) k = match[k];
                else if (k == b || t[k].S == ",")
                {
                    string arg = Level(start, k, false).Trim();
                    // An empty argument is dropped only when it is the sole one, so Now() gives
                    // jet('now') while Left(s,) keeps an empty last argument.
                    if (arg.Length > 0 || k < b || args.Count > 0) args.Add(arg);
                    start = k + 1;
                }
            }
            // IIf(x>0,'y','n') gives (CASE WHEN x>0 THEN 'y' ELSE 'n' END); with fewer than three
            // arguments args[2] throws, and the constructor reports an OleDbException.
            if (name == "iif") return "(CASE WHEN " + args[0] + " THEN " + args[1] + " ELSE " + args[2] + " END)";
            if (name == "isnull") return "((" + args[0] + ") IS NULL)";
            var sb = new StringBuilder("jet('").Append(name).Append('\'');
            foreach (string arg in args) sb.Append(',').Append(arg);
            sb.Append(')');
            // DateDiff('d', a, ?) gives CAST(jet('datediff','d',a,@p1) AS INTEGER); the other
            // listed functions come out bare, e.g. Now() as jet('now').
            return name == "year" || name == "month" || name == "day" || name == "datediff" ? "CAST(" + sb + " AS INTEGER)" : sb.ToString();
        }
    }
}
