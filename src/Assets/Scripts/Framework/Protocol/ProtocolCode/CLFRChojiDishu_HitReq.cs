//////////////////////////////////////////////////////////////////////////////
//   此文件由程序自动生成，请不要手动修改,修改后会被自动覆盖
//////////////////////////////////////////////////////////////////////////////

using System;
using System.IO;

namespace DRAROZA
{
    /// <summary>
    /// Hit request naming a bullet and a target fish, followed by up to 30 related fish ids behind
    /// an sbyte count. With two related fish, the payload after the mid 11, pid 24 header is
    /// 4+4+1+8, or 17 bytes.
    /// </summary>
    public sealed class CLFRChojiDishu_HitReq : INetProtocol
	{
		public const ushort mid = 11;
		public const ushort pid = 24;

		public int bullet_id;
		public int fish_id;
		public sbyte related_fish_len;
		///<see cref="related_fish_len"/>
		public int[] related_fish_array;
		/// <summary>
		/// This limit of 30 is smaller than the 100 used by the hit replies. toBinary enforces it,
		/// and fromBinary does not check it again.
		/// </summary>
		public const int related_fish_array_max_length = 30;

		public void toBinary(BinaryWriter bw)
		{
			bw.Write((ushort)mid);			bw.Write((ushort)pid);
			bw.Write(bullet_id);
			bw.Write(fish_id);
			bw.Write(related_fish_len);
			if (related_fish_len > related_fish_array_max_length)
			{
				throw new Exception(string.Format("CLFRChojiDishu_HitReq.related_fish_array数组长度超过规定限制，期望:{0} 实际:{1}", related_fish_array_max_length, related_fish_len));
			}

			for( int i = 0; i < related_fish_len; i++)
				bw.Write(related_fish_array[i]);
		}

		public void fromBinary(BinaryReader br)
		{
			try{
			bullet_id = br.ReadInt32();
			fish_id = br.ReadInt32();
			related_fish_len = br.ReadSByte();
			// The array length comes from the count byte just read, and the same number of 4-byte
			// ids follow.
			related_fish_array = new int[related_fish_len];
			for( int i = 0; i < related_fish_array.Length; i++ )
			{
				related_fish_array[i] = br.ReadInt32();
			}

 			}
			catch(EndOfStreamException){}
		}
	}
}
