//////////////////////////////////////////////////////////////////////////////
//   此文件由程序自动生成，请不要手动修改,修改后会被自动覆盖
//////////////////////////////////////////////////////////////////////////////

using System.IO;

namespace DRAROZA
{
    /// <summary>
    /// Reply to a boss hit, made of the mid 11, pid 30 header, then errcode, is_boom and two 64-bit
    /// deltas. That is 2+2+1+1+8+8, or 22 bytes.
    /// </summary>
    public sealed class CLFRChojiDishu_BossHitAck : INetProtocol
	{
		public const ushort mid = 11;
		public const ushort pid = 30;

		public sbyte errcode;
		public sbyte is_boom;
		public long currency_delta;
		public long energy_delta;

		public void toBinary(BinaryWriter bw)
		{
			bw.Write((ushort)mid);			bw.Write((ushort)pid);
			bw.Write(errcode);
			bw.Write(is_boom);
			bw.Write(currency_delta);
			bw.Write(energy_delta);		}

		public void fromBinary(BinaryReader br)
		{
			// If the stream ends early, the exception is swallowed and the fields not yet reached
			// keep their earlier values.
			try{
			errcode = br.ReadSByte();
			is_boom = br.ReadSByte();
			currency_delta = br.ReadInt64();
			energy_delta = br.ReadInt64();
 			}
			catch(EndOfStreamException){}
		}
	}
}
