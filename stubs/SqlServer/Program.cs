// SQL Server stand-in (not SQL Server): a small TDS 7.4 server on a loopback port that hands
// the work on to SQLite. It builds the database from Grocery.sql, keeps each CREATE PROCEDURE
// body and runs it with the call's parameters, runs SQL batches and sp_executesql, and answers
// with the rows, scalars and affected-row counts that SQLite gives.
// Usage: SqlServer PORT SCHEMA.sql DATABASE.db   (a missing database file is created anew)
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

/// <summary>
/// Builds the SQLite tables from the schema only when the database file is new, but reads every
/// procedure body and each table's declared column types again on every start. Each client gets its
/// own thread that reads whole TDS messages and answers pre-login and login with fixed tokens. SQL
/// batches and RPC calls run under one shared lock, so the single SQLite connection serves one
/// request at a time, unlike SQL Server. Each statement's result goes back as column metadata, rows
/// and a DONE token, or as a DONE carrying its affected-row count.
/// </summary>
static class Program
{
    static readonly Dictionary<string, string> Procedures = new(StringComparer.OrdinalIgnoreCase);
    static readonly Dictionary<string, string> DeclaredTypes = new(StringComparer.OrdinalIgnoreCase);
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    static readonly object Gate = new();
    static SqliteConnection Db = null!;

    static void Main(string[] args)
    {
        int port = int.Parse(args[0]);
        bool fresh = !File.Exists(args[2]);
        Db = new SqliteConnection("Data Source=" + args[2] + ";Pooling=False");
        Db.Open();
        Run("PRAGMA foreign_keys = ON");
        foreach (var batch in Regex.Split(File.ReadAllText(args[1]), @"^\s*GO\s*$", RegexOptions.Multiline))
        {
            var proc = Regex.Match(batch, @"^\s*(?:--[^\n]*\n\s*)*CREATE\s+PROCEDURE\s+(\w+)[\s\S]*?^AS\s*$([\s\S]*)",
                RegexOptions.Multiline | RegexOptions.IgnoreCase);
            if (proc.Success)
                Procedures[proc.Groups[1].Value] = proc.Groups[2].Value;
            else if (fresh && batch.Trim().Length > 0)
                Run(batch);
        }
        using (var cmd = new SqliteCommand("SELECT m.name, p.name, p.type FROM sqlite_master m, pragma_table_info(m.name) p WHERE m.type = 'table'", Db))
        using (var r = cmd.ExecuteReader())
            while (r.Read())
                DeclaredTypes[r.GetString(0) + "." + r.GetString(1)] = r.GetString(2);
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine("listening on 127.0.0.1," + port);
        while (true)
        {
            var client = listener.AcceptTcpClient();
            new Thread(() => Serve(client)) { IsBackground = true }.Start();
        }
    }

    static void Run(string sql)
    {
        using var cmd = new SqliteCommand(sql, Db);
        cmd.ExecuteNonQuery();
    }

    static void Serve(TcpClient client)
    {
        using var stream = client.GetStream();
        try
        {
            while (true)
            {
                var (type, message) = ReadMessage(stream);
                var reply = new MemoryStream();
                var w = new BinaryWriter(reply, Encoding.Unicode);
                switch (type)
                {
                    case 0x12: PreLogin(w); break;
                    // Login is answered with the same tokens whatever the packet holds: user,
                    // password and database are never checked, unlike SQL Server, which
                    // authenticates the login.
                    case 0x10: Login(w); break;
                    case 0x01: lock (Gate) Batch(w, Encoding.Unicode.GetString(message[AllHeaders(message)..])); break;
                    case 0x03: lock (Gate) Rpc(w, message); break;
                    default: Done(w, 0xFD, 0, 0, 0); break;
                }
                Send(stream, reply.ToArray());
            }
        }
        catch (EndOfStreamException) { }
        catch (IOException) { }
        finally { client.Close(); }
    }

    static (int, byte[]) ReadMessage(Stream s)
    {
        var body = new MemoryStream();
        int type;
        while (true)
        {
            var header = ReadExactly(s, 8);
            type = header[0];
            int length = (header[2] << 8) | header[3];
            body.Write(ReadExactly(s, length - 8));
            if ((header[1] & 0x01) != 0) return (type, body.ToArray());
        }
    }

    static byte[] ReadExactly(Stream s, int n)
    {
        var buffer = new byte[n];
        for (int got = 0; got < n;)
        {
            int k = s.Read(buffer, got, n - got);
            if (k == 0) throw new EndOfStreamException();
            got += k;
        }
        return buffer;
    }

    static void Send(Stream s, byte[] data)
    {
        const int max = 8000 - 8;
        int id = 1;
        for (int offset = 0; offset < data.Length || offset == 0; offset += max)
        {
            int n = Math.Min(max, data.Length - offset);
            bool last = offset + n >= data.Length;
            var header = new byte[] { 0x04, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, (byte)id++, 0 };
            s.Write(header);
            s.Write(data, offset, n);
            if (last) break;
        }
        s.Flush();
    }

    static int AllHeaders(byte[] m) => BitConverter.ToInt32(m, 0);

    static void PreLogin(BinaryWriter w)
    {
        // Options: VERSION (6 bytes), ENCRYPTION (not supported), INSTOPT, THREADID (empty), MARS.
        byte[][] values = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, Array.Empty<byte>(), new byte[] { 0 } };
        int offset = values.Length * 5 + 1;
        for (int i = 0; i < values.Length; i++)
        {
            w.Write((byte)i);
            w.Write(BigEndian(offset));
            w.Write(BigEndian(values[i].Length));
            offset += values[i].Length;
        }
        w.Write((byte)0xFF);
        foreach (var v in values) w.Write(v);
    }

    static byte[] BigEndian(int v) => new[] { (byte)(v >> 8), (byte)v };

    static void Login(BinaryWriter w)
    {
        EnvChange(w, 1, "Grocery", "master");
        w.Write(new byte[] { 0xE3, 0x08, 0x00, 0x07, 0x05 });
        w.Write(Collation);
        w.Write((byte)0);
        var ack = new MemoryStream();
        var a = new BinaryWriter(ack, Encoding.Unicode);
        a.Write((byte)1);
        a.Write(new byte[] { 0x74, 0, 0, 4 });
        BVarChar(a, "Grocery stand-in");
        a.Write(new byte[] { 15, 0, 0, 0 });
        w.Write((byte)0xAD);
        w.Write((ushort)ack.Length);
        w.Write(ack.ToArray());
        EnvChange(w, 4, "8000", "8000");
        Done(w, 0xFD, 0, 0, 0);
    }

    static void EnvChange(BinaryWriter w, byte type, string value, string old)
    {
        w.Write((byte)0xE3);
        w.Write((ushort)(3 + 2 * (value.Length + old.Length)));
        w.Write(type);
        BVarChar(w, value);
        BVarChar(w, old);
    }

    static void BVarChar(BinaryWriter w, string s)
    {
        w.Write((byte)s.Length);
        w.Write(Encoding.Unicode.GetBytes(s));
    }

    static void Done(BinaryWriter w, byte token, ushort status, ushort command, long count)
    {
        w.Write(token);
        w.Write(status);
        w.Write(command);
        w.Write(count);
    }

    /// <summary>
    /// Every failure is sent as error number 50000, state 1, severity 16, with SQLite's message
    /// text, whereas SQL Server gives each kind of error its own number.
    /// </summary>
    static void Error(BinaryWriter w, string message)
    {
        var e = new MemoryStream();
        var b = new BinaryWriter(e, Encoding.Unicode);
        b.Write(50000);
        b.Write((byte)1);
        b.Write((byte)16);
        b.Write((ushort)message.Length);
        b.Write(Encoding.Unicode.GetBytes(message));
        BVarChar(b, "Grocery stand-in");
        BVarChar(b, "");
        b.Write(1);
        w.Write((byte)0xAA);
        w.Write((ushort)e.Length);
        w.Write(e.ToArray());
    }

    static void Batch(BinaryWriter w, string sql)
    {
        try
        {
            foreach (var statement in Statements(sql))
                Execute(w, statement, new Dictionary<string, object?>(), 0xFD);
            Done(w, 0xFD, 0, 0, 0);
        }
        catch (Exception e)
        {
            Error(w, e.Message);
            Done(w, 0xFD, 0x02, 0, 0);
        }
    }

    static void Rpc(BinaryWriter w, byte[] m)
    {
        var r = new BinaryReader(new MemoryStream(m), Encoding.Unicode);
        r.BaseStream.Position = AllHeaders(m);
        int nameLength = r.ReadUInt16();
        string name = nameLength == 0xFFFF ? "#" + r.ReadUInt16() : Encoding.Unicode.GetString(r.ReadBytes(2 * nameLength));
        r.ReadUInt16();
        var values = new List<(string, object?)>();
        while (r.BaseStream.Position < m.Length)
            values.Add(ReadParameter(r));
        try
        {
            string body;
            var parameters = new Dictionary<string, object?>();
            if (name == "#10")
            {
                body = (string)values[0].Item2!;
                values.RemoveRange(0, 2);
            }
            else if (!Procedures.TryGetValue(name.Split('.').Last().Trim('[', ']'), out body!))
                throw new Exception("Could not find stored procedure '" + name + "'.");
            foreach (var (key, value) in values)
                parameters.Add(key, value);
            foreach (var statement in Statements(body))
                Execute(w, statement, parameters, 0xFF);
            // The return status is always 0 and no output parameters are sent back, while SQL
            // Server returns the procedure's RETURN value and OUTPUT parameters.
            w.Write((byte)0x79);
            w.Write(0);
            Done(w, 0xFE, 0, 0, 0);
        }
        catch (Exception e)
        {
            Error(w, e.Message);
            Done(w, 0xFE, 0x02, 0, 0);
        }
    }

    static (string, object?) ReadParameter(BinaryReader r)
    {
        string name = Encoding.Unicode.GetString(r.ReadBytes(2 * r.ReadByte()));
        r.ReadByte();
        byte type = r.ReadByte();
        switch (type)
        {
            case 0x26: case 0x6D: case 0x68:
            {
                r.ReadByte();
                int n = r.ReadByte();
                var v = r.ReadBytes(n);
                if (n == 0) return (name, null);
                if (type == 0x6D) return (name, n == 4 ? BitConverter.ToSingle(v) : BitConverter.ToDouble(v));
                long x = n == 1 ? v[0] : n == 2 ? BitConverter.ToInt16(v) : n == 4 ? BitConverter.ToInt32(v) : BitConverter.ToInt64(v);
                return (name, x);
            }
            case 0x6C: case 0x6A:
            {
                r.ReadByte(); r.ReadByte();
                int scale = r.ReadByte();
                int n = r.ReadByte();
                if (n == 0) return (name, null);
                bool positive = r.ReadByte() == 1;
                var magnitude = new System.Numerics.BigInteger(r.ReadBytes(n - 1), isUnsigned: true);
                decimal d = (decimal)magnitude / (decimal)Math.Pow(10, scale);
                if (!positive) d = -d;
                return (name, d == decimal.Truncate(d) ? (object)(long)d : (double)d);
            }
            case 0xE7: case 0xEF: case 0xA7: case 0xAF:
            {
                int max = r.ReadUInt16();
                r.ReadBytes(5);
                var enc = type >= 0xE7 ? Encoding.Unicode : Encoding.Latin1;
                if (max == 0xFFFF)
                {
                    if (r.ReadUInt64() == ulong.MaxValue) return (name, null);
                    var data = new MemoryStream();
                    for (int chunk; (chunk = r.ReadInt32()) != 0;)
                        data.Write(r.ReadBytes(chunk));
                    return (name, enc.GetString(data.ToArray()));
                }
                int len = r.ReadUInt16();
                return (name, len == 0xFFFF ? null : enc.GetString(r.ReadBytes(len)));
            }
            case 0x63:
            {
                r.ReadInt32();
                r.ReadBytes(5);
                int len = r.ReadInt32();
                return (name, len < 0 ? null : Encoding.Unicode.GetString(r.ReadBytes(len)));
            }
            default:
                throw new NotSupportedException("parameter type 0x" + type.ToString("X2"));
        }
    }

    static IEnumerable<string> Statements(string sql)
    {
        var parts = new List<string>();
        var current = new StringBuilder();
        bool quoted = false;
        foreach (char c in sql)
        {
            if (c == '\'') quoted = !quoted;
            if (c == ';' && !quoted) { parts.Add(current.ToString()); current.Clear(); }
            else current.Append(c);
        }
        parts.Add(current.ToString());
        // T-SQL allows INSERT without INTO; SQLite does not.
        return parts.Where(p => p.Trim().Length > 0)
            .Select(p => Regex.Replace(p, @"^(\s*INSERT)\s+(?!INTO\b)", "$1 INTO ", RegexOptions.IgnoreCase));
    }

    static void Execute(BinaryWriter w, string sql, Dictionary<string, object?> parameters, byte doneToken)
    {
        using var cmd = new SqliteCommand(sql, Db);
        foreach (var (key, value) in parameters)
            if (Regex.IsMatch(sql, Regex.Escape(key) + @"\b", RegexOptions.IgnoreCase))
                cmd.Parameters.AddWithValue(key, value ?? DBNull.Value);
        using var reader = cmd.ExecuteReader();
        string verb = sql.TrimStart().Split(' ', '\n', '\r', '\t')[0].ToUpperInvariant();
        if (reader.FieldCount == 0)
        {
            ushort command = verb switch { "INSERT" => 0xC3, "UPDATE" => 0xC5, "DELETE" => 0xC4, _ => 0 };
            Done(w, doneToken, (ushort)(command == 0 ? 0x01 : 0x11), command, Math.Max(0, reader.RecordsAffected));
            return;
        }
        var rows = new List<object?[]>();
        while (reader.Read())
        {
            var row = new object?[reader.FieldCount];
            for (int i = 0; i < row.Length; i++)
                row[i] = reader.IsDBNull(i) ? null : reader.GetValue(i);
            rows.Add(row);
        }
        var schema = reader.GetSchemaTable();
        var types = new string[reader.FieldCount];
        w.Write((byte)0x81);
        w.Write((ushort)types.Length);
        for (int i = 0; i < types.Length; i++)
        {
            var info = schema.Rows[i];
            DeclaredTypes.TryGetValue(info["BaseTableName"] + "." + info["BaseColumnName"], out var declared);
            // A column with no table column behind it is typed from its first non-null value, and
            // one holding only nulls becomes nvarchar, where SQL Server would report the
            // expression's own type.
            types[i] = declared ?? TypeOf(rows.Select(row => row[i]).FirstOrDefault(v => v != null));
            w.Write(0);
            w.Write((ushort)0x0009);
            TypeInfo(w, types[i]);
            BVarChar(w, reader.GetName(i));
        }
        foreach (var row in rows)
        {
            w.Write((byte)0xD1);
            for (int i = 0; i < row.Length; i++)
                Value(w, types[i], row[i]);
        }
        Done(w, doneToken, 0x11, 0xC1, rows.Count);
    }

    static string TypeOf(object? value) => value switch
    {
        long l => l is >= int.MinValue and <= int.MaxValue ? "int" : "bigint",
        double => "float",
        _ => "nvarchar",
    };

    static (int precision, int scale) DecimalShape(string type)
    {
        var m = Regex.Match(type, @"\((\d+)\s*,\s*(\d+)\)");
        return m.Success ? (int.Parse(m.Groups[1].Value), int.Parse(m.Groups[2].Value)) : (18, 0);
    }

    static int Size(string type)
    {
        type = type.ToLowerInvariant();
        if (type.StartsWith("bigint")) return 8;
        if (type.StartsWith("smallint")) return 2;
        if (type.StartsWith("tinyint") || type.StartsWith("bit")) return 1;
        if (type.StartsWith("int")) return 4;
        if (type.StartsWith("float") || type.StartsWith("real")) return -8;
        if (type.StartsWith("decimal") || type.StartsWith("numeric") || type.StartsWith("money"))
        {
            int p = DecimalShape(type).precision;
            return -(p <= 9 ? 5 : p <= 19 ? 9 : p <= 28 ? 13 : 17) * 100;
        }
        return 0;
    }

    static void TypeInfo(BinaryWriter w, string type)
    {
        int size = Size(type);
        if (size > 0) { w.Write((byte)0x26); w.Write((byte)size); }
        else if (size == -8) { w.Write((byte)0x6D); w.Write((byte)8); }
        else if (size < 0)
        {
            var (p, s) = DecimalShape(type);
            w.Write((byte)0x6A); w.Write((byte)(-size / 100)); w.Write((byte)p); w.Write((byte)s);
        }
        else { w.Write((byte)0xE7); w.Write((ushort)8000); w.Write(Collation); }
    }

    static void Value(BinaryWriter w, string type, object? value)
    {
        int size = Size(type);
        if (size > 0)
        {
            if (value == null) { w.Write((byte)0); return; }
            long v = Convert.ToInt64(value, CultureInfo.InvariantCulture);
            w.Write((byte)size);
            if (size == 8) w.Write(v); else if (size == 4) w.Write((int)v); else if (size == 2) w.Write((short)v); else w.Write((byte)v);
        }
        else if (size == -8)
        {
            if (value == null) { w.Write((byte)0); return; }
            w.Write((byte)8);
            w.Write(Convert.ToDouble(value, CultureInfo.InvariantCulture));
        }
        else if (size < 0)
        {
            if (value == null) { w.Write((byte)0); return; }
            int length = -size / 100;
            decimal d = Convert.ToDecimal(value, CultureInfo.InvariantCulture);
            var magnitude = new System.Numerics.BigInteger(Math.Round(Math.Abs(d) * (decimal)Math.Pow(10, DecimalShape(type).scale)));
            var bytes = new byte[length - 1];
            magnitude.ToByteArray(isUnsigned: true).CopyTo(bytes, 0);
            w.Write((byte)length);
            w.Write((byte)(d < 0 ? 0 : 1));
            w.Write(bytes);
        }
        else
        {
            if (value == null) { w.Write((ushort)0xFFFF); return; }
            var bytes = Encoding.Unicode.GetBytes(Convert.ToString(value, CultureInfo.InvariantCulture)!);
            w.Write((ushort)bytes.Length);
            w.Write(bytes);
        }
    }
}
