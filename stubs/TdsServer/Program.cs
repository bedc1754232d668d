// Stand-in for a Microsoft SQL Server, which cannot be had on these machines: a TDS responder on
// 127.0.0.1 that answers PRELOGIN (encryption not supported) and LOGIN7, accepting only the user
// and password given on its command line, and answers any later request with DONE. It serves no
// data. Usage: mono TdsServer.exe PORT USER PASSWORD
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace TdsServer
{
    internal static class Program
    {
        private const byte PreLogin = 0x12, Login7 = 0x10, Response = 0x04;

        private static string user, password;

        private static void Main(string[] args)
        {
            if (args.Length != 3)
            {
                Console.Error.WriteLine("usage: TdsServer PORT USER PASSWORD");
                Environment.Exit(2);
            }
            user = args[1];
            password = args[2];
            var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            Console.WriteLine("listening on 127.0.0.1:" + args[0]);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        private static void Serve(TcpClient client)
        {
            bool tds72 = true;
            try
            {
                using (client)
                using (NetworkStream stream = client.GetStream())
                {
                    byte type;
                    byte[] message;
                    while ((message = ReadMessage(stream, out type)) != null)
                    {
                        if (type == PreLogin)
                        {
                            Send(stream, PreLoginReply());
                        }
                        else if (type == Login7)
                        {
                            // The client's TDS version (little-endian); from 7.2 on row counts are 8 bytes.
                            tds72 = message[7] >= 0x72;
                            bool accepted = LoginMatches(message);
                            Send(stream, accepted ? LoginAck(message, tds72) : LoginFailed(tds72));
                            if (!accepted)
                                return;
                        }
                        else
                        {
                            Send(stream, Done(0, tds72));
                        }
                    }
                }
            }
            catch (IOException)
            {
            }
        }

        /// <summary>
        /// Reads packets up to the one marked end of message; null when the client has gone.
        /// </summary>
        private static byte[] ReadMessage(Stream stream, out byte type)
        {
            var body = new MemoryStream();
            byte[] header = new byte[8];
            type = 0;
            while (true)
            {
                if (!ReadFully(stream, header, 8))
                    return null;
                type = header[0];
                int length = (header[2] << 8) | header[3];
                byte[] data = new byte[length - 8];
                if (!ReadFully(stream, data, data.Length))
                    return null;
                body.Write(data, 0, data.Length);
                if ((header[1] & 0x01) != 0)
                    return body.ToArray();
            }
        }

        private static bool ReadFully(Stream stream, byte[] buffer, int count)
        {
            int done = 0;
            while (done < count)
            {
                int n = stream.Read(buffer, done, count - done);
                if (n <= 0)
                    return false;
                done += n;
            }
            return true;
        }

        private static void Send(Stream stream, byte[] body)
        {
            // Each reply goes out as a single packet numbered 1 with SPID 0, whatever its size,
            // where SQL Server splits a reply at the negotiated packet size and numbers the
            // packets in turn.
            byte[] packet = new byte[body.Length + 8];
            packet[0] = Response;
            packet[1] = 0x01;
            packet[2] = (byte)(packet.Length >> 8);
            packet[3] = (byte)packet.Length;
            packet[6] = 1;
            body.CopyTo(packet, 8);
            stream.Write(packet, 0, packet.Length);
            stream.Flush();
        }

        private static byte[] PreLoginReply()
        {
            // Options VERSION, ENCRYPTION (2: not supported), INSTOPT, THREADID and MARS, then their data.
            return new byte[]
            {
                0x00, 0, 26, 0, 6,
                0x01, 0, 32, 0, 1,
                0x02, 0, 33, 0, 1,
                0x03, 0, 34, 0, 0,
                0x04, 0, 34, 0, 1,
                0xFF,
                15, 0, 0x07, 0xD0, 0, 0,
                2,
                0,
                0
            };
        }

        private static string LoginString(byte[] login, int offsetField)
        {
            int offset = login[offsetField] | (login[offsetField + 1] << 8);
            int chars = login[offsetField + 2] | (login[offsetField + 3] << 8);
            return Encoding.Unicode.GetString(login, offset, chars * 2);
        }

        private static bool LoginMatches(byte[] login)
        {
            int offset = login[44] | (login[45] << 8);
            int chars = login[46] | (login[47] << 8);
            byte[] clear = new byte[chars * 2];
            for (int i = 0; i < clear.Length; i++)
            {
                // The protocol stores each password byte nibble-swapped and XORed with 0xA5.
                int b = login[offset + i] ^ 0xA5;
                clear[i] = (byte)(((b & 0x0F) << 4) | (b >> 4));
            }
            return LoginString(login, 40) == user && Encoding.Unicode.GetString(clear) == password;
        }

        private static byte[] LoginAck(byte[] login, bool tds72)
        {
            // The reply to an accepted login holds only LOGINACK and DONE, without the ENVCHANGE
            // tokens for database, packet size and collation that SQL Server sends with its login
            // reply.
            var token = new MemoryStream();
            byte[] name = Encoding.Unicode.GetBytes("TdsServer");
            int length = 1 + 4 + 1 + name.Length + 4;
            token.WriteByte(0xAD);
            token.WriteByte((byte)length);
            token.WriteByte((byte)(length >> 8));
            token.WriteByte(1);
            // The TDS version the client asked for, in the order LOGINACK carries it.
            for (int i = 7; i >= 4; i--)
                token.WriteByte(login[i]);
            token.WriteByte((byte)(name.Length / 2));
            token.Write(name, 0, name.Length);
            token.Write(new byte[] { 15, 0, 0x07, 0xD0 }, 0, 4);
            byte[] done = Done(0, tds72);
            token.Write(done, 0, done.Length);
            return token.ToArray();
        }

        private static byte[] LoginFailed(bool tds72)
        {
            var token = new MemoryStream();
            byte[] text = Encoding.Unicode.GetBytes("Login failed for user.");
            byte[] server = Encoding.Unicode.GetBytes("TdsServer");
            int length = 4 + 1 + 1 + 2 + text.Length + 1 + server.Length + 1 + (tds72 ? 4 : 2);
            token.WriteByte(0xAA);
            token.WriteByte((byte)length);
            token.WriteByte((byte)(length >> 8));
            token.Write(BitConverter.GetBytes(18456), 0, 4);
            token.WriteByte(1);
            token.WriteByte(14);
            token.WriteByte((byte)(text.Length / 2));
            token.WriteByte((byte)(text.Length / 2 >> 8));
            token.Write(text, 0, text.Length);
            token.WriteByte((byte)(server.Length / 2));
            token.Write(server, 0, server.Length);
            token.WriteByte(0);
            token.Write(new byte[tds72 ? 4 : 2], 0, tds72 ? 4 : 2);
            byte[] done = Done(0x0002, tds72);
            token.Write(done, 0, done.Length);
            return token.ToArray();
        }

        private static byte[] Done(int status, bool tds72)
        {
            // The row count stays zero in every DONE, where SQL Server fills in the real count for
            // a statement that reports one.
            byte[] done = new byte[tds72 ? 13 : 9];
            done[0] = 0xFD;
            done[1] = (byte)status;
            done[2] = (byte)(status >> 8);
            return done;
        }
    }
}
