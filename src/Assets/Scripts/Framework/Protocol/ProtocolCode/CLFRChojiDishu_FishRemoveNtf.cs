//////////////////////////////////////////////////////////////////////////////
//   此文件由程序自动生成，请不要手动修改,修改后会被自动覆盖
//////////////////////////////////////////////////////////////////////////////

using System;
using System.IO;

namespace DRAROZA
{
    /// <summary>
    /// Notification of fish removed at a seat: seat_id, a counted list of int fish ids, then a
    /// reason and a 64-bit delta. The int count len is checked against 100 on write and against the
    /// range 0 to 100 on read. With len 3, the payload after the header is 4+4+12+4+8, or 32 bytes.
    /// </summary>
    public sealed class CLFRChojiDishu_FishRemoveNtf : INetProtocol
	{
		public const ushort mid = 11;
		public const ushort pid = 36;

		public int seat_id;
		public int len;
		///<see cref="len"/>
		public int[] fish_ids;
		public const int fish_ids_max_length = 100;
		public int reason;
		public long delta;

		public void toBinary(BinaryWriter bw)
		{
			bw.Write((ushort)mid);			bw.Write((ushort)pid);
			bw.Write(seat_id);
			bw.Write(len);
			if (len > fish_ids_max_length)
			{
				throw new Exception(string.Format("CLFRChojiDishu_FishRemoveNtf.fish_ids数组长度超过规定限制，期望:{0} 实际:{1}", fish_ids_max_length, len));
			}

			// Only the first len entries are written, so fish_ids must hold at least that many.
			for( int i = 0; i < len; i++)
				bw.Write(fish_ids[i]);

			bw.Write(reason);
			bw.Write(delta);		}

		public void fromBinary(BinaryReader br)
		{
			try{
			seat_id = br.ReadInt32();
			len = br.ReadInt32();
			// A failing count throws a plain Exception, which the EndOfStreamException handler
			// below does not catch.
			if (len < 0 || len > fish_ids_max_length)
			{
				throw new Exception(string.Format("CLFRChojiDishu_FishRemoveNtf.fish_ids数组长度超过规定限制，期望:{0} 实际:{1}", fish_ids_max_length, len));
			}
			fish_ids = new int[len];
			for( int i = 0; i < fish_ids.Length; i++ )
			{
				fish_ids[i] = br.ReadInt32();
			}

			// These fields come after the variable-length id list, so their offset moves by four
			// bytes per fish id.
			reason = br.ReadInt32();
			delta = br.ReadInt64();
 			}
			catch(EndOfStreamException){}
		}
	}
}
