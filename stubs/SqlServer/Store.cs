// Stand-in for SQL Server, used only for this project's tests and runs.
// Catalog files (<data>/<catalog>.sqlite) and the SQLite functions that give SQL Server's
// case-insensitive comparison (collation CI, used by translated text columns) and LIKE.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    /// <summary>A SQL Server error: number, severity, and whether it ends the batch.</summary>
    class SqlFault : Exception
    {
        public readonly int Number;
        public readonly byte Class;
        public readonly bool Abort;
        public SqlFault(int number, string message, bool abort = false, byte cls = 16) : base(message) { Number = number; Abort = abort; Class = cls; }
    }

    static class Store
    {
        static string dir;
        static readonly Dictionary<string, int> users = new Dictionary<string, int>();   // open connections per catalog file

        public static void Init(string folder)
        {
            dir = folder;
            Directory.CreateDirectory(dir);
            SqliteFunction.RegisterFunction(typeof(CiCollation));
            SqliteFunction.RegisterFunction(typeof(Like));
            // master starts as an empty file here, with none of the system tables and views that
            // SQL Server's master holds.
            if (!Exists("master")) Create("master");
        }

        static string PathOf(string catalog)
        {
            // Catalog names are lowercased and dots and characters invalid in file names become
            // '_', so 'a.b' and 'a_b' share one file here, while SQL Server keeps them as two
            // databases.
            var name = new string(catalog.ToLowerInvariant().Select(c => Path.GetInvalidFileNameChars().Contains(c) || c == '.' ? '_' : c).ToArray());
            return Path.Combine(dir, name + ".sqlite");
        }

        public static bool Exists(string catalog) { return catalog.Length > 0 && File.Exists(PathOf(catalog)); }

        public static void Create(string catalog)
        {
            lock (users)
            {
                if (Exists(catalog)) throw new SqlFault(1801, "Database '" + catalog + "' already exists. Choose a different database name.");
                SqliteConnection db = Open(catalog);
                Exec(db, "PRAGMA journal_mode=WAL");
                Close(db, catalog);
            }
        }

        /// <summary>Like SQL Server, a catalog that any connection still uses cannot be dropped.</summary>
        public static void Drop(string catalog)
        {
            lock (users)
            {
                if (!Exists(catalog)) throw new SqlFault(3701, "Cannot drop the database '" + catalog + "', because it does not exist or you do not have permission.");
                if (users.TryGetValue(PathOf(catalog), out int n) && n > 0) throw new SqlFault(3702, "Cannot drop database \"" + catalog + "\" because it is currently in use.");
                foreach (string suffix in new[] { "", "-wal", "-shm" }) File.Delete(PathOf(catalog) + suffix);
            }
        }

        public static SqliteConnection Open(string catalog)
        {
            lock (users)
            {
                var db = new SqliteConnection("Data Source=" + PathOf(catalog) + ";Version=3;Default Timeout=30");
                db.Open();
                Exec(db, "PRAGMA busy_timeout=30000; PRAGMA synchronous=NORMAL");
                users.TryGetValue(PathOf(catalog), out int n);
                users[PathOf(catalog)] = n + 1;
                return db;
            }
        }

        public static void Close(SqliteConnection db, string catalog)
        {
            lock (users) { db.Dispose(); users[PathOf(catalog)]--; }
        }

        public static void Exec(SqliteConnection db, string sql)
        {
            using (var cmd = new SqliteCommand(sql, db)) cmd.ExecuteNonQuery();
        }
    }

    /// <summary>Case-insensitive, trailing spaces ignored, as SQL Server's default collation compares.</summary>
    [SqliteFunction(Name = "CI", FuncType = FunctionType.Collation)]
    class CiCollation : SqliteFunction
    {
        public override int Compare(string a, string b)
        {
            return string.Compare(a.TrimEnd(' '), b.TrimEnd(' '), CultureInfo.InvariantCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreWidth);
        }
    }

    /// <summary>SQL Server LIKE (a LIKE b [ESCAPE c] calls like(b, a[, c])): case-insensitive, % _ and [set] wildcards.</summary>
    [SqliteFunction(Name = "like", Arguments = -1, FuncType = FunctionType.Scalar)]
    class Like : SqliteFunction
    {
        static readonly ConcurrentDictionary<string, Regex> cache = new ConcurrentDictionary<string, Regex>();

        public override object Invoke(object[] a)
        {
            object value = a[1], pattern = a[0];
            string escape = a.Length > 2 ? a[2] as string : null;
            if (value == null || value is DBNull || pattern == null || pattern is DBNull) return null;
            string p = TokenWriter.ToText(pattern);
            Regex re = cache.GetOrAdd(p + "\u0001" + escape, key =>
            {
                var sb = new StringBuilder("^");
                for (int i = 0; i < p.Length; i++)
                {
                    char c = p[i];
                    int end = c == '[' ? p.IndexOf(']', i + 1) : -1;
                    if (escape != null && escape.Length == 1 && c == escape[0] && i + 1 < p.Length) sb.Append(Regex.Escape(p[++i].ToString()));
                    else if (c == '%') sb.Append(".*");
                    else if (c == '_') sb.Append('.');
                    else if (end > i + 1)
                    {
                        string set = p.Substring(i + 1, end - i - 1);
                        sb.Append(set[0] == '^' ? "[^" + set.Substring(1) : "[" + set).Replace("\\", "\\\\", sb.Length - set.Length, set.Length).Append(']');
                        i = end;
                    }
                    else sb.Append(Regex.Escape(c.ToString()));
                }
                return new Regex(sb.Append(" *$").ToString(), RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant);
            });
            return re.IsMatch(TokenWriter.ToText(value)) ? 1L : 0L;
        }
    }
}
