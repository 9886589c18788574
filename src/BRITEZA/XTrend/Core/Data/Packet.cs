/*
 * Frames the server protocol: a 12-byte header of command, response code and body length, followed
 * by the body. WriteTo builds the whole frame in one buffer and writes it in one call. ReadFrom
 * reads exactly the header, then exactly as many body bytes as it announces. It returns null when
 * the stream ends before a frame is complete.
 */
using System;
using System.IO;

namespace BRITEZA.XTrend.Core.Data
{
    /// <summary>
    /// 数据包头：命令字与响应码（204 = 无数据）。
    /// </summary>
    public class Header
    {
        /// <summary>
        /// 包头长度：命令字、响应码、包体长度，各为 4 字节。
        /// </summary>
        public const int Size = 12;

        public int Command { get; set; }

        public int ResponseCode { get; set; }
    }

    /// <summary>
    /// 数据包：包头与包体。
    /// </summary>
    public class Packet
    {
        public Header Header { get; set; }

        public byte[] Body { get; set; }

        public int ResponseCode
        {
            get { return Header.ResponseCode; }
        }

        /// <summary>
        /// 写出一个数据包：command(i32) responseCode(i32) bodyLength(i32) body，小端。
        /// </summary>
        public void WriteTo(Stream stream)
        {
            // A null body is sent with length 0.
            byte[] body = Body ?? new byte[0];
            // For example, a 5-byte body gives a 17-byte frame whose bytes 8 to 11 read 05 00 00
            // 00 on a little-endian host.
            byte[] frame = new byte[Header.Size + body.Length];
            BitConverter.GetBytes(Header.Command).CopyTo(frame, 0);
            BitConverter.GetBytes(Header.ResponseCode).CopyTo(frame, 4);
            BitConverter.GetBytes(body.Length).CopyTo(frame, 8);
            body.CopyTo(frame, Header.Size);
            stream.Write(frame, 0, frame.Length);
            stream.Flush();
        }

        /// <summary>
        /// 读入一个数据包；连接已关闭时返回 null。
        /// </summary>
        public static Packet ReadFrom(Stream stream)
        {
            byte[] head = ReadBytes(stream, Header.Size);
            if (head == null) return null;
            int length = BitConverter.ToInt32(head, 8);
            // A negative length is rejected as corrupt data instead of being used to size the body
            // buffer.
            if (length < 0) throw new InvalidDataException("bad packet length " + length);
            byte[] body = ReadBytes(stream, length);
            // A stream that ends inside the body is treated like a closed connection.
            if (body == null) return null;
            return new Packet
            {
                Header = new Header { Command = BitConverter.ToInt32(head, 0), ResponseCode = BitConverter.ToInt32(head, 4) },
                Body = body
            };
        }

        private static byte[] ReadBytes(Stream stream, int count)
        {
            byte[] buffer = new byte[count];
            int read = 0;
            // A count of 0 returns an empty array without reading.
            while (read < count)
            {
                // Read may return fewer bytes than asked, so this loops until count bytes are in;
                // a return of 0 means the stream ended.
                int n = stream.Read(buffer, read, count - read);
                if (n <= 0) return null;
                read += n;
            }
            return buffer;
        }
    }
}
