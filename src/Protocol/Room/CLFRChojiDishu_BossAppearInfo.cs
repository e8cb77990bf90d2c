using System.IO;

namespace DRAROZA
{
	/// <summary>
	/// boss出现信息.
	/// </summary>
	public sealed class CLFRChojiDishu_BossAppearInfo : INetProtocol
	{
		/// <summary>
		/// boss配置ID，0表示没有.
		/// </summary>
		public int config_id;
		/// <summary>
		/// 出现时间(毫秒).
		/// </summary>
		public ulong start_time;
		/// <summary>
		/// 消失时间(毫秒).
		/// </summary>
		public ulong stop_time;
		/// <summary>
		/// 剩余血量.
		/// </summary>
		public sbyte left_blood;
		public CLFRChojiDishu_BossAppearInfo()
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
			bw.Write(config_id);
			bw.Write(start_time);
			bw.Write(stop_time);
			bw.Write(left_blood);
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
				config_id = br.ReadInt32();
				start_time = br.ReadUInt64();
				stop_time = br.ReadUInt64();
				left_blood = br.ReadSByte();
			}
			catch (EndOfStreamException)
			{
			}
		}
	}
}
