using System;
using System.IO;
using System.Text;

namespace DRAROZA
{
    public static partial class NetHelper
    {
        /// <summary>
        /// 写字符串：UInt16长度后接UTF8字节，超过maxLength字节时截断.
        /// </summary>
        public static void SafeWriteString(BinaryWriter bw, string value, int maxLength)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(value ?? string.Empty);
            int len = Math.Min(bytes.Length, maxLength);
            bw.Write((UInt16)len);
            bw.Write(bytes, 0, len);
        }
    }
}
