/*
 * Frame codec used by NetComponent. packFrame writes a 4-byte little-endian length followed by the
 * body, and readFrame reads one frame back. dispatch offers a frame to the responsers in order,
 * and frameId reads the frame's leading ids for log messages.
 */
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

namespace DRAROZA
{
    public static partial class NetHelper
    {
        /// <summary>一帧的最大长度，超过视为数据错误.</summary>
        private const int MaxFrameLength = 16 * 1024 * 1024;

        /// <summary>
        /// 写字符串：UInt16长度后接UTF8字节，超过maxLength字节时截断.
        /// </summary>
        public static void SafeWriteString(BinaryWriter bw, string value, int maxLength)
        {
            // A null value is written as an empty string with length 0.
            byte[] bytes = Encoding.UTF8.GetBytes(value ?? string.Empty);
            // The limit counts UTF-8 bytes, not characters: "héllo" is 6 bytes, so a maxLength of
            // 4 writes only 4 of them.
            int len = Math.Min(bytes.Length, maxLength);
            bw.Write((UInt16)len);
            bw.Write(bytes, 0, len);
        }

        /// <summary>
        /// 创建TCP网络组件.
        /// </summary>
        public static INetComponent createNetComponent(INetReactor reactor)
        {
            return new NetComponent(reactor);
        }

        /// <summary>
        /// 打包一帧：Int32长度(小端，不含自身)后接toBinary写出的内容.
        /// </summary>
        public static byte[] packFrame(INetProtocol proto)
        {
            var ms = new MemoryStream();
            var bw = new BinaryWriter(ms);
            // Writes a placeholder for the length, reserving the first 4 bytes.
            bw.Write(0);
            proto.toBinary(bw);
            bw.Flush();
            // Example: a 10-byte body makes the stream 14 bytes long, so the length written is 10.
            int length = (int)ms.Length - 4;
            ms.Position = 0;
            bw.Write(length);
            bw.Flush();
            return ms.ToArray();
        }

        /// <summary>
        /// 读一帧的内容(不含长度)；在帧边界遇到流结束返回null，帧中途结束抛EndOfStreamException.
        /// </summary>
        public static byte[] readFrame(Stream stream)
        {
            byte[] head = new byte[4];
            // With throwOnEndOfStream set to false, a stream that ends early returns fewer bytes
            // than asked. A result of 0 means the stream ended cleanly between frames.
            int got = stream.ReadAtLeast(head, 4, false);
            if (got == 0)
            {
                return null;
            }
            if (got < 4)
            {
                throw new EndOfStreamException("帧长度不完整");
            }
            int length = BinaryPrimitives.ReadInt32LittleEndian(head);
            // The length is checked before allocating, so a corrupt header cannot request a huge
            // buffer.
            if (length < 0 || length > MaxFrameLength)
            {
                throw new InvalidDataException("帧长度错误：" + length);
            }
            byte[] frame = new byte[length];
            stream.ReadExactly(frame, 0, length);
            return frame;
        }

        /// <summary>
        /// 分发一帧：依次交给各responser，第一个认领的读出消息并通知reactor；没有认领的记日志，返回null.
        /// </summary>
        public static INetProtocol dispatch(byte[] frame, IEnumerable<INetResponser> responsers, INetReactor reactor)
        {
            foreach (var responser in responsers)
            {
                // Each responser gets a fresh reader, so it starts at offset 0 however far the
                // previous responser read.
                using (var br = new BinaryReader(new MemoryStream(frame)))
                {
                    INetProtocol proto;
                    if (responser.processPackage(br, reactor, out proto))
                    {
                        return proto;
                    }
                }
            }
            Debug.LogWarning(string.Format("[net] 没有处理者的消息 mid={0} pid={1}", frameId(frame, 0), frameId(frame, 2)));
            return null;
        }

        /// <summary>帧里offset处的UInt16(0为mid，2为pid)；帧太短时为-1.</summary>
        public static int frameId(byte[] frame, int offset)
        {
            // Example: a 3-byte frame with offset 2 needs 4 bytes, so the result is -1.
            return frame.Length >= offset + 2 ? BinaryPrimitives.ReadUInt16LittleEndian(frame.AsSpan(offset)) : -1;
        }
    }
}
