/*
 * Runs every SQL statement of the application against SQLite, opening a new connection for each
 * call and disposing it when the call ends. Command scans the SQL for @ names and binds a value to
 * each. Query copies a reader into an untyped DataTable, Query<T> maps that table onto entity
 * properties, and Execute runs statements that return no rows.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Text.RegularExpressions;
using System.Web;
using Mono.Data.Sqlite;

namespace CRM.Common
{
    /// <summary>
    /// 运行带参数的 SQL：每个 @名称 取 args 中同名属性的值（传入一个实体时），否则按名称首次出现的顺序取 args 的值。
    /// </summary>
    public static class DbHelper
    {
        private static SqliteConnection Open()
        {
            // The "CRM" connection string entry must exist in configuration.
            string cs = ConfigurationManager.ConnectionStrings["CRM"].ConnectionString;
            // For example, "Data Source=|DataDirectory|crm.db" becomes the site root path followed
            // by "App_Data/crm.db".
            SqliteConnection conn = new SqliteConnection(cs.Replace("|DataDirectory|", HttpRuntime.AppDomainAppPath + "App_Data/"));
            conn.Open();
            return conn;
        }

        private static SqliteCommand Command(SqliteConnection conn, string sql, object[] args)
        {
            SqliteCommand cmd = new SqliteCommand(sql, conn);
            // Model mode needs exactly one argument that is non-null, not a string and not a
            // primitive. ClientBasicAdd(model) qualifies, but GetCityById("5") or a single int
            // binds by position.
            bool model = args.Length == 1 && args[0] != null && !(args[0] is string) && !args[0].GetType().IsPrimitive;
            List<string> names = new List<string>();
            // \w also matches CJK letters, so names like @客户名称 are found.
            foreach (Match m in Regex.Matches(sql, @"@(\w+)"))
            {
                string name = m.Groups[1].Value;
                // A repeated name reuses the first parameter. In "@cid ... @cid", both places get
                // args[0], and the next new name takes args[1].
                if (names.Contains(name)) continue;
                // Positional mode gives the n-th distinct name the n-th argument, so fewer
                // arguments than names throws. Model mode looks up a property by the exact,
                // case-sensitive parameter name.
                object value = model ? args[0].GetType().GetProperty(name).GetValue(args[0], null) : args[names.Count];
                names.Add(name);
                // null becomes DBNull.Value, so the database receives a NULL.
                cmd.Parameters.Add(new SqliteParameter("@" + name, value ?? DBNull.Value));
            }
            return cmd;
        }

        public static DataTable Query(string sql, params object[] args)
        {
            using (SqliteConnection conn = Open())
            {
                DataTable dt = new DataTable();
                using (SqliteDataReader reader = Command(conn, sql, args).ExecuteReader())
                {
                    // Every column is typed object, so values keep whatever type the reader
                    // returns.
                    for (int i = 0; i < reader.FieldCount; i++) dt.Columns.Add(reader.GetName(i), typeof(object));
                    while (reader.Read())
                    {
                        object[] values = new object[reader.FieldCount];
                        reader.GetValues(values);
                        dt.Rows.Add(values);
                    }
                }
                return dt;
            }
        }

        public static int Execute(string sql, params object[] args)
        {
            using (SqliteConnection conn = Open())
            {
                // Returns the affected row count. Callers in this code ignore it.
                return Command(conn, sql, args).ExecuteNonQuery();
            }
        }

        /// <summary>把查询结果的每一行按列名（不分大小写）填入一个实体。</summary>
        public static IList<T> Query<T>(string sql, params object[] args) where T : new()
        {
            // Builds on the untyped Query, so parameter binding works the same way.
            DataTable dt = Query(sql, args);
            IList<T> list = new List<T>();
            foreach (DataRow row in dt.Rows)
            {
                T item = new T();
                foreach (System.Reflection.PropertyInfo p in typeof(T).GetProperties())
                {
                    // Properties with no matching column, or with a NULL in that row, keep their
                    // default values, such as 0 for int and DateTime.MinValue for DateTime.
                    if (dt.Columns.Contains(p.Name) && row[p.Name] != DBNull.Value)
                    {
                        // Convert.ChangeType turns, for example, a SQLite 64-bit integer into an
                        // int property; a value outside int range throws OverflowException.
                        p.SetValue(item, Convert.ChangeType(row[p.Name], p.PropertyType), null);
                    }
                }
                list.Add(item);
            }
            return list;
        }
    }
}
