// Stand-in for the game's servers: the hot-update files, generated from their name and version.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace GopherServer
{
    public static class HotFix
    {
        static readonly string[] names = { "tables.ab", "ui.ab", "gopher.ab" };

        // The client config package, served at hotfix/config.pkg.
        public static byte[] ConfigPkg
        {
            get { return Content("", "config.pkg"); }
        }

        // One line per file of the version: "name size".
        public static string Manifest(string version)
        {
            var sb = new StringBuilder();
            foreach (string name in names)
            {
                sb.Append(name).Append(' ').Append(Size(version, name)).Append('\n');
            }
            return sb.ToString();
        }

        // The bytes of a file of the version, or null when it has no such file.
        public static byte[] File(string version, string name)
        {
            return Array.IndexOf(names, name) < 0 ? null : Content(version, name);
        }

        public static string Md5(byte[] data)
        {
            return Convert.ToHexString(MD5.HashData(data)).ToLowerInvariant();
        }

        // 2 KB to 8 KB.
        static int Size(string version, string name)
        {
            byte[] h = MD5.HashData(Encoding.UTF8.GetBytes(version + "/" + name));
            return 2048 + (h[0] << 8 | h[1]) % 6144;
        }

        // MD5 blocks of "version/name/i", cut to the size.
        static byte[] Content(string version, string name)
        {
            var data = new List<byte>();
            int size = Size(version, name);
            for (int i = 0; data.Count < size; i++)
            {
                data.AddRange(MD5.HashData(Encoding.UTF8.GetBytes(version + "/" + name + "/" + i)));
            }
            return data.GetRange(0, size).ToArray();
        }
    }
}
