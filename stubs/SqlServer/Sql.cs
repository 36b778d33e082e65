// Part of the SQL Server stand-in: adapts the T-SQL that CrmSystems sends to SQLite, runs it and
// types the result columns as SQL Server would (int, float, datetime, nvarchar).
using System.Data.Common;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

static class Sql
{
    public enum Kind { Int, Float, DateTime, String }

    public class Column
    {
        public string Name;
        public Kind Kind;
        public int Size; // Int: 4 or 8; String: 0 for nvarchar(max), else 8000 bytes
    }

    public class Result
    {
        public Column[] Columns; // null for a statement without rows
        public List<object[]> Rows = new List<object[]>();
        public long Count;
    }

    public static SqliteConnection Open(string path)
    {
        var c = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path, DefaultTimeout = 30 }.ToString());
        c.Open();
        using (var cmd = c.CreateCommand())
        {
            cmd.CommandText = "PRAGMA foreign_keys = ON";
            cmd.ExecuteNonQuery();
        }
        return c;
    }

    // Runs the schema script batch by batch (batches separated by GO lines).
    public static void CreateDatabase(string path, string script)
    {
        using var c = Open(path);
        foreach (string batch in Regex.Split(script, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
        {
            string sql = Translate(batch, "");
            if (sql.Trim().Length == 0)
                continue;
            using var cmd = c.CreateCommand();
            cmd.CommandText = sql;
            cmd.ExecuteNonQuery();
        }
    }

    // T-SQL to SQLite: '+' joins strings, N'..' literals, unseparated date literals ('yyyyMMdd
    // HH:mm:ss') stored as ISO text, SCOPE_IDENTITY() after an INSERT, INFORMATION_SCHEMA.Tables,
    // IDENTITY keys and case-insensitive NVARCHAR columns.
    public static string Translate(string sql, string database)
    {
        var sb = new StringBuilder();
        for (int i = 0; i < sql.Length; i++)
        {
            char ch = sql[i];
            if (ch == '\'')
            {
                int end = i + 1;
                var lit = new StringBuilder();
                while (end < sql.Length)
                {
                    if (sql[end] == '\'' && end + 1 < sql.Length && sql[end + 1] == '\'') { lit.Append("'"); end += 2; continue; }
                    if (sql[end] == '\'') break;
                    lit.Append(sql[end++]);
                }
                // Any literal shaped like an unseparated date and time is rewritten to the dashed
                // ISO form, even where it is not meant as a date; SQL Server keeps string literals
                // as written.
                sb.Append('\'').Append(DateLiteral(lit.ToString()).Replace("'", "''")).Append('\'');
                i = end;
            }
            else if (ch == '[')
            {
                int end = sql.IndexOf(']', i);
                if (end < 0) end = sql.Length - 1;
                sb.Append(sql, i, end - i + 1);
                i = end;
            }
            else if (ch == '-' && i + 1 < sql.Length && sql[i + 1] == '-')
            {
                int end = sql.IndexOf('\n', i);
                if (end < 0) end = sql.Length;
                i = end - 1;
            }
            else if ((ch == 'N' || ch == 'n') && i + 1 < sql.Length && sql[i + 1] == '\'' && (i == 0 || !char.IsLetterOrDigit(sql[i - 1]) && sql[i - 1] != '_'))
                continue;
            else if (ch == '+')
                sb.Append("||");
            else
                sb.Append(ch);
        }
        string s = sb.ToString();
        s = Regex.Replace(s, @"\s*\bSELECT\s+SCOPE_IDENTITY\s*\(\s*\)", "; SELECT last_insert_rowid()", RegexOptions.IgnoreCase);
        s = Regex.Replace(s, @"\bINFORMATION_SCHEMA\.Tables\b",
            "(SELECT '" + database.Replace("'", "''") + "' COLLATE NOCASE AS Table_Catalog, name COLLATE NOCASE AS Table_Name, 'BASE TABLE' AS Table_Type FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite%')",
            RegexOptions.IgnoreCase);
        s = Regex.Replace(s, @"\bINT\s+IDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\)\s+PRIMARY\s+KEY\b", "INTEGER PRIMARY KEY AUTOINCREMENT", RegexOptions.IgnoreCase);
        // SQLite enforces no declared length, so longer text is stored where SQL Server fails with
        // a truncation error. NOCASE folds only ASCII letters, so 'Č' and 'č' differ, while SQL
        // Server's case-insensitive collations match them.
        s = Regex.Replace(s, @"\bN?VARCHAR\s*\(\s*(\d+|MAX)\s*\)", "TEXT COLLATE NOCASE", RegexOptions.IgnoreCase);
        return s;
    }

    static string DateLiteral(string text)
    {
        Match m = Regex.Match(text, @"^(\d{4})(\d{2})(\d{2}) (\d{1,2}):(\d{2}):(\d{2})$");
        if (!m.Success)
            return text;
        int[] v = Enumerable.Range(1, 6).Select(k => int.Parse(m.Groups[k].Value)).ToArray();
        return $"{v[0]:0000}-{v[1]:00}-{v[2]:00} {v[3]:00}:{v[4]:00}:{v[5]:00}";
    }

    // Statements of a batch, split at semicolons outside literals and brackets.
    static List<string> Split(string sql)
    {
        var list = new List<string>();
        var cur = new StringBuilder();
        char quote = '\0';
        foreach (char ch in sql)
        {
            if (quote != '\0') { if (ch == quote) quote = '\0'; }
            else if (ch == '\'') quote = '\'';
            else if (ch == '[') quote = ']';
            else if (ch == ';') { list.Add(cur.ToString()); cur.Clear(); continue; }
            cur.Append(ch);
        }
        list.Add(cur.ToString());
        return list.Where(x => x.Trim().Length > 0).ToList();
    }

    public static List<Result> Execute(SqliteConnection db, string sql, Dictionary<string, object> parameters, string database)
    {
        var results = new List<Result>();
        foreach (string statement in Split(Translate(sql, database)))
        {
            using var cmd = db.CreateCommand();
            cmd.CommandText = statement;
            foreach (Match m in Regex.Matches(statement, @"@\w+"))
                if (!cmd.Parameters.Contains(m.Value) && parameters.TryGetValue(m.Value, out object v))
                    cmd.Parameters.AddWithValue(m.Value, v ?? DBNull.Value);
            using var reader = cmd.ExecuteReader();
            var res = new Result();
            if (reader.FieldCount > 0)
            {
                var schema = reader.GetColumnSchema();
                string[] declared = new string[reader.FieldCount];
                string[] names = new string[reader.FieldCount];
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    // Expressions have no base column: their type comes from their values.
                    declared[i] = schema[i].BaseColumnName != null ? reader.GetDataTypeName(i).ToUpperInvariant() : "";
                    names[i] = reader.GetName(i);
                }
                while (reader.Read())
                {
                    object[] row = new object[reader.FieldCount];
                    for (int i = 0; i < row.Length; i++)
                        row[i] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                    res.Rows.Add(row);
                }
                res.Columns = Enumerable.Range(0, names.Length).Select(i => Type(res.Rows, i, names[i], declared[i])).ToArray();
                res.Count = res.Rows.Count;
            }
            else
                res.Count = Math.Max(reader.RecordsAffected, 0);
            results.Add(res);
        }
        return results;
    }

    // The column's type by its declared type, by its values for expressions; the values are
    // converted to it in place.
    static Column Type(List<object[]> rows, int i, string name, string declared)
    {
        var c = new Column { Name = name };
        if (declared.Contains("INT")) c.Kind = Kind.Int;
        else if (declared.Contains("FLOA") || declared.Contains("REAL") || declared.Contains("DOUB")) c.Kind = Kind.Float;
        else if (declared.Contains("DATE")) c.Kind = Kind.DateTime;
        else if (declared.Length > 0) c.Kind = Kind.String;
        else
        {
            var values = rows.Select(r => r[i]).Where(v => v != null).ToList();
            // Expression columns are typed by the values returned, not by the expression as in SQL
            // Server: a computed column whose values are all whole numbers comes back as int, and
            // one with no non-null value as nvarchar.
            c.Kind = values.Count > 0 && values.All(v => v is long) ? Kind.Int
                : values.Count > 0 && values.All(v => v is long || v is double) ? Kind.Float
                : Kind.String;
        }

        object[] converted = new object[rows.Count];
        for (int r = 0; r < rows.Count; r++)
        {
            object v = rows[r][i];
            if (v == null) continue;
            object x = Convert(v, c.Kind);
            if (x == null)
                return Type(rows, i, name, "TEXT");
            converted[r] = x;
        }
        for (int r = 0; r < rows.Count; r++)
            rows[r][i] = converted[r];

        if (c.Kind == Kind.Int)
            c.Size = converted.Any(v => v != null && ((long)v > int.MaxValue || (long)v < int.MinValue)) ? 8 : 4;
        if (c.Kind == Kind.String)
            c.Size = converted.Any(v => v != null && ((string)v).Length > 4000) ? 0 : 8000;
        return c;
    }

    static object Convert(object v, Kind kind)
    {
        switch (kind)
        {
            case Kind.Int:
                if (v is long) return v;
                if (v is double d && d == Math.Floor(d)) return (long)d;
                return long.TryParse(v.ToString(), NumberStyles.Integer, CultureInfo.InvariantCulture, out long l) ? l : null;
            case Kind.Float:
                if (v is double) return v;
                if (v is long n) return (double)n;
                return double.TryParse(v.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out double f) ? f : null;
            case Kind.DateTime:
                return DateTime.TryParse(v.ToString(), CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime t) ? t : null;
            default:
                return v is double x ? x.ToString(CultureInfo.InvariantCulture) : v.ToString();
        }
    }
}
