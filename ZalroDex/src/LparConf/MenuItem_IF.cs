/*
 * Pairs a menu identifier with a flag that says whether that entry is enabled.
 */
using System.Windows.Forms;

namespace ZalroDex.LparConf
{
	public class MenuItem_IF {
		public HvmCnfMenuID MenuId;
		public bool			isEnable;

		public MenuItem_IF(HvmCnfMenuID _MenuId, bool _isEnable)
		{
			MenuId = _MenuId;
			isEnable = _isEnable;
		}
	}
}
