// Stand-in for Microsoft SQL Server: it speaks as much TDS 7.4 as System.Data.SqlClient uses to
// call the application's stored procedures, without encryption, accepts every login, and runs the
// procedures of db/schema.sql through Procedures. Each call is written to standard output.
//   mono SqlServer.exe PORT BASIC_FILE
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServer
{
    class Program
    {
        private const byte Rpc = 0x03, Reply = 0x04, Attention = 0x06, Login7 = 0x10, PreLogin = 0x12;
        private const int PacketSize = 4096;
        // SQL_Latin1_General_CP1_CI_AS, the collation of every character value.
        private static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        private static readonly Encoding Ansi = Encoding.GetEncoding(1252);

        static void Main(string[] args)
        {
            var procedures = new Procedures(args[1]);
            var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            Console.WriteLine("listening on 127.0.0.1:" + args[0]);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client, procedures)) { IsBackground = true }.Start();
            }
        }

        private static void Serve(TcpClient client, Procedures procedures)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                try
                {
                    byte type;
                    byte[] message;
                    // The reset flag of a pooled connection's first request needs nothing here:
                    // a session holds no state.
                    while ((message = Receive(stream, out type)) != null)
                    {
                        var reply = new BinaryWriter(new MemoryStream());
                        if (type == PreLogin) WritePreLogin(reply);
                        else if (type == Login7) WriteLogin(reply);
                        else if (type == Rpc) Call(message, reply, procedures);
                        else if (type == Attention) Done(reply, 0xFD, 0x0020, 0);
                        else
                        {
                            Error(reply, 40000, string.Format("Packet type 0x{0:X2} is not supported by this server.", type));
                            Done(reply, 0xFD, 0x0002, 0);
                        }
                        Send(stream, ((MemoryStream)reply.BaseStream).ToArray());
                    }
                }
                catch (IOException)
                {
                }
            }
        }

        /// <summary>
        /// One message, put together from its packets; null when the client has gone.
        /// </summary>
        private static byte[] Receive(Stream stream, out byte type)
        {
            var message = new MemoryStream();
            byte status;
            type = 0;
            do
            {
                byte[] header = Read(stream, 8);
                byte[] body = header == null ? null : Read(stream, (header[2] << 8 | header[3]) - 8);
                if (body == null) return null;
                type = header[0];
                status = header[1];
                message.Write(body, 0, body.Length);
            } while ((status & 0x01) == 0);
            return message.ToArray();
        }

        private static byte[] Read(Stream stream, int count)
        {
            var buffer = new byte[count];
            for (int read = 0, n; read < count; read += n)
                if ((n = stream.Read(buffer, read, count - read)) == 0) return null;
            return buffer;
        }

        private static void Send(Stream stream, byte[] message)
        {
            int offset = 0;
            byte packet = 1;
            do
            {
                int length = Math.Min(PacketSize - 8, message.Length - offset);
                byte status = (byte)(offset + length == message.Length ? 0x01 : 0x00);
                // The SPID field of each reply header is 0 here, where SQL Server sends the
                // session's own id.
                stream.Write(new byte[] { Reply, status, (byte)((length + 8) >> 8), (byte)(length + 8), 0, 0, packet++, 0 }, 0, 8);
                stream.Write(message, offset, length);
                offset += length;
            } while (offset < message.Length);
        }

        /// <summary>
        /// VERSION 15.0.2000, ENCRYPTION not supported, INSTOPT and MARS off.
        /// </summary>
        private static void WritePreLogin(BinaryWriter w)
        {
            w.Write(new byte[] { 0x00, 0, 21, 0, 6, 0x01, 0, 27, 0, 1, 0x02, 0, 28, 0, 1, 0x04, 0, 29, 0, 1, 0xFF });
            w.Write(new byte[] { 15, 0, 0x07, 0xD0, 0, 0, 0x02, 0x00, 0x00 });
        }

        /// <summary>
        /// The collation ENVCHANGE, LOGINACK for TDS 7.4 and DONE.
        /// </summary>
        private static void WriteLogin(BinaryWriter w)
        {
            w.Write((byte)0xE3);
            w.Write((ushort)(3 + Collation.Length));
            w.Write((byte)7);
            w.Write((byte)Collation.Length);
            w.Write(Collation);
            w.Write((byte)0);

            const string program = "SqlServer";
            w.Write((byte)0xAD);
            w.Write((ushort)(10 + program.Length * 2));
            w.Write((byte)1);
            w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            BVarChar(w, program);
            w.Write(new byte[] { 15, 0, 0x07, 0xD0 });
            Done(w, 0xFD, 0, 0);
        }

        private class Parameter
        {
            public int Ordinal;
            public string Name;
            public byte[] TypeInfo;
        }

        /// <summary>
        /// Runs the procedure of an RPC request and writes its result set, RETURNSTATUS, a
        /// RETURNVALUE for every output parameter and DONEPROC; a call that fails gets an ERROR
        /// token and DONE.
        /// </summary>
        private static void Call(byte[] message, BinaryWriter w, Procedures procedures)
        {
            var r = new BinaryReader(new MemoryStream(message));
            r.ReadBytes(r.ReadInt32() - 4);
            int nameLength = r.ReadUInt16();
            // A request that gives a procedure id instead of a name, which SQL Server resolves to
            // a built-in procedure, is named "procedure id N" here and then fails with error 2812
            // in Procedures.
            string name = nameLength == 0xFFFF ? "procedure id " + r.ReadUInt16() : Chars(r, nameLength);
            r.ReadUInt16();
            var args = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            var outputs = new List<Parameter>();
            Result result;
            try
            {
                while (r.BaseStream.Position < r.BaseStream.Length)
                {
                    var parameter = new Parameter { Ordinal = args.Count, Name = Chars(r, r.ReadByte()) };
                    bool output = (r.ReadByte() & 0x01) != 0;
                    args[parameter.Name] = ReadValue(r, out parameter.TypeInfo);
                    if (output) outputs.Add(parameter);
                }
                Console.WriteLine("RPC " + name + string.Concat(args.Select(a => " " + a.Key + "=" + a.Value)));
                result = procedures.Run(name, args);
            }
            catch (SqlError e)
            {
                Error(w, e.Number, e.Message);
                Done(w, 0xFD, 0x0002, 0);
                return;
            }

            if (result.Columns != null)
            {
                // Every column is sent as the same NVARCHAR type, whatever its type in the table,
                // because Procedures holds each value as a string.
                byte[] column = new byte[] { 0xE7, 0x40, 0x1F }.Concat(Collation).ToArray();
                w.Write((byte)0x81);
                w.Write((ushort)result.Columns.Length);
                foreach (string columnName in result.Columns)
                {
                    w.Write(0);
                    w.Write((ushort)0x0001);
                    w.Write(column);
                    BVarChar(w, columnName);
                }
                foreach (string[] row in result.Rows)
                {
                    w.Write((byte)0xD1);
                    foreach (string value in row) WriteValue(w, column, value);
                }
                Done(w, 0xFF, 0x0010, result.Rows.Count);
            }
            w.Write((byte)0x79);
            // The return status is always 0 here; SQL Server sends the value that the procedure
            // returns.
            w.Write(0);
            // An output parameter that the procedure does not set returns the value passed in.
            foreach (Parameter parameter in outputs)
            {
                w.Write((byte)0xAC);
                w.Write((ushort)parameter.Ordinal);
                BVarChar(w, parameter.Name);
                w.Write((byte)0x01);
                w.Write(0);
                w.Write((ushort)0x0001);
                w.Write(parameter.TypeInfo);
                bool total = string.Equals(parameter.Name, "@TotalQuery", StringComparison.OrdinalIgnoreCase);
                WriteValue(w, parameter.TypeInfo, total ? result.TotalQuery : args[parameter.Name]);
            }
            Done(w, 0xFE, 0, 0);
        }

        /// <summary>
        /// Reads a parameter's TYPE_INFO, handing back its bytes, and its value: INT, INTN,
        /// NVARCHAR, NCHAR, VARCHAR or CHAR.
        /// </summary>
        private static object ReadValue(BinaryReader r, out byte[] typeInfo)
        {
            byte type = r.ReadByte();
            if (type == 0x38)
            {
                typeInfo = new[] { type };
                return r.ReadInt32();
            }
            if (type == 0x26)
            {
                typeInfo = new[] { type, r.ReadByte() };
                switch (r.ReadByte())
                {
                    case 0: return null;
                    case 1: return r.ReadByte();
                    case 2: return r.ReadInt16();
                    case 4: return r.ReadInt32();
                    default: return r.ReadInt64();
                }
            }
            if (type != 0xE7 && type != 0xEF && type != 0xA7 && type != 0xAF)
                throw new SqlError(8016, string.Format("The incoming RPC request has a parameter of type 0x{0:X2}, which this server does not read.", type));
            typeInfo = new[] { type }.Concat(r.ReadBytes(7)).ToArray();
            if (typeInfo[1] == 0xFF && typeInfo[2] == 0xFF)
            {
                // PLP: a total length, then chunks up to one of length 0.
                if (r.ReadUInt64() == ulong.MaxValue) return null;
                var text = new MemoryStream();
                for (int length; (length = r.ReadInt32()) != 0;) text.Write(r.ReadBytes(length), 0, length);
                return TextEncoding(type).GetString(text.ToArray());
            }
            int size = r.ReadUInt16();
            return size == 0xFFFF ? null : TextEncoding(type).GetString(r.ReadBytes(size));
        }

        /// <summary>
        /// Writes a value of the type that typeInfo describes; text is cut to the type's length.
        /// </summary>
        private static void WriteValue(BinaryWriter w, byte[] typeInfo, object value)
        {
            if (typeInfo[0] == 0x38)
            {
                w.Write(Convert.ToInt32(value));
            }
            else if (typeInfo[0] == 0x26)
            {
                byte length = (byte)(value == null ? 0 : typeInfo[1]);
                w.Write(length);
                w.Write(BitConverter.GetBytes(Convert.ToInt64(value)), 0, length);
            }
            else if (value == null)
            {
                w.Write((ushort)0xFFFF);
            }
            else
            {
                byte[] text = TextEncoding(typeInfo[0]).GetBytes(value.ToString());
                int length = Math.Min(text.Length, typeInfo[1] | typeInfo[2] << 8);
                w.Write((ushort)length);
                w.Write(text, 0, length);
            }
        }

        /// <summary>
        /// UTF-16 for NVARCHAR and NCHAR, the collation's code page for VARCHAR and CHAR.
        /// </summary>
        private static Encoding TextEncoding(byte type)
        {
            return type == 0xE7 || type == 0xEF ? Encoding.Unicode : Ansi;
        }

        private static void Error(BinaryWriter w, int number, string message)
        {
            var body = new BinaryWriter(new MemoryStream());
            body.Write(number);
            body.Write((byte)1);
            body.Write((byte)16);
            body.Write((ushort)message.Length);
            body.Write(Encoding.Unicode.GetBytes(message));
            BVarChar(body, "SqlServer");
            BVarChar(body, "");
            body.Write(1);
            byte[] bytes = ((MemoryStream)body.BaseStream).ToArray();
            w.Write((byte)0xAA);
            w.Write((ushort)bytes.Length);
            w.Write(bytes);
        }

        private static void Done(BinaryWriter w, byte token, ushort status, long rowCount)
        {
            w.Write(token);
            w.Write(status);
            w.Write((ushort)0);
            w.Write(rowCount);
        }

        private static void BVarChar(BinaryWriter w, string text)
        {
            w.Write((byte)text.Length);
            w.Write(Encoding.Unicode.GetBytes(text));
        }

        private static string Chars(BinaryReader r, int count)
        {
            return Encoding.Unicode.GetString(r.ReadBytes(count * 2));
        }
    }
}
