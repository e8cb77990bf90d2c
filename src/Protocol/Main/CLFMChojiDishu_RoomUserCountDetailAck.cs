/*
 * Reply carrying one signed byte per room. toBinary writes mid, pid, the count amount_len and then
 * that many bytes. fromBinary reads the count and the bytes back, but not the mid/pid pair. Both
 * directions reject counts above 100.
 */
using System;
using System.IO;

namespace DRAROZA
{
	/// <summary>
	/// 房间人数详情--响应
	/// </summary>
	public sealed class CLFMChojiDishu_RoomUserCountDetailAck: INetProtocol
	{
		/// <summary>
		/// ID.
		/// </summary>
		public const ushort mid = 10;
		public const ushort pid = 12;
		/// <summary>
		/// 房间人数数组长度.
		/// </summary>
		public int amount_len;
		/// <summary>
		/// 每个房间的人数.
		/// </summary>
		public sbyte[] amount_array;
		/// <summary>
		/// Upper bound checked on both write and read; a larger count throws.
		/// </summary>
		public const int amount_array_max_length = 100;
		public CLFMChojiDishu_RoomUserCountDetailAck()
		{
		}

		/// <summary>
		/// 写二进制流.
		/// </summary>
		/// <param name='bw'>
		/// 写二进制BinaryWriter.
		/// </param>
		public void toBinary(BinaryWriter bw)
		{
			bw.Write(mid);
			bw.Write(pid);
			bw.Write(amount_len);
			// amount_len is already in the writer when this check throws, and a negative count
			// passes it and writes no entries.
			if (amount_len > amount_array_max_length)
			{
				throw new Exception(string.Format("CLFMChojiDishu_RoomUserCountDetailAck.amount_array数组长度超过规定限制，期望:100 实际:{0}", amount_len));
			}

			// Loops over amount_len, not amount_array.Length, so the array must hold at least
			// amount_len entries or indexing throws.
			for(int i = 0; i < amount_len; i++)
			{
				bw.Write(amount_array[i]);
			}
		}

		/// <summary>
		/// 读二进制流.
		/// </summary>
		/// <param name='br'>
		/// 读二进制BinaryReader.
		/// </param>
		public void fromBinary(BinaryReader br)
		{
			try
			{
				amount_len = br.ReadInt32();
				// A count below 0 or above 100 throws a plain Exception, which the
				// EndOfStreamException handler below does not catch.
				if (amount_len < 0 || amount_len > amount_array_max_length)
				{
					throw new Exception(string.Format("CLFMChojiDishu_RoomUserCountDetailAck.amount_array数组长度超过规定限制，期望:100 实际:{0}", amount_len));
				}
				amount_array = new sbyte[amount_len];

				for(int i = 0; i < amount_array.Length; i++)
				{
					amount_array[i] = br.ReadSByte();
				}
			}
			catch (EndOfStreamException)
			{
			}
		}
	}
}
