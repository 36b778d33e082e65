// Part of the SQL Server stand-in: one TDS connection (PRELOGIN, LOGIN7, SQL batch, RPC
// sp_executesql, attention), with the results of Sql.Execute written as TDS tokens.
using System.Net.Sockets;
using System.Text;
using Microsoft.Data.Sqlite;

class TdsSession
{
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

    readonly NetworkStream stream;
    int packetSize = 4096;
    string database = "diplomka";
    SqliteConnection db;

    public TdsSession(TcpClient client)
    {
        stream = client.GetStream();
    }

    public void Run()
    {
        try
        {
            while (true)
            {
                byte[] msg = ReadMessage(out byte type);
                switch (type)
                {
                    case 0x12: PreLogin(); break;
                    case 0x10: Login(msg); break;
                    case 0x01: Batch(msg); break;
                    case 0x03: Rpc(msg); break;
                    // An attention is answered at once and cancels nothing, because each batch is
                    // executed and answered in full before the next message is read; SQL Server
                    // stops the running request.
                    case 0x06: Send(Done(0xFD, 0x0020, 0)); break;
                    default: Send(Error($"Unsupported TDS message type 0x{type:X2}.", 0xFD)); break;
                }
            }
        }
        finally
        {
            db?.Dispose();
        }
    }

    byte[] ReadMessage(out byte type)
    {
        var body = new MemoryStream();
        byte[] header = new byte[8];
        while (true)
        {
            stream.ReadExactly(header, 0, 8);
            type = header[0];
            int length = (header[2] << 8) | header[3];
            byte[] data = new byte[length - 8];
            stream.ReadExactly(data, 0, data.Length);
            body.Write(data);
            if ((header[1] & 0x01) != 0)
                return body.ToArray();
        }
    }

    void Send(byte[] payload)
    {
        int chunk = packetSize - 8;
        int offset = 0;
        byte packetId = 1;
        do
        {
            int n = Math.Min(chunk, payload.Length - offset);
            bool last = offset + n >= payload.Length;
            byte[] packet = new byte[n + 8];
            packet[0] = 0x04;
            packet[1] = (byte)(last ? 0x01 : 0x00);
            packet[2] = (byte)((n + 8) >> 8);
            packet[3] = (byte)((n + 8) & 0xFF);
            packet[6] = packetId++;
            Array.Copy(payload, offset, packet, 8, n);
            stream.Write(packet);
            offset += n;
        } while (offset < payload.Length);
    }

    void PreLogin()
    {
        // VERSION, ENCRYPTION (not supported), INSTOPT, MARS, terminator, then their data.
        byte[][] data = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 0x02 }, new byte[] { 0x00 }, new byte[] { 0x00 } };
        byte[] tokens = { 0x00, 0x01, 0x02, 0x04 };
        var w = new Writer();
        int offset = tokens.Length * 5 + 1;
        for (int i = 0; i < tokens.Length; i++)
        {
            w.Byte(tokens[i]);
            w.UInt16BE(offset);
            w.UInt16BE(data[i].Length);
            offset += data[i].Length;
        }
        w.Byte(0xFF);
        foreach (var d in data)
            w.Bytes(d);
        Send(w.ToArray());
    }

    void Login(byte[] msg)
    {
        int requested = BitConverter.ToInt32(msg, 8);
        byte[] tdsVersion = { msg[7], msg[6], msg[5], msg[4] };
        bool extensions = (msg[27] & 0x10) != 0;
        int dbOffset = BitConverter.ToUInt16(msg, 68), dbLength = BitConverter.ToUInt16(msg, 70);
        if (dbLength > 0)
            database = Encoding.Unicode.GetString(msg, dbOffset, dbLength * 2);
        int oldSize = packetSize;
        if (requested >= 512 && requested <= 32767)
            packetSize = requested;

        // Any login is accepted without checking user or password, and every database name opens
        // the same file; SQL Server authenticates the login and refuses a database it does not
        // have.
        db = Sql.Open(Program.DatabasePath);
        Console.WriteLine($"login to database {database} answered");

        var w = new Writer();
        w.EnvChange(1, database, "master");
        w.Byte(0xE3); w.UInt16(8); w.Byte(7); w.Byte(5); w.Bytes(Collation); w.Byte(0);
        w.EnvChange(4, packetSize.ToString(), oldSize.ToString());
        var ack = new Writer();
        ack.Byte(0x01); ack.Bytes(tdsVersion); ack.BVarchar("Microsoft SQL Server"); ack.Bytes(new byte[] { 15, 0, 0x07, 0xD0 });
        byte[] ackBytes = ack.ToArray();
        w.Byte(0xAD); w.UInt16(ackBytes.Length); w.Bytes(ackBytes);
        if (extensions)
            w.Bytes(new byte[] { 0xAE, 0xFF });
        w.Bytes(Done(0xFD, 0, 0));
        Send(w.ToArray());
    }

    static int SkipAllHeaders(byte[] msg)
    {
        return msg.Length >= 4 ? BitConverter.ToInt32(msg, 0) : 0;
    }

    void Batch(byte[] msg)
    {
        int start = SkipAllHeaders(msg);
        string sql = Encoding.Unicode.GetString(msg, start, msg.Length - start);
        Send(Results(sql, new Dictionary<string, object>(), false));
    }

    void Rpc(byte[] msg)
    {
        var r = new Reader(msg, SkipAllHeaders(msg));
        int nameLength = r.UInt16();
        string proc = nameLength == 0xFFFF ? (r.UInt16() == 10 ? "sp_executesql" : "?") : r.Chars(nameLength);
        r.UInt16();
        var values = new List<KeyValuePair<string, object>>();
        while (!r.End)
        {
            string name = r.Chars(r.Byte());
            r.Byte();
            values.Add(new KeyValuePair<string, object>(name, r.TypedValue()));
        }
        // Only sp_executesql is run; any other procedure gets this error, where SQL Server would
        // execute it if it exists.
        if (!proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) || values.Count == 0)
        {
            Send(Error($"Could not find stored procedure '{proc}'.", 0xFE));
            return;
        }
        var parameters = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        for (int i = 2; i < values.Count; i++)
            parameters[values[i].Key] = values[i].Value;
        Send(Results((string)values[0].Value, parameters, true));
    }

    byte[] Results(string sql, Dictionary<string, object> parameters, bool rpc)
    {
        byte doneToken = rpc ? (byte)0xFF : (byte)0xFD;
        List<Sql.Result> results;
        try
        {
            results = Sql.Execute(db, sql, parameters, database);
        }
        catch (SqliteException e)
        {
            return Error(e.Message, rpc ? (byte)0xFE : (byte)0xFD);
        }

        var w = new Writer();
        for (int i = 0; i < results.Count; i++)
        {
            Sql.Result res = results[i];
            if (res.Columns != null)
                WriteRows(w, res);
            int status = 0x0010 | (i < results.Count - 1 ? 0x0001 : 0);
            w.Bytes(Done(doneToken, status, res.Count));
        }
        if (results.Count == 0 && !rpc)
            w.Bytes(Done(0xFD, 0, 0));
        if (rpc)
        {
            // The return status is always 0 and no OUTPUT parameter values are sent, unlike SQL
            // Server's sp_executesql, which returns them.
            w.Byte(0x79); w.Int32(0);
            w.Bytes(Done(0xFE, 0, 0));
        }
        return w.ToArray();
    }

    static void WriteRows(Writer w, Sql.Result res)
    {
        w.Byte(0x81);
        w.UInt16(res.Columns.Length);
        foreach (var c in res.Columns)
        {
            w.Int32(0);
            w.UInt16(0x0001);
            switch (c.Kind)
            {
                case Sql.Kind.Int: w.Byte(0x26); w.Byte(c.Size); break;
                case Sql.Kind.Float: w.Byte(0x6D); w.Byte(8); break;
                case Sql.Kind.DateTime: w.Byte(0x6F); w.Byte(8); break;
                default: w.Byte(0xE7); w.UInt16(c.Size == 0 ? 0xFFFF : 8000); w.Bytes(Collation); break;
            }
            w.BVarchar(c.Name);
        }
        foreach (object[] row in res.Rows)
        {
            w.Byte(0xD1);
            for (int i = 0; i < row.Length; i++)
                WriteValue(w, res.Columns[i], row[i]);
        }
    }

    static void WriteValue(Writer w, Sql.Column c, object v)
    {
        switch (c.Kind)
        {
            case Sql.Kind.Int:
                if (v == null) { w.Byte(0); break; }
                w.Byte(c.Size);
                if (c.Size == 8) w.Bytes(BitConverter.GetBytes((long)v)); else w.Int32((int)(long)v);
                break;
            case Sql.Kind.Float:
                if (v == null) { w.Byte(0); break; }
                w.Byte(8); w.Bytes(BitConverter.GetBytes((double)v));
                break;
            case Sql.Kind.DateTime:
                if (v == null) { w.Byte(0); break; }
                DateTime d = (DateTime)v;
                w.Byte(8);
                w.Int32((d.Date - new DateTime(1900, 1, 1)).Days);
                w.Int32((int)Math.Round(d.TimeOfDay.TotalMilliseconds * 0.3));
                break;
            default:
                string s = (string)v;
                if (c.Size != 0)
                {
                    if (s == null) { w.UInt16(0xFFFF); break; }
                    byte[] b = Encoding.Unicode.GetBytes(s);
                    w.UInt16(b.Length); w.Bytes(b);
                }
                else
                {
                    if (s == null) { w.Bytes(BitConverter.GetBytes(ulong.MaxValue)); break; }
                    byte[] b = Encoding.Unicode.GetBytes(s);
                    w.Bytes(BitConverter.GetBytes((long)b.Length));
                    if (b.Length > 0) { w.Int32(b.Length); w.Bytes(b); }
                    w.Int32(0);
                }
                break;
        }
    }

    static byte[] Done(byte token, int status, long count)
    {
        var w = new Writer();
        w.Byte(token); w.UInt16(status); w.UInt16(0xC1); w.Bytes(BitConverter.GetBytes(count));
        return w.ToArray();
    }

    static byte[] Error(string message, byte doneToken)
    {
        var body = new Writer();
        // Every failure gets the same error number 50000 and the same class, whatever SQLite
        // reported; SQL Server sends the number of the actual error.
        body.Int32(50000); body.Byte(1); body.Byte(16);
        body.UInt16(message.Length); body.Bytes(Encoding.Unicode.GetBytes(message));
        body.BVarchar("SQLEXPRESS"); body.BVarchar(""); body.Int32(1);
        byte[] b = body.ToArray();
        var w = new Writer();
        w.Byte(0xAA); w.UInt16(b.Length); w.Bytes(b);
        w.Bytes(Done(doneToken, 0x0002, 0));
        return w.ToArray();
    }

    class Writer
    {
        readonly MemoryStream m = new MemoryStream();
        public void Byte(int b) => m.WriteByte((byte)b);
        public void Bytes(byte[] b) => m.Write(b, 0, b.Length);
        public void UInt16(int v) { Byte(v & 0xFF); Byte((v >> 8) & 0xFF); }
        public void UInt16BE(int v) { Byte((v >> 8) & 0xFF); Byte(v & 0xFF); }
        public void Int32(int v) => Bytes(BitConverter.GetBytes(v));
        public void BVarchar(string s) { Byte(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public void EnvChange(int type, string newValue, string oldValue)
        {
            int length = 1 + 1 + newValue.Length * 2 + 1 + oldValue.Length * 2;
            Byte(0xE3); UInt16(length); Byte(type); BVarchar(newValue); BVarchar(oldValue);
        }
        public byte[] ToArray() => m.ToArray();
    }

    class Reader
    {
        readonly byte[] b;
        int p;
        public Reader(byte[] bytes, int start) { b = bytes; p = start; }
        public bool End => p >= b.Length;
        public int Byte() => b[p++];
        public int UInt16() { int v = BitConverter.ToUInt16(b, p); p += 2; return v; }
        public int Int32() { int v = BitConverter.ToInt32(b, p); p += 4; return v; }
        public string Chars(int n) { string s = Encoding.Unicode.GetString(b, p, n * 2); p += n * 2; return s; }
        byte[] Take(int n) { byte[] r = new byte[n]; Array.Copy(b, p, r, 0, n); p += n; return r; }

        // TYPE_INFO and value of one RPC parameter.
        public object TypedValue()
        {
            int type = Byte();
            switch (type)
            {
                case 0xE7:
                {
                    int max = UInt16();
                    p += 5;
                    byte[] data;
                    if (max == 0xFFFF)
                    {
                        ulong total = BitConverter.ToUInt64(b, p); p += 8;
                        if (total == ulong.MaxValue) return null;
                        var m = new MemoryStream();
                        for (int n = Int32(); n > 0; n = Int32())
                            m.Write(Take(n));
                        data = m.ToArray();
                    }
                    else
                    {
                        int n = UInt16();
                        if (n == 0xFFFF) return null;
                        data = Take(n);
                    }
                    return Encoding.Unicode.GetString(data);
                }
                case 0x63:
                {
                    Int32();
                    p += 5;
                    int n = Int32();
                    if (n < 0) return null;
                    byte[] data = Take(n);
                    return Encoding.Unicode.GetString(data);
                }
                default:
                    // Only Unicode string parameters are read; any other type throws here, and as
                    // Run catches nothing, Run ends, whereas SQL Server accepts parameters of
                    // every type.
                    throw new InvalidDataException($"Unsupported RPC parameter type 0x{type:X2}.");
            }
        }
    }
}
