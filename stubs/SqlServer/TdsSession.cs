// Stand-in for SQL Server: one client connection speaking TDS 7.4 without encryption. It answers
// PRELOGIN and LOGIN7, runs SQL batches and sp_executesql RPCs through TSqlScript on a SQLite
// connection, and sends every result column back as a nullable NVARCHAR(MAX) holding text.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Text;
using Microsoft.Data.Sqlite;

namespace Stubs.SqlServer
{
    public sealed class TdsSession
    {
        private static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        private readonly TcpClient client;
        private readonly NetworkStream stream;
        private readonly string folder;
        private SqliteConnection db;
        private int packetSize = 4096;
        private byte packetId;

        public TdsSession(TcpClient client, string folder)
        {
            this.client = client;
            this.stream = client.GetStream();
            this.folder = folder;
        }

        public void Run()
        {
            try
            {
                while (true)
                {
                    byte type;
                    byte[] message = ReadMessage(out type);
                    if (message == null)
                    {
                        break;
                    }
                    TokenWriter response;
                    try
                    {
                        response = Handle(type, message);
                    }
                    catch (Exception ex) when (!(ex is IOException))
                    {
                        response = new TokenWriter();
                        response.Error(ex.GetType().Name + ": " + ex.Message);
                        response.Done(0xFD, 0x0002, 0, 0);
                    }
                    Send(response);
                }
            }
            catch (Exception)
            {
                // A dropped client or a broken stream ends this connection only.
            }
            finally
            {
                if (db != null)
                {
                    db.Dispose();
                }
                client.Close();
            }
        }

        private TokenWriter Handle(byte type, byte[] message)
        {
            switch (type)
            {
                case 0x12:
                    return PreloginResponse();
                case 0x10:
                    return LoginResponse(message);
                case 0x01:
                    return Batch(message);
                case 0x03:
                    return Rpc(message);
                case 0x06:
                    // The attention reply cancels nothing, because each request has already run to
                    // the end before the next message is read. SQL Server stops the batch that is
                    // running.
                    TokenWriter attention = new TokenWriter();
                    attention.Done(0xFD, 0x0020, 0, 0);
                    return attention;
                // Packet types not listed here get an error reply from Run, where SQL Server would
                // carry them out. One such type is the transaction manager request (14) that
                // SqlClient sends for BeginTransaction.
                default:
                    throw new NotSupportedException("The SQL Server stand-in does not support TDS packet type " + type + ".");
            }
        }

        // Reads packets until one carries the end-of-message bit; null when the client has gone.
        private byte[] ReadMessage(out byte type)
        {
            MemoryStream message = new MemoryStream();
            byte[] header = new byte[8];
            type = 0;
            while (true)
            {
                if (!ReadExactly(header, 8))
                {
                    return null;
                }
                type = header[0];
                int length = (header[2] << 8) | header[3];
                byte[] body = new byte[length - 8];
                if (!ReadExactly(body, body.Length))
                {
                    return null;
                }
                message.Write(body, 0, body.Length);
                if ((header[1] & 0x01) != 0)
                {
                    return message.ToArray();
                }
            }
        }

        private bool ReadExactly(byte[] buffer, int count)
        {
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n <= 0)
                {
                    return false;
                }
                read += n;
            }
            return true;
        }

        // Sends a tabular result (type 4), cut into packets of the negotiated size.
        private void Send(TokenWriter tokens)
        {
            byte[] data = tokens.ToArray();
            int room = packetSize - 8;
            int offset = 0;
            do
            {
                int n = Math.Min(room, data.Length - offset);
                bool last = offset + n >= data.Length;
                byte[] packet = new byte[n + 8];
                packet[0] = 0x04;
                packet[1] = (byte)(last ? 0x01 : 0x00);
                packet[2] = (byte)((n + 8) >> 8);
                packet[3] = (byte)(n + 8);
                packet[6] = ++packetId;
                Buffer.BlockCopy(data, offset, packet, 8, n);
                stream.Write(packet, 0, packet.Length);
                offset += n;
            }
            while (offset < data.Length);
        }

        // VERSION 15.0.2000, ENCRYPTION NOT_SUP, INSTOPT ok, THREADID 0, MARS off.
        private static TokenWriter PreloginResponse()
        {
            TokenWriter w = new TokenWriter();
            byte[][] options =
            {
                new byte[] { 15, 0, 0x07, 0xD0, 0, 0 },
                new byte[] { 0x02 },
                new byte[] { 0x00 },
                new byte[] { 0, 0, 0, 0 },
                new byte[] { 0x00 },
            };
            int offset = options.Length * 5 + 1;
            for (int i = 0; i < options.Length; i++)
            {
                w.Byte((byte)i);
                w.Byte((byte)(offset >> 8));
                w.Byte((byte)offset);
                w.Byte(0);
                w.Byte((byte)options[i].Length);
                offset += options[i].Length;
            }
            w.Byte(0xFF);
            foreach (byte[] option in options)
            {
                w.Bytes(option);
            }
            return w;
        }

        // Accepts any login; takes the packet size and database name from the LOGIN7 record, and opens
        // that database's SQLite file.
        private TokenWriter LoginResponse(byte[] login)
        {
            int requestedSize = BitConverter.ToInt32(login, 8);
            int dbOffset = BitConverter.ToUInt16(login, 68);
            int dbLength = BitConverter.ToUInt16(login, 70);
            string database = dbLength > 0 ? Encoding.Unicode.GetString(login, dbOffset, dbLength * 2) : "master";
            // A database with no file yet gets a new, empty SQLite file, because
            // Microsoft.Data.Sqlite opens read-write-create by default. SQL Server would refuse a
            // login to a database that does not exist.
            db = new SqliteConnection("Data Source=" + Path.Combine(folder, database + ".db"));
            db.Open();

            TokenWriter w = new TokenWriter();
            w.EnvChange(1, database, "master");
            w.Byte(0xE3);
            w.UShort(3 + Collation.Length);
            w.Byte(7);
            w.Byte((byte)Collation.Length);
            w.Bytes(Collation);
            w.Byte(0);

            string program = "Microsoft SQL Server";
            w.Byte(0xAD);
            w.UShort(1 + 4 + 1 + program.Length * 2 + 4);
            w.Byte(1);
            w.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            w.BVarChar(program);
            w.Bytes(new byte[] { 15, 0, 0x07, 0xD0 });

            if (requestedSize >= 512 && requestedSize <= 32767)
            {
                packetSize = requestedSize;
            }
            w.EnvChange(4, packetSize.ToString(CultureInfo.InvariantCulture), "4096");
            w.Done(0xFD, 0, 0, 0);
            return w;
        }

        // SQL batch: ALL_HEADERS, then the text in UTF-16.
        private TokenWriter Batch(byte[] message)
        {
            int start = BitConverter.ToInt32(message, 0);
            string sql = Encoding.Unicode.GetString(message, start, message.Length - start);
            TokenWriter w = new TokenWriter();
            Execute(w, sql, new List<KeyValuePair<string, string>>(), false);
            return w;
        }

        // RPC: only sp_executesql, which SqlClient calls by its id (10), with @stmt, @params and then
        // the named values.
        private TokenWriter Rpc(byte[] message)
        {
            RpcReader r = new RpcReader(message, BitConverter.ToInt32(message, 0));
            if (r.UShort() != 0xFFFF || r.UShort() != 10)
            {
                throw new NotSupportedException("The SQL Server stand-in only runs sp_executesql.");
            }
            r.UShort();
            List<KeyValuePair<string, string>> parameters = new List<KeyValuePair<string, string>>();
            while (!r.AtEnd)
            {
                string paramName = r.Chars(r.Byte());
                r.Byte();
                parameters.Add(new KeyValuePair<string, string>(paramName, r.Value()));
            }
            string sql = parameters[0].Value;
            parameters.RemoveRange(0, 2);
            TokenWriter w = new TokenWriter();
            Execute(w, sql, parameters, true);
            return w;
        }

        // Runs the script; each statement ends in DONE (batch) or DONEINPROC (RPC), then the final
        // DONE or RETURNSTATUS and DONEPROC. The first error stops the script.
        private void Execute(TokenWriter w, string sql, List<KeyValuePair<string, string>> parameters, bool rpc)
        {
            byte doneToken = rpc ? (byte)0xFF : (byte)0xFD;
            try
            {
                TSqlScript.Run(db, sql, parameters, result =>
                {
                    if (result.Columns != null)
                    {
                        w.ColumnMetadata(result.Columns);
                        foreach (string[] row in result.Rows)
                        {
                            w.Row(row);
                        }
                        w.Done(doneToken, 0x0011, 0xC1, result.Rows.Count);
                    }
                    else if (result.RecordsAffected >= 0)
                    {
                        w.Done(doneToken, 0x0011, 0xC3, result.RecordsAffected);
                    }
                    else
                    {
                        w.Done(doneToken, 0x0001, 0, 0);
                    }
                });
            }
            catch (Exception ex)
            {
                // A SqliteException passes on SQLite's own message, so clients see SQLite's
                // wording rather than SQL Server's.
                w.Error(ex is SqliteException ? ex.Message : ex.GetType().Name + ": " + ex.Message);
                w.Done(rpc ? (byte)0xFE : (byte)0xFD, 0x0002, 0, 0);
                return;
            }
            if (rpc)
            {
                w.Byte(0x79);
                w.Int(0);
                w.Done(0xFE, 0, 0, 0);
            }
            else
            {
                w.Done(0xFD, 0, 0, 0);
            }
        }

        // Builds the token stream of one response.
        private sealed class TokenWriter
        {
            private readonly MemoryStream buffer = new MemoryStream();

            public byte[] ToArray()
            {
                return buffer.ToArray();
            }

            public void Byte(byte value)
            {
                buffer.WriteByte(value);
            }

            public void Bytes(byte[] value)
            {
                buffer.Write(value, 0, value.Length);
            }

            public void UShort(int value)
            {
                Bytes(BitConverter.GetBytes((ushort)value));
            }

            public void Int(int value)
            {
                Bytes(BitConverter.GetBytes(value));
            }

            public void BVarChar(string value)
            {
                Byte((byte)value.Length);
                Bytes(Encoding.Unicode.GetBytes(value));
            }

            public void EnvChange(byte type, string newValue, string oldValue)
            {
                Byte(0xE3);
                UShort(3 + (newValue.Length + oldValue.Length) * 2);
                Byte(type);
                BVarChar(newValue);
                BVarChar(oldValue);
            }

            public void Done(byte token, int status, int command, long count)
            {
                Byte(token);
                UShort(status);
                UShort(command);
                Bytes(BitConverter.GetBytes(count));
            }

            public void Error(string text)
            {
                string server = "SqlServerStub";
                Byte(0xAA);
                UShort(4 + 1 + 1 + 2 + text.Length * 2 + 1 + server.Length * 2 + 1 + 4);
                Int(50000);
                Byte(1);
                Byte(16);
                UShort(text.Length);
                Bytes(Encoding.Unicode.GetBytes(text));
                BVarChar(server);
                BVarChar("");
                Int(1);
            }

            // Every column is a nullable NVARCHAR(MAX).
            public void ColumnMetadata(IList<string> columns)
            {
                Byte(0x81);
                UShort(columns.Count);
                foreach (string column in columns)
                {
                    Int(0);
                    UShort(0x0001);
                    Byte(0xE7);
                    UShort(0xFFFF);
                    Bytes(Collation);
                    BVarChar(column);
                }
            }

            // Values as PLP: total length, one chunk, terminator; NULL as the PLP null length.
            public void Row(string[] values)
            {
                Byte(0xD1);
                foreach (string value in values)
                {
                    if (value == null)
                    {
                        Bytes(BitConverter.GetBytes(ulong.MaxValue));
                        continue;
                    }
                    byte[] data = Encoding.Unicode.GetBytes(value);
                    Bytes(BitConverter.GetBytes((ulong)data.Length));
                    if (data.Length > 0)
                    {
                        Int(data.Length);
                        Bytes(data);
                    }
                    Int(0);
                }
            }
        }

        // Reads RPC parameters. The project sends only strings, which SqlClient types as NVARCHAR
        // (NCHAR, VARCHAR and CHAR read the same way); NULL is the null length.
        private sealed class RpcReader
        {
            private readonly byte[] data;
            private int pos;

            public RpcReader(byte[] data, int pos)
            {
                this.data = data;
                this.pos = pos;
            }

            public bool AtEnd
            {
                get
                {
                    return pos >= data.Length;
                }
            }

            public byte Byte()
            {
                return data[pos++];
            }

            public int UShort()
            {
                int value = BitConverter.ToUInt16(data, pos);
                pos += 2;
                return value;
            }

            public string Chars(int count)
            {
                string value = Encoding.Unicode.GetString(data, pos, count * 2);
                pos += count * 2;
                return value;
            }

            // TYPE_INFO (type, maximum length, collation), then the value: a length and the bytes,
            // or PLP for a MAX type.
            public string Value()
            {
                byte type = Byte();
                bool unicode = type == 0xE7 || type == 0xEF;
                if (!unicode && type != 0xA7 && type != 0xAF)
                {
                    throw new NotSupportedException("The SQL Server stand-in does not support parameter type 0x" + type.ToString("X2") + ".");
                }
                int maxLength = UShort();
                pos += 5;
                byte[] bytes;
                if (maxLength == 0xFFFF)
                {
                    bytes = Plp();
                }
                else
                {
                    int length = UShort();
                    bytes = length == 0xFFFF ? null : Take(length);
                }
                if (bytes == null)
                {
                    return null;
                }
                return unicode ? Encoding.Unicode.GetString(bytes) : Encoding.Latin1.GetString(bytes);
            }

            private byte[] Take(int count)
            {
                byte[] value = new byte[count];
                Buffer.BlockCopy(data, pos, value, 0, count);
                pos += count;
                return value;
            }

            private byte[] Plp()
            {
                ulong total = BitConverter.ToUInt64(data, pos);
                pos += 8;
                if (total == ulong.MaxValue)
                {
                    return null;
                }
                MemoryStream value = new MemoryStream();
                while (true)
                {
                    int chunk = BitConverter.ToInt32(data, pos);
                    pos += 4;
                    if (chunk == 0)
                    {
                        return value.ToArray();
                    }
                    value.Write(data, pos, chunk);
                    pos += chunk;
                }
            }
        }
    }
}
