// Stand-in for SQL Server, used only for this project's tests and runs.
// The T-SQL subset the project uses: split a batch into statements (IF/ELSE, BEGIN/END) and rewrite
// each statement as SQLite SQL. Nothing here recognises particular queries; SQLite computes every answer.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SqlServerStandIn
{
    enum K { Word, Quoted, Str, Num, Param, Op }

    class Tok
    {
        public K K;
        public string S;
        public string U { get { return K == K.Word ? S.ToUpperInvariant() : S; } }
        public Tok(K k, string s) { K = k; S = s; }
        public bool Is(string word) { return (K == K.Word || K == K.Op) && string.Equals(S, word, StringComparison.OrdinalIgnoreCase); }
        public bool IsName { get { return K == K.Word || K == K.Quoted; } }
        public bool IsOp(string op) { return K == K.Op && S == op; }
    }

    abstract class Stmt { }
    class SimpleStmt : Stmt { public List<Tok> T; }
    class IfStmt : Stmt { public List<Tok> Cond; public Stmt Then, Else; }
    class BlockStmt : Stmt { public List<Stmt> Body = new List<Stmt>(); }

    /// <summary>One select-list item of a top-level SELECT: whether SQL Server would name it, and its aggregate.</summary>
    class SelectItem { public bool Named; public string Agg, AggColumn, Param, CastType; }

    /// <summary>A statement rewritten for SQLite.</summary>
    class Translated
    {
        public string Kind;                      // first keyword of the T-SQL statement
        public List<string> Sql = new List<string>();
        public List<string> Params = new List<string>();
        public List<SelectItem> Items;           // null when the select list has a * or this is no SELECT
        public List<string> Tables = new List<string>();
    }

    static class Lexer
    {
        public static List<Tok> Lex(string sql)
        {
            var toks = new List<Tok>();
            int i = 0, n = sql.Length;
            while (i < n)
            {
                char c = sql[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && i + 1 < n && sql[i + 1] == '-') { while (i < n && sql[i] != '\n') i++; continue; }
                if (c == '/' && i + 1 < n && sql[i + 1] == '*') { int e = sql.IndexOf("*/", i + 2); i = e < 0 ? n : e + 2; continue; }
                // N'...' lexes as a plain string here, so the Unicode prefix changes nothing; SQL
                // Server types N'...' as nvarchar and a bare '...' as varchar.
                if ((c == 'N' || c == 'n') && i + 1 < n && sql[i + 1] == '\'') { i++; c = '\''; }
                if (c == '\'' || c == '[' || c == '"')
                {
                    char close = c == '[' ? ']' : c;
                    var sb = new StringBuilder();
                    i++;
                    while (true)
                    {
                        if (i >= n) throw new SqlFault(105, "Unclosed quotation mark after the character string '" + sb + "'.", true);
                        if (sql[i] == close) { if (i + 1 < n && sql[i + 1] == close) { sb.Append(close); i += 2; continue; } i++; break; }
                        sb.Append(sql[i++]);
                    }
                    toks.Add(new Tok(c == '\'' ? K.Str : K.Quoted, sb.ToString()));
                    continue;
                }
                int start = i;
                Func<Func<char, bool>, string> take = ok => { i++; while (i < n && ok(sql[i])) i++; return sql.Substring(start, i - start); };
                Func<char, bool> wordChar = x => char.IsLetterOrDigit(x) || x == '_' || x == '#' || x == '$' || x == '@';
                if (c == '@') toks.Add(new Tok(K.Param, take(wordChar)));
                else if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(sql[i + 1])))   // also 1e-5 and 0x1F
                    toks.Add(new Tok(K.Num, take(x => char.IsLetterOrDigit(x) || x == '.' || ((x == '+' || x == '-') && "eE".IndexOf(sql[i - 1]) >= 0 && !sql.Substring(start).StartsWith("0x")))));
                else if (char.IsLetter(c) || c == '_' || c == '#') toks.Add(new Tok(K.Word, take(wordChar)));
                else
                {
                    string two = i + 1 < n ? sql.Substring(i, 2) : "";
                    bool pair = two == "<=" || two == ">=" || two == "<>" || two == "!=" || two == "!<" || two == "!>" || two == "||";
                    toks.Add(new Tok(K.Op, pair ? two : c.ToString()));
                    i += pair ? 2 : 1;
                }
            }
            return toks;
        }

        public static string Emit(IList<Tok> toks)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < toks.Count; i++)
            {
                Tok t = toks[i];
                if (i > 0 && !t.IsOp(".") && !toks[i - 1].IsOp(".")) sb.Append(' ');
                switch (t.K)
                {
                    case K.Quoted: sb.Append('"').Append(t.S.Replace("\"", "\"\"")).Append('"'); break;
                    case K.Str: sb.Append('\'').Append(t.S.Replace("'", "''")).Append('\''); break;
                    case K.Param: sb.Append(t.S.ToLowerInvariant()); break;
                    default: sb.Append(t.S); break;
                }
            }
            return sb.ToString();
        }
    }

    /// <summary>Splits a batch into statements. Statements need no semicolons: a statement keyword at
    /// parenthesis depth 0 starts the next one, as in T-SQL.</summary>
    class Parser
    {
        static readonly HashSet<string> Starts = new HashSet<string> {
            "SELECT", "INSERT", "UPDATE", "DELETE", "CREATE", "DROP", "ALTER", "IF", "ELSE", "BEGIN", "END", "COMMIT",
            "ROLLBACK", "USE", "SET", "DECLARE", "PRINT", "EXEC", "EXECUTE", "RETURN", "TRUNCATE", "WHILE", "GO", "SAVE" };
        List<Tok> t;
        int p;

        public static List<Stmt> Parse(string sql)
        {
            var ps = new Parser { t = Lexer.Lex(sql) };
            var list = new List<Stmt>();
            for (Stmt s; (s = ps.Statement()) != null; ) list.Add(s);
            return list;
        }

        string Peek(int k = 0) { return p + k < t.Count ? t[p + k].U : ""; }

        string SkipSemicolons() { while (p < t.Count && t[p].IsOp(";")) p++; return Peek(); }

        Stmt Statement()
        {
            string k = SkipSemicolons();
            if (p >= t.Count) return null;
            if (k == "IF")
            {
                p++;
                var s = new IfStmt { Cond = Scan(true) };
                if (s.Cond.Count == 0 || (s.Then = Statement()) == null) throw Syntax();
                if (SkipSemicolons() == "ELSE")
                {
                    p++;
                    if ((s.Else = Statement()) == null) throw Syntax();
                }
                return s;
            }
            if (k == "BEGIN" && Peek(1) != "TRAN" && Peek(1) != "TRANSACTION")
            {
                var block = new BlockStmt();
                for (p++; SkipSemicolons() != "END"; ) block.Body.Add(Statement() ?? throw Syntax());
                p++;
                return block;
            }
            if (k == "ELSE" || k == "END") throw Syntax();
            return new SimpleStmt { T = Scan(false) };
        }

        SqlFault Syntax()
        {
            string near = p < t.Count ? t[p].S : (t.Count > 0 ? t[t.Count - 1].S : "");
            return new SqlFault(102, "Incorrect syntax near '" + near + "'.", true);
        }

        /// <summary>Collects tokens up to the end of a statement (or of an IF condition).</summary>
        List<Tok> Scan(bool condition)
        {
            var res = new List<Tok>();
            string first = condition ? "" : Peek();
            bool createView = first == "CREATE" && (Peek(1) == "VIEW" || (Peek(1) == "OR" && Peek(3) == "VIEW"));
            int depth = 0, cases = 0;
            bool sawSet = false, sawValuesOrSelect = false;
            while (p < t.Count)
            {
                Tok tok = t[p];
                string u = tok.U;
                if (tok.IsOp("(")) depth++;
                else if (tok.IsOp(")")) { if (--depth < 0) throw Syntax(); }
                else if (depth == 0 && tok.IsOp(";")) { if (!condition) p++; break; }
                else if (depth == 0 && tok.K == K.Word)
                {
                    if (u == "GO" && res.Count > 0) break;
                    if (u == "CASE") cases++;
                    else if (u == "END" && cases > 0) cases--;
                    else if (Starts.Contains(u) && cases == 0 && res.Count > 0 && !createView)
                    {
                        string prev = res[res.Count - 1].U;
                        bool cont =
                            (u == "SELECT" && (prev == "UNION" || prev == "ALL" || prev == "EXCEPT" || prev == "INTERSECT" ||
                                               (first == "INSERT" && !sawValuesOrSelect))) ||
                            (u == "SET" && first == "UPDATE" && !sawSet) ||
                            ((u == "DELETE" || u == "UPDATE") && prev == "ON") ||
                            (u == "IF" && (prev == "TABLE" || prev == "VIEW"));
                        if (!cont) break;
                        if (u == "SET") sawSet = true;
                        if (u == "SELECT") sawValuesOrSelect = true;
                    }
                    else if (u == "VALUES") sawValuesOrSelect = true;
                }
                res.Add(tok);
                p++;
            }
            if (depth != 0) throw Syntax();
            return res;
        }
    }

    /// <summary>Rewrites one T-SQL statement as SQLite SQL.</summary>
    class Translator
    {
        static readonly HashSet<string> Hints = new HashSet<string> { "NOLOCK", "SERIALIZABLE", "UPDLOCK", "ROWLOCK", "HOLDLOCK",
            "READPAST", "TABLOCK", "TABLOCKX", "XLOCK", "PAGLOCK", "READCOMMITTED", "READUNCOMMITTED", "REPEATABLEREAD", "NOWAIT", "," };
        static readonly HashSet<string> Aggregates = new HashSet<string> { "COUNT", "COUNT_BIG", "MAX", "MIN", "SUM", "AVG", "IFNULL", "COALESCE" };
        const string Now = "CAST(strftime('%Y-%m-%d %H:%M:%f','now','localtime') AS DATETEXT)";

        readonly ISet<string> stringParams;
        readonly Func<string, List<string>, string> columnDecl;   // (column, preferred tables) -> declared type
        Translated result;

        public Translator(ISet<string> stringParams, Func<string, List<string>, string> columnDecl) { this.stringParams = stringParams; this.columnDecl = columnDecl; }

        public Translated Translate(List<Tok> input)
        {
            result = new Translated { Kind = input.Count > 0 ? input[0].U : "" };
            List<Tok> t = Rewrite(input);
            for (int i = 0; i + 1 < t.Count; i++)
                if ((t[i].Is("FROM") || t[i].Is("JOIN") || t[i].Is("UPDATE") || t[i].Is("INTO")) && t[i + 1].IsName) result.Tables.Add(t[i + 1].S);
            foreach (Tok tok in t)
                if (tok.K == K.Param && !tok.S.StartsWith("@@") && !result.Params.Contains(tok.S.ToLowerInvariant())) result.Params.Add(tok.S.ToLowerInvariant());
            Top(t);
            for (int i = 0; i < t.Count; i++)
                if (t[i].IsOp("+") && (Stringy(t, i - 1, -1) || Stringy(t, i + 1, 1))) t[i] = new Tok(K.Op, "||");

            string k0 = result.Kind, k1 = t.Count > 1 ? t[1].U : "";
            if (k0 == "DELETE" && k1 != "FROM") t.Insert(1, new Tok(K.Word, "FROM"));
            if (k0 == "INSERT" && k1 != "INTO") t.Insert(1, new Tok(K.Word, "INTO"));
            if (k0 == "TRUNCATE") { t[0] = new Tok(K.Word, "DELETE"); t[1] = new Tok(K.Word, "FROM"); }
            if (k0 == "CREATE" && k1 == "TABLE") result.Sql.Add(CreateTable(t));
            else if (k0 == "ALTER" && k1 == "TABLE") AlterTable(t);
            else result.Sql.Add(Lexer.Emit(t));
            if (k0 == "SELECT") result.Items = SelectItems(t);
            return result;
        }

        /// <summary>Token-level rewrites: hints, dbo., functions, CAST/CONVERT, storage clauses.</summary>
        List<Tok> Rewrite(List<Tok> t)
        {
            var o = new List<Tok>();
            for (int i = 0; i < t.Count; i++)
            {
                Tok tok = t[i];
                string u = tok.U;
                Tok next = i + 1 < t.Count ? t[i + 1] : null;
                if (tok.IsName && tok.S.Equals("dbo", StringComparison.OrdinalIgnoreCase) && next != null && next.IsOp(".")) { i++; continue; }
                if (tok.K == K.Word && u == "WITH" && next != null && next.IsOp("(")) { i = Close(t, i + 1); continue; }
                // Table hints such as NOLOCK or UPDLOCK are removed here, so none of the locking
                // SQL Server would apply for them takes place.
                if (tok.IsOp("(") && o.Count > 0 && o[o.Count - 1].IsName && i + 1 < t.Count && t[i + 1].K == K.Word && Hints.Contains(t[i + 1].U))
                {
                    int c = Close(t, i);
                    if (t.Skip(i + 1).Take(c - i - 1).All(x => Hints.Contains(x.U))) { i = c; continue; }
                }
                if (tok.K == K.Word && (u == "CLUSTERED" || u == "NONCLUSTERED" || u == "ROWGUIDCOL")) continue;
                if (tok.K == K.Word && u == "TEXTIMAGE_ON" && next != null) { i++; continue; }
                if (tok.K == K.Word && u == "ON" && next != null && next.IsName && next.S.Equals("PRIMARY", StringComparison.OrdinalIgnoreCase)) { i++; continue; }
                // @@IDENTITY and SCOPE_IDENTITY() both become last_insert_rowid(), which gives the
                // connection's last inserted rowid for any table and 0 before any insert; SQL
                // Server gives NULL when no identity value was generated, and SCOPE_IDENTITY()
                // keeps to the current scope.
                if (tok.K == K.Param && (u.Equals("@@IDENTITY", StringComparison.OrdinalIgnoreCase))) { o.Add(new Tok(K.Op, "last_insert_rowid()")); continue; }
                bool call = tok.K == K.Word && next != null && next.IsOp("(");
                if (call && (u == "GETDATE" || u == "SYSDATETIME") && i + 2 < t.Count && t[i + 2].IsOp(")")) { o.AddRange(Lexer.Lex(Now)); i += 2; continue; }
                if (call && u == "SCOPE_IDENTITY" && i + 2 < t.Count && t[i + 2].IsOp(")")) { o.Add(new Tok(K.Op, "last_insert_rowid()")); i += 2; continue; }
                if (tok.K == K.Word && u == "CURRENT_TIMESTAMP") { o.AddRange(Lexer.Lex(Now)); continue; }
                // LEN becomes SQLite length, which counts trailing blanks, whereas SQL Server LEN
                // leaves them out: for 'ab  ' this gives 4 where SQL Server gives 2.
                if (call && (u == "ISNULL" || u == "LEN" || u == "SUBSTRING")) { o.Add(new Tok(K.Word, u == "ISNULL" ? "ifnull" : u == "LEN" ? "length" : "substr")); continue; }
                if (call && (u == "CAST" || u == "CONVERT"))
                {
                    int c = Close(t, i + 1);
                    List<List<Tok>> args = SplitTop(t.GetRange(i + 2, c - i - 2), u == "CAST" ? "AS" : ",");
                    if (args.Count >= 2)
                    {
                        List<Tok> expr = u == "CAST" ? args[0] : args[1], type = u == "CAST" ? args[1] : args[0];
                        o.AddRange(Lexer.Lex("CAST("));
                        o.AddRange(Rewrite(expr));
                        o.AddRange(Lexer.Lex("AS " + CastType(type) + ")"));
                        i = c;
                        continue;
                    }
                }
                o.Add(tok);
            }
            return o;
        }

        /// <summary>SQLite CAST type keeping the SQL Server type name (SQLite derives the right affinity from it);
        /// date/time types become DATETEXT, which has TEXT affinity and still reads back as datetime.</summary>
        static string CastType(List<Tok> type)
        {
            string s = Lexer.Emit(type).ToUpperInvariant().Replace("( MAX )", "");
            // Casting to a date or time type keeps the text as it is here; SQL Server converts the
            // value, so CAST of a datetime AS date drops the time part there but not here.
            if (s.Contains("DATE") || s.Contains("TIME")) return "DATETEXT";
            return s.StartsWith("UNIQUEIDENTIFIER") || s.StartsWith("SYSNAME") || s.StartsWith("XML") ? "TEXT" : s;
        }

        /// <summary>Index of the parenthesis closing the one at <paramref name="open"/>.</summary>
        static int Close(List<Tok> t, int open)
        {
            for (int i = open, depth = 0; i < t.Count; i++)
                if (t[i].IsOp("(")) depth++;
                else if (t[i].IsOp(")") && --depth == 0) return i;
            throw new SqlFault(102, "Incorrect syntax near '('.", true);
        }

        static List<List<Tok>> SplitTop(List<Tok> t, string sep)
        {
            var parts = new List<List<Tok>> { new List<Tok>() };
            int depth = 0;
            foreach (Tok tok in t)
            {
                if (tok.IsOp("(")) depth++;
                if (tok.IsOp(")")) depth--;
                if (depth == 0 && tok.Is(sep) && (sep != "AS" || parts.Count == 1)) { parts.Add(new List<Tok>()); continue; }
                parts[parts.Count - 1].Add(tok);
            }
            return parts;
        }

        /// <summary>SELECT [DISTINCT] TOP n / TOP (n) becomes LIMIT n at the end of that SELECT.</summary>
        static void Top(List<Tok> t)
        {
            for (int i = 0; i < t.Count; i++)
            {
                if (!t[i].Is("SELECT")) continue;
                int j = i + 1;
                if (j < t.Count && (t[j].Is("DISTINCT") || t[j].Is("ALL"))) j++;
                if (j >= t.Count || !t[j].Is("TOP")) continue;
                int len = t[j + 1].IsOp("(") ? Close(t, j + 1) - j : 1;
                List<Tok> count = t.GetRange(j + 1, len);
                t.RemoveRange(j, len + 1);
                int end = t.Count;
                for (int k = j, depth = 0; k < t.Count && end == t.Count; k++)
                    if (t[k].IsOp("(")) depth++;
                    else if (t[k].IsOp(")") && --depth < 0) end = k;
                t.Insert(end, new Tok(K.Word, "LIMIT"));
                t.InsertRange(end + 1, count);
            }
        }

        /// <summary>Whether the operand of + next to position i (walking in direction dir) is a string, so + means concatenation.</summary>
        bool Stringy(List<Tok> t, int i, int dir)
        {
            if (i < 0 || i >= t.Count) return false;
            if (t[i].K == K.Str) return true;
            if (t[i].K == K.Param) return stringParams.Contains(t[i].S.ToLowerInvariant());
            if (dir > 0) while (i + 2 < t.Count && t[i].IsName && t[i + 1].IsOp(".")) i += 2;
            if (!t[i].IsName) return false;
            Col c = Col.FromDecl(columnDecl(t[i].S, result.Tables));
            return c != null && c.Type == Col.NVarChar;
        }

        /// <summary>Select-list items of the top-level SELECT: naming (SQL Server leaves expressions unnamed) and aggregates.</summary>
        List<SelectItem> SelectItems(List<Tok> t)
        {
            int i = 1;
            if (i < t.Count && (t[i].Is("DISTINCT") || t[i].Is("ALL"))) i++;
            var items = new List<SelectItem>();
            var cur = new List<Tok>();
            int depth = 0;
            for (; i <= t.Count; i++)
            {
                Tok tok = i < t.Count ? t[i] : null;
                bool end = tok == null || (depth == 0 && tok.K == K.Word && (tok.U == "FROM" || tok.U == "WHERE" || tok.U == "GROUP" ||
                           tok.U == "ORDER" || tok.U == "HAVING" || tok.U == "UNION" || tok.U == "LIMIT" || tok.U == "INTO" || tok.U == "EXCEPT" || tok.U == "INTERSECT"));
                if (end || (depth == 0 && tok.IsOp(",")))
                {
                    if (cur.Count == 0) return null;
                    if (cur[cur.Count - 1].IsOp("*")) return null;
                    items.Add(Item(cur));
                    cur = new List<Tok>();
                    if (end) break;
                    continue;
                }
                if (tok.IsOp("(")) depth++;
                if (tok.IsOp(")")) depth--;
                cur.Add(tok);
            }
            return items;
        }

        SelectItem Item(List<Tok> it)
        {
            var item = new SelectItem();
            int n = it.Count;
            bool simple = it[0].IsName;
            for (int k = 1; k < n && simple; k++) simple = k % 2 == 1 ? it[k].IsOp(".") : it[k].IsName;
            bool alias = n >= 2 && it[n - 1].IsName && it[n - 1].U != "END" && !it[n - 2].IsOp(".");
            item.Named = simple || alias;
            if (it[0].K == K.Param && (n == 1 || alias)) item.Param = it[0].S.ToLowerInvariant();
            if (it[0].Is("CAST") && n >= 3 && it[1].IsOp("("))
            {
                int close = Close(it, 1);
                if (close == n - 1 || (alias && (close == n - 2 || (close == n - 3 && it[n - 2].Is("AS")))))
                {
                    List<List<Tok>> parts = SplitTop(it.GetRange(2, close - 2), "AS");
                    if (parts.Count == 2) item.CastType = Lexer.Emit(parts[1]);
                }
            }
            if (it[0].K == K.Word && Aggregates.Contains(it[0].U) && n >= 3 && it[1].IsOp("("))
            {
                item.Agg = it[0].U;
                int close = Close(it, 1);
                List<Tok> arg = SplitTop(it.GetRange(2, close - 2), ",")[0];
                if (arg.Count > 0 && arg[0].Is("DISTINCT")) arg.RemoveAt(0);
                if (arg.Count > 0 && arg[arg.Count - 1].IsName && (arg.Count == 1 || (arg.Count == 3 && arg[1].IsOp("."))))
                    item.AggColumn = arg[arg.Count - 1].S;
            }
            return item;
        }

        /// <summary>CREATE TABLE with SQL Server types: keeps the SQL Server type as the SQLite declared type,
        /// text columns compare case-insensitively, IDENTITY becomes INTEGER PRIMARY KEY AUTOINCREMENT.</summary>
        string CreateTable(List<Tok> t)
        {
            int open = t.FindIndex(x => x.IsOp("("));
            if (open < 0) throw new SqlFault(102, "Incorrect syntax near '" + t[t.Count - 1].S + "'.", true);
            int close = Close(t, open);
            var defs = SplitTop(t.GetRange(open + 1, close - open - 1), ",");
            string identity = null;
            var outDefs = new List<string>();
            foreach (var d in defs.Where(d => d.Count > 0 && !IsConstraint(d)))
            {
                outDefs.Add(ColumnDef(d, out bool isIdentity));
                if (isIdentity) identity = d[0].S;
            }
            foreach (var d in defs.Where(d => d.Count > 0 && IsConstraint(d)))
            {
                int pk = d.FindIndex(x => x.Is("PRIMARY"));
                if (identity != null && pk >= 0)
                {
                    int o = d.FindIndex(pk, x => x.IsOp("("));
                    var cols = d.GetRange(o + 1, Close(d, o) - o - 1).Where(x => x.IsName && x.U != "ASC" && x.U != "DESC").ToList();
                    if (cols.Count == 1 && cols[0].S.Equals(identity, StringComparison.OrdinalIgnoreCase)) continue;
                    // Beside an IDENTITY column, which becomes SQLite's primary key, a primary key
                    // over other columns survives only as UNIQUE, while SQL Server keeps it as the
                    // table's primary key.
                    d[pk] = new Tok(K.Word, "UNIQUE"); d.RemoveAt(pk + 1);
                }
                outDefs.Add(Lexer.Emit(d));
            }
            return Lexer.Emit(t.GetRange(0, open)) + " (" + string.Join(", ", outDefs) + ")";
        }

        static bool IsConstraint(List<Tok> d) { return new[] { "CONSTRAINT", "PRIMARY", "UNIQUE", "FOREIGN", "CHECK" }.Any(d[0].Is); }

        string ColumnDef(List<Tok> d, out bool identity)
        {
            identity = false;
            if (d.Count < 2) return Lexer.Emit(d);
            string type = d[1].S.ToLowerInvariant();
            int i = 2;
            var args = new List<string>();
            if (i < d.Count && d[i].IsOp("("))
            {
                int c = Close(d, i);
                args = d.GetRange(i + 1, c - i - 1).Where(x => !x.IsOp(",")).Select(x => x.S).ToList();
                i = c + 1;
            }
            var rest = new List<Tok>();
            for (; i < d.Count; i++)
            {
                string u = d[i].U;
                // The IDENTITY seed and increment are skipped, so the column numbers from 1 in
                // steps of 1 even where SQL Server would follow, say, IDENTITY(100, 5).
                if (u == "IDENTITY") { identity = true; if (i + 1 < d.Count && d[i + 1].IsOp("(")) i = Close(d, i + 1); continue; }
                // A COLLATE clause is dropped and MapType gives every text column the
                // case-insensitive CI collation, so a column SQL Server would compare
                // case-sensitively compares case-insensitively here.
                if (u == "COLLATE") { i++; continue; }
                rest.Add(d[i]);
            }
            if (identity)
            {
                for (int k = rest.Count - 2; k >= 0; k--)
                    if (rest[k].Is("PRIMARY") && rest[k + 1].Is("KEY")) rest.RemoveRange(k, 2);
                return Lexer.Emit(new[] { d[0] }) + " INTEGER PRIMARY KEY AUTOINCREMENT " + Lexer.Emit(rest);
            }
            // SQL Server refuses a text longer than its column (trailing blanks aside), error 8152 in Session.Map.
            string check = new[] { "nvarchar", "varchar", "nchar", "char" }.Contains(type) && args.Count == 1 && char.IsDigit(args[0][0])
                ? " CHECK (length(rtrim(" + Lexer.Emit(new[] { d[0] }) + ", ' ')) <= " + args[0] + ")" : "";
            return Lexer.Emit(new[] { d[0] }) + " " + MapType(type, args) + " " + Lexer.Emit(rest) + check;
        }

        /// <summary>SQLite declared type for a SQL Server column type (Col.FromDecl reads it back).</summary>
        static string MapType(string type, List<string> args)
        {
            string a = args.Count > 0 && args.All(x => char.IsDigit(x[0])) ? "(" + string.Join(",", args) + ")" : "";
            switch (type)
            {
                case "int": case "integer": return "INT";
                case "smallint": case "tinyint": case "bigint": case "bit": case "money": case "smallmoney": case "real": return type.ToUpperInvariant();
                case "decimal": case "numeric": case "dec": return "DECIMAL" + (a == "" ? "(18,0)" : a);
                case "float": return args.Count > 0 && int.TryParse(args[0], out int bits) && bits <= 24 ? "REAL" : "FLOAT";
                // All date and time types share one declared type, so a date column keeps a time
                // part it is given, where SQL Server stores only the date.
                case "datetime": case "smalldatetime": case "date": case "datetime2": case "datetimeoffset": case "time": return "DATETIME";
                case "nvarchar": case "varchar": case "nchar": case "char": case "ntext": case "text": case "sysname": case "xml":
                    return type.ToUpperInvariant() + a + " COLLATE CI";
                case "uniqueidentifier": return "NCHAR(36) COLLATE CI";
                // timestamp and rowversion become plain BLOB columns, so no value is generated on
                // insert or update, unlike SQL Server, which fills them itself.
                case "varbinary": case "binary": case "image": case "timestamp": case "rowversion": return "BLOB";
                default: return type.ToUpperInvariant() + a;
            }
        }

        /// <summary>ALTER TABLE t ADD col type[, ...] becomes one ADD COLUMN per column; other ALTERs SQLite
        /// cannot do (ALTER COLUMN, constraints) are accepted and ignored, since SQLite does not enforce column types.</summary>
        void AlterTable(List<Tok> t)
        {
            int add = t.FindIndex(x => x.Is("ADD"));
            if (add < 0 || add + 1 >= t.Count || IsConstraint(t.GetRange(add + 1, 1)))
            {
                if (t.Any(x => x.Is("DROP")) && t.Any(x => x.Is("COLUMN"))) result.Sql.Add(Lexer.Emit(t));
                return;
            }
            string head = Lexer.Emit(t.GetRange(0, add));
            foreach (var def in SplitTop(t.GetRange(add + 1, t.Count - add - 1), ","))
                if (def.Count > 0) result.Sql.Add(head + " ADD COLUMN " + ColumnDef(def, out bool identity));
        }
    }
}
