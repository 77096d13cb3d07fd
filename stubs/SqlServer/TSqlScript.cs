// Stand-in for SQL Server: turns the project's T-SQL into SQLite and runs it. It splits a script
// into statements (on ';', GO lines and new lines that start a statement), drops [dbo]./dbo.
// prefixes, N'' prefixes and (MAX) sizes, turns SELECT TOP n into LIMIT n, and evaluates the
// guards IF OBJECT_ID(...) IS [NOT] NULL and IF [NOT] EXISTS (SELECT ...) with BEGIN ... END.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Microsoft.Data.Sqlite;

namespace Stubs.SqlServer
{
    public sealed class StatementResult
    {
        // Columns is null for a statement without rows; RecordsAffected is -1 unless it is DML.
        public List<string> Columns;
        public List<string[]> Rows;
        public int RecordsAffected = -1;
    }

    public static class TSqlScript
    {
        private static readonly HashSet<string> Starters = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SELECT", "INSERT", "UPDATE", "DELETE", "CREATE", "DROP", "ALTER", "IF", "DECLARE", "EXEC", "EXECUTE",
            "TRUNCATE", "GO",
        };

        private enum Kind
        {
            Word,
            Str,
            Ident,
            Punct,
        }

        private sealed class Token
        {
            public Kind Kind;
            public string Text;
            public int Start;
            public int End;
            public bool LineStart;

            public bool Is(string word)
            {
                return Kind == Kind.Word && Text.Equals(word, StringComparison.OrdinalIgnoreCase);
            }
        }

        // A plain statement (Sql) or a guard: Condition decides whether Body runs.
        private sealed class Statement
        {
            public string Sql;
            public string ObjectName;
            public string ExistsSql;
            public bool Negate;
            public List<Statement> Body;
        }

        public static void Run(SqliteConnection db, string tsql, List<KeyValuePair<string, object>> parameters, Action<StatementResult> onResult)
        {
            List<Token> tokens = Tokenize(tsql);
            int i = 0;
            List<Statement> statements = ParseList(tsql, tokens, ref i, false);
            RunList(db, statements, parameters, onResult);
        }

        private static void RunList(SqliteConnection db, List<Statement> statements, List<KeyValuePair<string, object>> parameters, Action<StatementResult> onResult)
        {
            foreach (Statement statement in statements)
            {
                if (statement.Sql != null)
                {
                    onResult(Execute(db, statement.Sql, parameters));
                    continue;
                }
                bool condition;
                if (statement.ObjectName != null)
                {
                    List<KeyValuePair<string, object>> name = new List<KeyValuePair<string, object>>
                    {
                        new KeyValuePair<string, object>("@name", statement.ObjectName),
                    };
                    string sql = "SELECT 1 FROM sqlite_master WHERE type IN ('table', 'view') AND name = @name COLLATE NOCASE";
                    condition = Execute(db, sql, name).Rows.Count == 0;
                }
                else
                {
                    condition = Execute(db, statement.ExistsSql, parameters).Rows.Count > 0;
                }
                if (condition != statement.Negate)
                {
                    RunList(db, statement.Body, parameters, onResult);
                }
            }
        }

        private static StatementResult Execute(SqliteConnection db, string sql, List<KeyValuePair<string, object>> parameters)
        {
            using (SqliteCommand command = db.CreateCommand())
            {
                command.CommandText = sql;
                foreach (KeyValuePair<string, object> parameter in parameters)
                {
                    command.Parameters.AddWithValue(parameter.Key, parameter.Value ?? DBNull.Value);
                }
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    StatementResult result = new StatementResult();
                    if (reader.FieldCount == 0)
                    {
                        string first = sql.TrimStart().Split(' ', '\t', '\r', '\n')[0].ToUpperInvariant();
                        if (first == "INSERT" || first == "UPDATE" || first == "DELETE" || first == "REPLACE")
                        {
                            result.RecordsAffected = reader.RecordsAffected;
                        }
                        return result;
                    }
                    result.Columns = new List<string>();
                    result.Rows = new List<string[]>();
                    for (int c = 0; c < reader.FieldCount; c++)
                    {
                        result.Columns.Add(reader.GetName(c));
                    }
                    while (reader.Read())
                    {
                        string[] row = new string[reader.FieldCount];
                        for (int c = 0; c < reader.FieldCount; c++)
                        {
                            row[c] = AsText(reader, c);
                        }
                        result.Rows.Add(row);
                    }
                    return result;
                }
            }
        }

        // SQLite values as text; a BIT column's 0/1 as False/True so it converts back to bool.
        private static string AsText(SqliteDataReader reader, int c)
        {
            object value = reader.GetValue(c);
            if (value is DBNull)
            {
                return null;
            }
            if (value is long number)
            {
                if (reader.GetDataTypeName(c).StartsWith("BIT", StringComparison.OrdinalIgnoreCase))
                {
                    return number != 0 ? "True" : "False";
                }
                return number.ToString(CultureInfo.InvariantCulture);
            }
            if (value is double real)
            {
                return real.ToString("R", CultureInfo.InvariantCulture);
            }
            if (value is byte[] bytes)
            {
                return "0x" + Convert.ToHexString(bytes);
            }
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        private static List<Statement> ParseList(string source, List<Token> tokens, ref int i, bool untilEnd)
        {
            List<Statement> statements = new List<Statement>();
            while (i < tokens.Count)
            {
                Token token = tokens[i];
                if (token.Text == ";" || token.Is("GO"))
                {
                    i++;
                    continue;
                }
                if (untilEnd && token.Is("END"))
                {
                    i++;
                    break;
                }
                statements.Add(ParseStatement(source, tokens, ref i, untilEnd));
            }
            return statements;
        }

        private static Statement ParseStatement(string source, List<Token> tokens, ref int i, bool inBlock)
        {
            if (!tokens[i].Is("IF"))
            {
                int start = i;
                i = StatementEnd(tokens, i, inBlock);
                return new Statement { Sql = Translate(source, tokens, start, i) };
            }

            Statement guard = new Statement();
            i++;
            if (i < tokens.Count && tokens[i].Is("OBJECT_ID"))
            {
                // OBJECT_ID('[dbo].[Name]'[, 'U']) IS [NOT] NULL
                string argument = tokens[i + 2].Text;
                argument = argument.Substring(argument.IndexOf('\'') + 1).TrimEnd('\'');
                guard.ObjectName = argument.Split('.').Last().Trim('[', ']', '"');
                i = Close(tokens, i + 1) + 1;
                if (!tokens[i].Is("IS"))
                {
                    throw new NotSupportedException("The SQL Server stand-in only supports OBJECT_ID(...) IS [NOT] NULL.");
                }
                i++;
                if (tokens[i].Is("NOT"))
                {
                    guard.Negate = true;
                    i++;
                }
                i++;
            }
            else
            {
                // [NOT] EXISTS (SELECT ...)
                if (tokens[i].Is("NOT"))
                {
                    guard.Negate = true;
                    i++;
                }
                if (!tokens[i].Is("EXISTS"))
                {
                    throw new NotSupportedException("The SQL Server stand-in only supports IF OBJECT_ID(...) and IF [NOT] EXISTS (...).");
                }
                int open = i + 1;
                int close = Close(tokens, open);
                guard.ExistsSql = Translate(source, tokens, open + 1, close);
                i = close + 1;
            }

            if (i < tokens.Count && tokens[i].Is("BEGIN"))
            {
                i++;
                guard.Body = ParseList(source, tokens, ref i, true);
            }
            else
            {
                guard.Body = new List<Statement> { ParseStatement(source, tokens, ref i, inBlock) };
            }
            return guard;
        }

        // Index of the parenthesis that closes the one at open.
        private static int Close(List<Token> tokens, int open)
        {
            int depth = 0;
            for (int k = open; k < tokens.Count; k++)
            {
                if (tokens[k].Text == "(")
                {
                    depth++;
                }
                else if (tokens[k].Text == ")" && --depth == 0)
                {
                    return k;
                }
            }
            throw new InvalidOperationException("Unbalanced parentheses.");
        }

        // A statement ends at ';', at END closing a block, or where a new line starts another
        // statement (SELECT only when not part of INSERT ... SELECT, CREATE VIEW or UNION).
        private static int StatementEnd(List<Token> tokens, int start, bool inBlock)
        {
            int depth = 0;
            int cases = 0;
            for (int k = start; k < tokens.Count; k++)
            {
                Token token = tokens[k];
                if (token.Text == "(")
                {
                    depth++;
                }
                else if (token.Text == ")")
                {
                    depth--;
                }
                if (depth > 0)
                {
                    continue;
                }
                if (token.Text == ";")
                {
                    return k;
                }
                if (token.Is("CASE"))
                {
                    cases++;
                }
                else if (token.Is("END"))
                {
                    if (cases == 0 && inBlock)
                    {
                        return k;
                    }
                    cases--;
                }
                if (k > start && token.LineStart && token.Kind == Kind.Word && Starters.Contains(token.Text))
                {
                    Token previous = tokens[k - 1];
                    bool continues = token.Is("SELECT")
                        && (tokens[start].Is("INSERT") || tokens[start].Is("CREATE") || tokens[start].Is("WITH")
                            || previous.Is("UNION") || previous.Is("ALL") || previous.Is("EXCEPT") || previous.Is("INTERSECT"));
                    if (!continues)
                    {
                        return k;
                    }
                }
            }
            return tokens.Count;
        }

        // Writes tokens [start, end) back as SQLite text, keeping the original spacing.
        private static string Translate(string source, List<Token> tokens, int start, int end)
        {
            StringBuilder sql = new StringBuilder();
            Dictionary<int, string> limits = new Dictionary<int, string>();
            int depth = 0;
            int previousEnd = -1;
            for (int k = start; k < end; k++)
            {
                Token token = tokens[k];
                if (previousEnd >= 0)
                {
                    sql.Append(source, previousEnd, token.Start - previousEnd);
                }
                previousEnd = token.End;

                bool isDbo = token.Is("dbo") || (token.Kind == Kind.Ident && token.Text.Equals("[dbo]", StringComparison.OrdinalIgnoreCase));
                if (isDbo && k + 1 < end && tokens[k + 1].Text == ".")
                {
                    k++;
                    previousEnd = tokens[k].End;
                    continue;
                }
                if (token.Text == "(" && k + 2 < end && tokens[k + 1].Is("MAX") && tokens[k + 2].Text == ")" && k > start && tokens[k - 1].Kind == Kind.Word)
                {
                    k += 2;
                    previousEnd = tokens[k].End;
                    continue;
                }
                if (token.Is("TOP") && k > start && (tokens[k - 1].Is("SELECT") || tokens[k - 1].Is("DISTINCT")))
                {
                    if (tokens[k + 1].Text == "(")
                    {
                        limits[depth] = tokens[k + 2].Text;
                        k += 3;
                    }
                    else
                    {
                        limits[depth] = tokens[k + 1].Text;
                        k += 1;
                    }
                    previousEnd = tokens[k].End;
                    continue;
                }
                if (token.Text == "(")
                {
                    depth++;
                }
                else if (token.Text == ")")
                {
                    depth--;
                    if (limits.TryGetValue(depth + 1, out string inner))
                    {
                        sql.Append("\nLIMIT " + inner + "\n");
                        limits.Remove(depth + 1);
                    }
                }
                if (token.Kind == Kind.Str && (token.Text[0] == 'N' || token.Text[0] == 'n'))
                {
                    sql.Append(token.Text, 1, token.Text.Length - 1);
                    continue;
                }
                sql.Append(token.Text);
            }
            if (limits.TryGetValue(0, out string outer))
            {
                sql.Append("\nLIMIT " + outer);
            }
            return sql.ToString();
        }

        private static List<Token> Tokenize(string s)
        {
            List<Token> tokens = new List<Token>();
            bool lineStart = true;
            int i = 0;
            while (i < s.Length)
            {
                char c = s[i];
                if (c == '\n')
                {
                    lineStart = true;
                    i++;
                    continue;
                }
                if (char.IsWhiteSpace(c))
                {
                    i++;
                    continue;
                }
                if (c == '-' && i + 1 < s.Length && s[i + 1] == '-')
                {
                    while (i < s.Length && s[i] != '\n')
                    {
                        i++;
                    }
                    continue;
                }
                if (c == '/' && i + 1 < s.Length && s[i + 1] == '*')
                {
                    int close = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    int stop = close < 0 ? s.Length : close + 2;
                    if (s.IndexOf('\n', i, stop - i) >= 0)
                    {
                        lineStart = true;
                    }
                    i = stop;
                    continue;
                }

                Token token = new Token { Start = i, LineStart = lineStart };
                lineStart = false;
                if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < s.Length && s[i + 1] == '\''))
                {
                    token.Kind = Kind.Str;
                    i = s.IndexOf('\'', i) + 1;
                    while (i < s.Length)
                    {
                        if (s[i] == '\'' && i + 1 < s.Length && s[i + 1] == '\'')
                        {
                            i += 2;
                        }
                        else if (s[i] == '\'')
                        {
                            i++;
                            break;
                        }
                        else
                        {
                            i++;
                        }
                    }
                }
                else if (c == '[' || c == '"')
                {
                    token.Kind = Kind.Ident;
                    char closing = c == '[' ? ']' : '"';
                    int close = s.IndexOf(closing, i + 1);
                    i = close < 0 ? s.Length : close + 1;
                }
                else if (char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '#' || c == '$')
                {
                    token.Kind = Kind.Word;
                    bool number = char.IsDigit(c);
                    while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@' || s[i] == '#' || s[i] == '$'
                        || (number && s[i] == '.')))
                    {
                        i++;
                    }
                }
                else
                {
                    token.Kind = Kind.Punct;
                    string two = i + 1 < s.Length ? s.Substring(i, 2) : "";
                    i += two == "<=" || two == ">=" || two == "<>" || two == "!=" || two == "||" || two == "==" ? 2 : 1;
                }
                token.End = i;
                token.Text = s.Substring(token.Start, token.End - token.Start);
                tokens.Add(token);
            }
            return tokens;
        }
    }
}
