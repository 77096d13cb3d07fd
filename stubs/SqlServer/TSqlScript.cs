// Stand-in for SQL Server: turns the project's T-SQL into SQLite and runs it. It splits a script
// into statements on ';', drops [dbo]./dbo. prefixes, turns SELECT TOP n into LIMIT n, and
// evaluates the guards IF OBJECT_ID('...') IS NULL and IF [NOT] EXISTS (SELECT ...), each over the
// one statement after it.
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
        // A word, a '...' string, a [...] name or one punctuation character, with its place in the
        // source.
        private sealed class Token
        {
            public string Text;
            public int Start;
            public int End;

            public bool Is(string word)
            {
                return Text.Equals(word, StringComparison.OrdinalIgnoreCase);
            }
        }

        // A plain statement (Sql) or a guard that decides whether Body runs.
        private sealed class Statement
        {
            public string Sql;
            public string ObjectName;
            public string ExistsSql;
            public bool Negate;
            public Statement Body;
        }

        public static void Run(SqliteConnection db, string tsql, List<KeyValuePair<string, string>> parameters, Action<StatementResult> onResult)
        {
            List<Token> tokens = Tokenize(tsql);
            List<Statement> statements = new List<Statement>();
            int i = 0;
            while (i < tokens.Count)
            {
                if (tokens[i].Text == ";")
                {
                    i++;
                    continue;
                }
                statements.Add(ParseStatement(tsql, tokens, ref i));
            }
            foreach (Statement statement in statements)
            {
                RunStatement(db, statement, parameters, onResult);
            }
        }

        private static void RunStatement(SqliteConnection db, Statement statement, List<KeyValuePair<string, string>> parameters, Action<StatementResult> onResult)
        {
            if (statement.Sql != null)
            {
                onResult(Execute(db, statement.Sql, parameters));
                return;
            }
            bool run;
            if (statement.ObjectName != null)
            {
                List<KeyValuePair<string, string>> name = new List<KeyValuePair<string, string>>
                {
                    new KeyValuePair<string, string>("@name", statement.ObjectName),
                };
                // OBJECT_ID is checked only against tables in sqlite_master, matching the name
                // without case and with any schema dropped. SQL Server's OBJECT_ID also finds
                // views, procedures and other objects, and it resolves the name in the schema
                // given.
                run = Execute(db, "SELECT 1 FROM sqlite_master WHERE type = 'table' AND name = @name COLLATE NOCASE", name).Rows.Count == 0;
            }
            else
            {
                run = (Execute(db, statement.ExistsSql, parameters).Rows.Count > 0) != statement.Negate;
            }
            if (run)
            {
                RunStatement(db, statement.Body, parameters, onResult);
            }
        }

        private static StatementResult Execute(SqliteConnection db, string sql, List<KeyValuePair<string, string>> parameters)
        {
            using (SqliteCommand command = db.CreateCommand())
            {
                command.CommandText = sql;
                foreach (KeyValuePair<string, string> parameter in parameters)
                {
                    command.Parameters.AddWithValue(parameter.Key, (object)parameter.Value ?? DBNull.Value);
                }
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    StatementResult result = new StatementResult();
                    if (reader.FieldCount == 0)
                    {
                        string first = sql.TrimStart().Split(' ', '\t', '\r', '\n')[0].ToUpperInvariant();
                        if (first == "INSERT" || first == "UPDATE" || first == "DELETE")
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
                            // Each value is sent as invariant-culture text, where SQL Server would
                            // return it in its column's own type.
                            row[c] = reader.IsDBNull(c) ? null : Convert.ToString(reader.GetValue(c), CultureInfo.InvariantCulture);
                        }
                        result.Rows.Add(row);
                    }
                    return result;
                }
            }
        }

        // A statement runs up to the next ';'. A guard's statement is the one after the condition.
        private static Statement ParseStatement(string source, List<Token> tokens, ref int i)
        {
            if (!tokens[i].Is("IF"))
            {
                int start = i;
                while (i < tokens.Count && tokens[i].Text != ";")
                {
                    i++;
                }
                return new Statement { Sql = Translate(source, tokens, start, i) };
            }

            Statement guard = new Statement();
            i++;
            if (tokens[i].Is("OBJECT_ID"))
            {
                // OBJECT_ID('[dbo].[Name]') IS NULL
                guard.ObjectName = tokens[i + 2].Text.Trim('\'').Split('.').Last().Trim('[', ']');
                i = Close(tokens, i + 1) + 1;
                if (!tokens[i].Is("IS") || !tokens[i + 1].Is("NULL"))
                {
                    throw new NotSupportedException("The SQL Server stand-in only supports OBJECT_ID(...) IS NULL.");
                }
                i += 2;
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
                int close = Close(tokens, i + 1);
                guard.ExistsSql = Translate(source, tokens, i + 2, close);
                i = close + 1;
            }
            // The body is the one statement that ends at the next ';'. A BEGIN ... END block,
            // which SQL Server accepts as the body of IF, is not grouped here.
            guard.Body = ParseStatement(source, tokens, ref i);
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

        // Writes tokens [start, end) back as SQLite text, keeping the original spacing.
        private static string Translate(string source, List<Token> tokens, int start, int end)
        {
            StringBuilder sql = new StringBuilder();
            string limit = null;
            int previousEnd = -1;
            for (int k = start; k < end; k++)
            {
                Token token = tokens[k];
                if (previousEnd >= 0)
                {
                    sql.Append(source, previousEnd, token.Start - previousEnd);
                }
                previousEnd = token.End;

                if ((token.Is("dbo") || token.Is("[dbo]")) && k + 1 < end && tokens[k + 1].Text == ".")
                {
                    k++;
                    previousEnd = tokens[k].End;
                    continue;
                }
                // Only the one token after TOP becomes the LIMIT value, and it is written at the
                // end of the statement. SQL Server also accepts TOP (expression), PERCENT and WITH
                // TIES.
                if (token.Is("TOP") && k > start && tokens[k - 1].Is("SELECT"))
                {
                    k++;
                    limit = tokens[k].Text;
                    previousEnd = tokens[k].End;
                    continue;
                }
                sql.Append(token.Text);
            }
            if (limit != null)
            {
                sql.Append("\nLIMIT " + limit);
            }
            return sql.ToString();
        }

        private static List<Token> Tokenize(string s)
        {
            List<Token> tokens = new List<Token>();
            int i = 0;
            while (i < s.Length)
            {
                char c = s[i];
                if (char.IsWhiteSpace(c))
                {
                    i++;
                    continue;
                }

                Token token = new Token { Start = i };
                if (c == '\'')
                {
                    // A string; '' inside it is a quote.
                    i++;
                    while (i < s.Length)
                    {
                        if (s[i] == '\'' && i + 1 < s.Length && s[i + 1] == '\'')
                        {
                            i += 2;
                        }
                        else if (s[i++] == '\'')
                        {
                            break;
                        }
                    }
                }
                else if (c == '[')
                {
                    int close = s.IndexOf(']', i + 1);
                    i = close < 0 ? s.Length : close + 1;
                }
                else if (char.IsLetterOrDigit(c) || c == '_')
                {
                    while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_'))
                    {
                        i++;
                    }
                }
                else
                {
                    i++;
                }
                token.End = i;
                token.Text = s.Substring(token.Start, token.End - token.Start);
                tokens.Add(token);
            }
            return tokens;
        }
    }
}
