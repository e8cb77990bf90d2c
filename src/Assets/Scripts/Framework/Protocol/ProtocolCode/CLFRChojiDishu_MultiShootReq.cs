//////////////////////////////////////////////////////////////////////////////
//   此文件由程序自动生成，请不要手动修改,修改后会被自动覆盖
//////////////////////////////////////////////////////////////////////////////

using System;
using System.IO;

namespace DRAROZA
{
    /// <summary>
    /// Request to fire several shots at once: an sbyte count, up to 10 CLFRChojiDishu_ShootInfo
    /// records of angle and lock_fish, then the multiple byte. With three shots, the payload after
    /// the mid 11, pid 21 header is 1 + 3×8 + 1, or 26 bytes.
    /// </summary>
    public sealed class CLFRChojiDishu_MultiShootReq : INetProtocol
	{
		public const ushort mid = 11;
		public const ushort pid = 21;

		public sbyte shoot_len;
		///<see cref="shoot_len"/>
		public CLFRChojiDishu_ShootInfo[] shoot_array;
		public const int shoot_array_max_length = 10;
		public byte multiple;

		public void toBinary(BinaryWriter bw)
		{
			bw.Write((ushort)mid);			bw.Write((ushort)pid);
			bw.Write(shoot_len);
			if (shoot_len > shoot_array_max_length)
			{
				throw new Exception(string.Format("CLFRChojiDishu_MultiShootReq.shoot_array数组长度超过规定限制，期望:{0} 实际:{1}", shoot_array_max_length, shoot_len));
			}

			// Each shoot record writes two ints and has no header of its own.
			for( int i = 0; i < shoot_len; i++)
				shoot_array[i].toBinary(bw);

			bw.Write(multiple);		}

		public void fromBinary(BinaryReader br)
		{
			try{
			shoot_len = br.ReadSByte();
			// The count sizes the array, and each record is read in turn before multiple.
			shoot_array = new CLFRChojiDishu_ShootInfo[shoot_len];
			for( int i = 0; i < shoot_array.Length; i++ )
			{
				shoot_array[i] = new CLFRChojiDishu_ShootInfo();
				shoot_array[i].fromBinary(br);
			}

			multiple = br.ReadByte();
 			}
			catch(EndOfStreamException){}
		}
	}
}
