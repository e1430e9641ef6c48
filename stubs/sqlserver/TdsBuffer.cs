// Stand-in for Microsoft SQL Server: byte readers and writers of the TDS protocol (Tabular Data Stream),
// little-endian as the protocol wants. Not part of the project's own code.
using System;
using System.IO;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>Reads the payload of one TDS message.</summary>
    sealed class TdsReader
    {
        readonly byte[] b;
        public int Pos;

        public TdsReader(byte[] data) { b = data; }

        public bool Eof => Pos >= b.Length;
        public byte Peek() => b[Pos];
        public byte Byte() => b[Pos++];
        public ushort UShort() { var v = BitConverter.ToUInt16(b, Pos); Pos += 2; return v; }
        public int Int() { var v = BitConverter.ToInt32(b, Pos); Pos += 4; return v; }
        public uint UInt() { var v = BitConverter.ToUInt32(b, Pos); Pos += 4; return v; }
        public long Long() { var v = BitConverter.ToInt64(b, Pos); Pos += 8; return v; }
        public ulong ULong() { var v = BitConverter.ToUInt64(b, Pos); Pos += 8; return v; }
        public byte[] Bytes(int n) { var v = new byte[n]; Buffer.BlockCopy(b, Pos, v, 0, n); Pos += n; return v; }
        public string Unicode(int chars) { var s = Encoding.Unicode.GetString(b, Pos, chars * 2); Pos += chars * 2; return s; }
        public string BVarChar() => Unicode(Byte());

        /// <summary>Skips ALL_HEADERS (transaction descriptor, notifications, trace) of SQLBatch, RPC and TM requests.</summary>
        public void SkipAllHeaders() { int total = BitConverter.ToInt32(b, Pos); Pos += total; }
    }

    /// <summary>Builds a token stream to send.</summary>
    sealed class TdsWriter
    {
        readonly MemoryStream s = new MemoryStream();

        public int Length => (int)s.Length;
        public byte[] ToArray() => s.ToArray();
        public void Byte(int v) => s.WriteByte((byte)v);
        public void UShort(int v) { s.WriteByte((byte)v); s.WriteByte((byte)(v >> 8)); }
        public void Int(int v) => s.Write(BitConverter.GetBytes(v), 0, 4);
        public void Long(long v) => s.Write(BitConverter.GetBytes(v), 0, 8);
        public void Bytes(byte[] v) => s.Write(v, 0, v.Length);
        public void BVarChar(string v) { v = v ?? ""; Byte(v.Length); Bytes(Encoding.Unicode.GetBytes(v)); }
        public void USVarChar(string v) { v = v ?? ""; UShort(v.Length); Bytes(Encoding.Unicode.GetBytes(v)); }

        /// <summary>A token whose body is prefixed by its USHORT length (ENVCHANGE, LOGINACK, ERROR, INFO).</summary>
        public void Token(byte token, Action<TdsWriter> body)
        {
            var t = new TdsWriter();
            body(t);
            Byte(token);
            UShort(t.Length);
            Bytes(t.ToArray());
        }

        /// <summary>PLP (partially length-prefixed) value of a (max) type, in one chunk.</summary>
        public void Plp(byte[] v)
        {
            Long(v.Length);
            if (v.Length > 0) { Int(v.Length); Bytes(v); }
            Int(0);
        }
    }
}
