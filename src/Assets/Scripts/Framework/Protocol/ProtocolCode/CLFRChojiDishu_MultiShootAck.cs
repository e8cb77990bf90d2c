//////////////////////////////////////////////////////////////////////////////
//   此文件由程序自动生成，请不要手动修改,修改后会被自动覆盖
//////////////////////////////////////////////////////////////////////////////

using System;
using System.IO;

namespace DRAROZA
{
    /// <summary>
    /// Reply to a multi-shot request: an error code, currency and bound-currency deltas, up to 10
    /// bullet records behind an sbyte count, then a multiple byte and an energy delta. The bullet
    /// records are nested serializers, so each one's size depends on its own toBinary and
    /// fromBinary. multiple and energy_delta sit after them and can only be reached once every
    /// bullet is decoded.
    /// </summary>
    public sealed class CLFRChojiDishu_MultiShootAck : INetProtocol
	{
		public const ushort mid = 11;
		public const ushort pid = 22;

		public sbyte errcode;
		public long currency_delta;
		public long bind_currency_delta;
		public sbyte bullet_len;
		///<see cref="bullet_len"/>
		public CLFRChojiDishu_BulletInfo[] bullet_array;
		public const int bullet_array_max_length = 10;
		/// <summary>
		/// An unsigned byte, so it ranges from 0 to 255, unlike the signed counts.
		/// </summary>
		public byte multiple;
		public long energy_delta;

		public void toBinary(BinaryWriter bw)
		{
			bw.Write((ushort)mid);			bw.Write((ushort)pid);
			bw.Write(errcode);
			bw.Write(currency_delta);
			bw.Write(bind_currency_delta);
			bw.Write(bullet_len);
			// The limit of ten matches shoot_array_max_length in CLFRChojiDishu_MultiShootReq.
			if (bullet_len > bullet_array_max_length)
			{
				throw new Exception(string.Format("CLFRChojiDishu_MultiShootAck.bullet_array数组长度超过规定限制，期望:{0} 实际:{1}", bullet_array_max_length, bullet_len));
			}

			for( int i = 0; i < bullet_len; i++)
				bullet_array[i].toBinary(bw);

			bw.Write(multiple);
			bw.Write(energy_delta);		}

		public void fromBinary(BinaryReader br)
		{
			try{
			errcode = br.ReadSByte();
			currency_delta = br.ReadInt64();
			bind_currency_delta = br.ReadInt64();
			bullet_len = br.ReadSByte();
			bullet_array = new CLFRChojiDishu_BulletInfo[bullet_len];
			for( int i = 0; i < bullet_array.Length; i++ )
			{
				bullet_array[i] = new CLFRChojiDishu_BulletInfo();
				bullet_array[i].fromBinary(br);
			}

			// Read as an unsigned byte to match toBinary, so a value of 200 stays 200.
			multiple = br.ReadByte();
			energy_delta = br.ReadInt64();
 			}
			catch(EndOfStreamException){}
		}
	}
}
