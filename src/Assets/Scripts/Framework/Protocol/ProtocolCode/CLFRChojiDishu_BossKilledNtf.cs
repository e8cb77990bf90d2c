//////////////////////////////////////////////////////////////////////////////
//   此文件由程序自动生成，请不要手动修改,修改后会被自动覆盖
//////////////////////////////////////////////////////////////////////////////

using System;
using System.IO;

namespace DRAROZA
{
    /// <summary>
    /// Notification of a boss kill, carrying a rank, the gained currency and a counted list of item
    /// records. toBinary writes the header and then the fields in the same order fromBinary reads
    /// them, with item_length as a single count byte ahead of the items.
    /// </summary>
    public sealed class CLFRChojiDishu_BossKilledNtf : INetProtocol
	{
		public const ushort mid = 11;
		public const ushort pid = 33;

		public int rank;
		public long gain_currency;
		/// <summary>
		/// Number of item_array entries put on the wire. Only this many are written, even when the
		/// array is longer.
		/// </summary>
		public sbyte item_length;
		///<see cref="item_length"/>
		public CLFRChojiDishu_ItemInfo[] item_array;
		public const int item_array_max_length = 100;

		public void toBinary(BinaryWriter bw)
		{
			bw.Write((ushort)mid);			bw.Write((ushort)pid);
			bw.Write(rank);
			bw.Write(gain_currency);
			bw.Write(item_length);
			// A signed-byte count tops out at 127, so this check rejects the values 101 to 127.
			if (item_length > item_array_max_length)
			{
				throw new Exception(string.Format("CLFRChojiDishu_BossKilledNtf.item_array数组长度超过规定限制，期望:{0} 实际:{1}", item_array_max_length, item_length));
			}

			for( int i = 0; i < item_length; i++)
				item_array[i].toBinary(bw);		}

		public void fromBinary(BinaryReader br)
		{
			try{
			rank = br.ReadInt32();
			gain_currency = br.ReadInt64();
			item_length = br.ReadSByte();
			// The array length comes straight from the byte just read. Each element is built new
			// and filled by its own fromBinary, in stream order.
			item_array = new CLFRChojiDishu_ItemInfo[item_length];
			for( int i = 0; i < item_array.Length; i++ )
			{
				item_array[i] = new CLFRChojiDishu_ItemInfo();
				item_array[i].fromBinary(br);
			}

 			}
			catch(EndOfStreamException){}
		}
	}
}
