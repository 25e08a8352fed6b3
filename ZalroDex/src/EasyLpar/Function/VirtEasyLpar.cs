/*
 * Three plain data classes hold values passed between callers: resource enable flags with counts,
 * two count limits, and a per-LPAR result with number, name and status code.
 */
using System.Windows.Forms;

using ZalroDex.EasyLpar;
using ZalroDex.EasyLpar.Function;

namespace ZalroDex.EasyLpar.Function
{
    /// <summary>
    /// Virtage360˂[a[[U[⌸ e@[\¨_¸bZ[W
    /// </summary>
    public class VirtEasyLparUserAssign_IF
    {
        /// <summary>
        /// All four flags start false, so no resource counts as selected until a caller sets one.
        /// </summary>
        public bool CpuEnable = false;
        public bool MemEnable = false;
        public bool NicEnable = false;
        public bool HbaEnable = false;
        public int CpuNum = 2;
        public int MemNum = 1024;
        public int NicNum = 0;
        public int HbaNum = 0;
        /// <summary>
        /// When unassigned, these enum fields hold zero, whether or not their enum defines a member
        /// for it.
        /// </summary>
        public DevMode NicUnit;
        public DevMode HbaUnit;
        public SchMode CpuSch;
    }

    /// <summary>
    /// _bZ[W
    /// </summary>
    public class VirtEasyLparConfLimit_IF
    {
        public int NicCnt = 0;
        public int HbaCnt = 0;
    }

    /// <summary>
    /// LPAR^@܂͍폜t_bZ[W
    /// </summary>
    public class VirtEasyLparSetLparResult_IF
    {
        public enum LparResult
        {
            /// <summary>
            /// Later members number on from zero, so IS_DELETE is 1 and EXCEPTION is 4.
            /// </summary>
            SUCCESS = 0,                
            IS_DELETE,                  // _폜ς
            NOT_DELETE,                 // 際폜Ȃ
            ACCESS_CONFLICT,            // __LPAR[Zݳ
            EXCEPTION                   // O
        }
        public int LparNo = 0;          // LPAR No.
        public string Name = null;      // LPAR 
        /// <summary>
        /// A new result reads SUCCESS, with LparNo 0 and a null Name, until filled in.
        /// </summary>
        public LparResult Status        // bZ[W²Be폜(e@[\¨_)KXe[^X
            = LparResult.SUCCESS;
    }
}
