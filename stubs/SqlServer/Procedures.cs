// Stand-in for the application's SQL Server database: the procedures of db/schema.sql, run on
// tables held in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SqlServer
{
    /// <summary>
    /// An error that the procedure raises; the server sends it as an ERROR token.
    /// </summary>
    class SqlError : Exception
    {
        public readonly int Number;

        public SqlError(int number, string message) : base(message)
        {
            Number = number;
        }
    }

    class Result
    {
        public string[] Columns;
        public List<string[]> Rows = new List<string[]>();
        public int TotalQuery;
    }

    class Procedures
    {
        private static readonly string[] BasicParameters = { "@BAS_CODE", "@BAS_MAIN", "@TotalQuery", "@sVal" };
        private static readonly string[] LevelParameters = { "@LEV_CODE", "@LEV_SUB", "@BAS_CODE", "@BAS_MAIN", "@TotalQuery", "@sVal" };

        // TB_BASIC rows: BAS_CODE, BAS_MAIN. TB_LEVEL rows: LEV_CODE, BAS_CODE, LEV_SUB.
        private readonly List<string[]> basics = new List<string[]>();
        private readonly List<string[]> levels = new List<string[]>();

        /// <summary>
        /// The main categories come from a file of BAS_CODE and BAS_MAIN separated by a tab.
        /// </summary>
        public Procedures(string basicFile)
        {
            foreach (string line in File.ReadAllLines(basicFile))
            {
                string[] fields = line.Split('\t');
                if (fields.Length >= 2) basics.Add(new[] { fields[0].Trim(), fields[1].Trim() });
            }
        }

        public Result Run(string name, Dictionary<string, object> args)
        {
            lock (this)
            {
                switch (name.ToUpperInvariant())
                {
                    case "SP_BASIC_SEL":
                        Declare(name, args, BasicParameters);
                        return Select(new[] { "BAS_CODE", "BAS_MAIN" },
                            basics.OrderBy(b => b[0], StringComparer.OrdinalIgnoreCase).Select(b => new[] { b[0], b[1] }));
                    case "SP_LEVEL_SEL":
                        Declare(name, args, LevelParameters);
                        return Select(new[] { "LEV_CODE", "LEV_SUB", "BAS_CODE", "BAS_MAIN" },
                            from l in levels
                            from b in basics
                            where Same(l[1], b[0]) && Same(l[1], Arg(args, "@BAS_CODE"))
                            orderby l[0]
                            select new[] { l[0], l[2], l[1], b[1] });
                    case "SP_LEVEL_UP":
                        Declare(name, args, LevelParameters);
                        return LevelUp(Arg(args, "@LEV_CODE"), Arg(args, "@BAS_CODE"), Arg(args, "@LEV_SUB"));
                    case "SP_LEVEL_DEL":
                        Declare(name, args, LevelParameters);
                        return new Result { TotalQuery = levels.RemoveAll(l => Same(l[0], Arg(args, "@LEV_CODE"))) };
                    default:
                        throw new SqlError(2812, string.Format("Could not find stored procedure '{0}'.", name));
                }
            }
        }

        /// <summary>
        /// Adds a subcategory with the next four-digit code when no code is given, else renames it.
        /// </summary>
        private Result LevelUp(string levCode, string basCode, string levSub)
        {
            if (levCode != null)
            {
                var renamed = levels.Where(l => Same(l[0], levCode)).ToList();
                foreach (string[] level in renamed) level[2] = levSub;
                return new Result { TotalQuery = renamed.Count };
            }
            int last = levels.Select(l => int.Parse(l[0])).DefaultIfEmpty(0).Max();
            levels.Add(new[] { (last + 1).ToString("0000"), basCode, levSub });
            return new Result { TotalQuery = 1 };
        }

        private static Result Select(string[] columns, IEnumerable<string[]> rows)
        {
            var result = new Result { Columns = columns, Rows = rows.ToList() };
            result.TotalQuery = result.Rows.Count;
            return result;
        }

        private static void Declare(string name, Dictionary<string, object> args, string[] parameters)
        {
            foreach (string arg in args.Keys)
                if (!parameters.Contains(arg, StringComparer.OrdinalIgnoreCase))
                    throw new SqlError(8145, string.Format("{0} is not a parameter for procedure {1}.", arg, name));
        }

        private static string Arg(Dictionary<string, object> args, string name)
        {
            object value;
            return args.TryGetValue(name, out value) && value != null ? value.ToString() : null;
        }

        /// <summary>
        /// Compares as the case-insensitive collation does: trailing spaces do not count, and NULL
        /// equals nothing.
        /// </summary>
        private static bool Same(string a, string b)
        {
            return a != null && b != null && string.Equals(a.TrimEnd(), b.TrimEnd(), StringComparison.OrdinalIgnoreCase);
        }
    }
}
