using System;
using ZalroDex.HvmConf.Function;

namespace ZalroDex.Viewer.Common
{
	/// <summary>
	/// ãã¬ã¼ãã¿ã¤ãåå®ç¾©ãã¾ãã
	/// </summary>
	public enum BladeType
	{
		BS1000 		= 0,
		BS2000DP 	= 1,
		BS2000MP 	= 2,
		/// <summary>
		/// BS320 is 3 here but 2 in ChassisType, so convert between blade and chassis types by
		/// name, never by an integer cast.
		/// </summary>
		BS320		= 3,
		Unknown		= 4,
	}

	/// <summary>
	/// ãã£ãã¹ã¿ã¤ãåå®ç¾©ãã¾ãã
	/// </summary>
	public enum ChassisType
	{
		BS1000 		= 0,
		BS2000 		= 1,
		BS320		= 2,
		/// <summary>
		/// Auto and Unknown come after the real models, so a new model must not take value 3 or 4.
		/// </summary>
		Auto		= 3,		/* ãªã¼ãããã¤ã³ãã¼ãéå§æã«èªåè­å¥ã */
		Unknown		= 4,		/* æªçºè¦ */
	}

	/// <summary>
	/// ãã¬ã¼ãæå ±ãæ ¼ç´ãããã©ã¹
	/// </summary>
	public class CBladeData
	{
		/// <summary>
		/// ãã¬ã¼ãID
		/// </summary>
		public string ID;

		/// <summary>
		/// ãã¬ã¼ãåç§°
		/// </summary>
		public string Name;

		/// <summary>
		/// ã·ãªã¢ã«çªå·
		/// </summary>
		public string SerialNo;

		/// <summary>
		/// ãã¬ã¼ãã®ç¨®é¡
		/// </summary>
		public BladeType Type;

		/// <summary>
		/// éç½®å 
		/// </summary>
		public int Location;

		/// <summary>
		/// ã³ã³ã¹ãã©ã¯ã¿
		/// </summary>
		public CBladeData()
		{
		}

		/// <summary>
		/// ã¯ã­ã¼ã³å¦ç
		/// </summary>
		/// <returns></returns>
		public CBladeData Clone()
		{
			// Every field is a string, enum or int, so this shallow copy shares nothing that can
			// change; changing the clone leaves the source untouched.
			return (this.MemberwiseClone() as CBladeData);
		}
	}
}
