/*
 * Reply listing per-config user totals. toBinary writes mid, pid, the count info_len and each
 * CLFMChojiDishu_RoomUserCountInfo. fromBinary reads the count, checks it is 0 to 100, and builds
 * a new info object per entry; it does not read the mid/pid pair.
 */
using System;
using System.IO;

namespace DRAROZA
{
	/// <summary>
	/// 房间人数总览--响应
	/// </summary>
	public sealed class CLFMChojiDishu_RoomUserCountSummaryAck: INetProtocol
	{
		/// <summary>
		/// ID.
		/// </summary>
		public const ushort mid = 10;
		public const ushort pid = 10;
		/// <summary>
		/// 房间配置人数数组长度.
		/// </summary>
		public int info_len;
		/// <summary>
		/// 房间配置人数数组.
		/// </summary>
		public CLFMChojiDishu_RoomUserCountInfo[] info_array;
		public const int info_array_max_length = 100;
		public CLFMChojiDishu_RoomUserCountSummaryAck()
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
			bw.Write(info_len);
			// The count has already been written when this throws.
			if (info_len > info_array_max_length)
			{
				throw new Exception(string.Format("CLFMChojiDishu_RoomUserCountSummaryAck.info_array数组长度超过规定限制，期望:100 实际:{0}", info_len));
			}

			for(int i = 0; i < info_len; i++)
			{
				// Each entry writes two Int32 values, so three entries give 4 + 3×8 = 28 bytes
				// after mid and pid.
				info_array[i].toBinary(bw);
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
				info_len = br.ReadInt32();
				if (info_len < 0 || info_len > info_array_max_length)
				{
					throw new Exception(string.Format("CLFMChojiDishu_RoomUserCountSummaryAck.info_array数组长度超过规定限制，期望:100 实际:{0}", info_len));
				}
				info_array = new CLFMChojiDishu_RoomUserCountInfo[info_len];

				for(int i = 0; i < info_array.Length; i++)
				{
					info_array[i] = new CLFMChojiDishu_RoomUserCountInfo();
					// Each entry's fromBinary catches a stream end itself, so a short stream still
					// fills every slot, with unread fields left at 0.
					info_array[i].fromBinary(br);
				}
			}
			catch (EndOfStreamException)
			{
			}
		}
	}
}
