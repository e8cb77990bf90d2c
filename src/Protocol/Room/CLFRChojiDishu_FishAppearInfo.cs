using System;
using System.IO;

namespace DRAROZA
{
	/// <summary>
	/// 鱼出现信息.
	/// </summary>
	public sealed class CLFRChojiDishu_FishAppearInfo : INetProtocol
	{
		/// <summary>
		/// 鱼ID.
		/// </summary>
		public int fish_id;
		/// <summary>
		/// 鱼配置ID.
		/// </summary>
		public int config_id;
		/// <summary>
		/// 路径ID.
		/// </summary>
		public int path_id;
		/// <summary>
		/// 出现时间(毫秒).
		/// </summary>
		public ulong start_time;
		/// <summary>
		/// 消失时间(毫秒).
		/// </summary>
		public ulong stop_time;
		/// <summary>
		/// 路径X偏移.
		/// </summary>
		public int offset_x;
		/// <summary>
		/// 路径Y偏移.
		/// </summary>
		public int offset_y;
		/// <summary>
		/// 是否鱼群 0否 1是.
		/// </summary>
		public sbyte is_multiple_group;
		/// <summary>
		/// 速度变化数组长度.
		/// </summary>
		public int rate_len;
		/// <summary>
		/// 速度变化数组.
		/// </summary>
		public CLFRChojiDishu_FishTimeRateInfo[] rates;
		public const int rates_max_length = 100;
		public CLFRChojiDishu_FishAppearInfo()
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
			bw.Write(fish_id);
			bw.Write(config_id);
			bw.Write(path_id);
			bw.Write(start_time);
			bw.Write(stop_time);
			bw.Write(offset_x);
			bw.Write(offset_y);
			bw.Write(is_multiple_group);
			bw.Write(rate_len);
			if (rate_len > rates_max_length)
			{
				throw new Exception(string.Format("CLFRChojiDishu_FishAppearInfo.rates数组长度超过规定限制，期望:{0} 实际:{1}", rates_max_length, rate_len));
			}
			for (int i = 0; i < rate_len; i++)
			{
				rates[i].toBinary(bw);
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
				fish_id = br.ReadInt32();
				config_id = br.ReadInt32();
				path_id = br.ReadInt32();
				start_time = br.ReadUInt64();
				stop_time = br.ReadUInt64();
				offset_x = br.ReadInt32();
				offset_y = br.ReadInt32();
				is_multiple_group = br.ReadSByte();
				rate_len = br.ReadInt32();
				if (rate_len < 0 || rate_len > rates_max_length)
				{
					throw new Exception(string.Format("CLFRChojiDishu_FishAppearInfo.rates数组长度超过规定限制，期望:{0} 实际:{1}", rates_max_length, rate_len));
				}
				rates = new CLFRChojiDishu_FishTimeRateInfo[rate_len];
				for (int i = 0; i < rates.Length; i++)
				{
					rates[i] = new CLFRChojiDishu_FishTimeRateInfo();
					rates[i].fromBinary(br);
				}
			}
			catch (EndOfStreamException)
			{
			}
		}
	}
}
