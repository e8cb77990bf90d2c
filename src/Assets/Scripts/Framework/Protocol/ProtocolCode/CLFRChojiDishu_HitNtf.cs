//////////////////////////////////////////////////////////////////////////////
//   此文件由程序自动生成，请不要手动修改,修改后会被自动覆盖
//////////////////////////////////////////////////////////////////////////////

using System;
using System.IO;

namespace DRAROZA
{
    /// <summary>
    /// Broadcast of a hit resolved for a seat. It names seat_id, bullet_id and fish_id, then
    /// carries is_boom, currency, diamond and integral deltas, a counted list of item records, a
    /// counted list of related fish ids and a removal reason. From is_boom onward the layout
    /// matches CLFRChojiDishu_HitAck's, except that there is no errcode before it and no
    /// energy_delta after the reason.
    /// </summary>
    public sealed class CLFRChojiDishu_HitNtf : INetProtocol
	{
		public const ushort mid = 11;
		public const ushort pid = 26;

		public int seat_id;
		public int bullet_id;
		public int fish_id;
		public sbyte is_boom;
		public long currency_delta;
		public long diamond_delta;
		public int match_integral_delta;
		/// <summary>
		/// Each list's length goes out as its own byte, and the loop writes only that many elements
		/// of the array.
		/// </summary>
		public sbyte item_len;
		///<see cref="item_len"/>
		public CLFRChojiDishu_ItemInfo[] items;
		public const int items_max_length = 100;
		public sbyte related_fish_len;
		///<see cref="related_fish_len"/>
		public int[] related_fish_array;
		public const int related_fish_array_max_length = 100;
		public sbyte related_remove_reason;

		public void toBinary(BinaryWriter bw)
		{
			bw.Write((ushort)mid);			bw.Write((ushort)pid);
			bw.Write(seat_id);
			bw.Write(bullet_id);
			bw.Write(fish_id);
			bw.Write(is_boom);
			bw.Write(currency_delta);
			bw.Write(diamond_delta);
			bw.Write(match_integral_delta);
			bw.Write(item_len);
			// The limit 100 is the same value as items_max_length.
			if (item_len > 100)
			{
				throw new Exception(string.Format("CLFRChojiDishu_HitNtf.items数组长度超过规定限制，期望:{0} 实际:{1}", items_max_length, item_len));
			}

			for( int i = 0; i < item_len; i++)
				items[i].toBinary(bw);

			bw.Write(related_fish_len);
			// The limit 100 is the same value as related_fish_array_max_length.
			if (related_fish_len > 100)
			{
				throw new Exception(string.Format("CLFRChojiDishu_HitNtf.related_fish_array数组长度超过规定限制，期望:{0} 实际:{1}", related_fish_array_max_length, related_fish_len));
			}

			for( int i = 0; i < related_fish_len; i++)
				bw.Write(related_fish_array[i]);

			bw.Write(related_remove_reason);		}

		public void fromBinary(BinaryReader br)
		{
			try{
			seat_id = br.ReadInt32();
			bullet_id = br.ReadInt32();
			fish_id = br.ReadInt32();
			is_boom = br.ReadSByte();
			currency_delta = br.ReadInt64();
			diamond_delta = br.ReadInt64();
			match_integral_delta = br.ReadInt32();
			item_len = br.ReadSByte();
			// Items are read in order right after their count, and the related-fish count byte
			// follows the last item record.
			items = new CLFRChojiDishu_ItemInfo[item_len];
			for( int i = 0; i < items.Length; i++ )
			{
				items[i] = new CLFRChojiDishu_ItemInfo();
				items[i].fromBinary(br);
			}

			related_fish_len = br.ReadSByte();
			related_fish_array = new int[related_fish_len];
			for( int i = 0; i < related_fish_array.Length; i++ )
			{
				related_fish_array[i] = br.ReadInt32();
			}

			// Last field of the message. If the stream ends before it, the value from any earlier
			// read stays.
			related_remove_reason = br.ReadSByte();
 			}
			catch(EndOfStreamException){}
		}
	}
}
