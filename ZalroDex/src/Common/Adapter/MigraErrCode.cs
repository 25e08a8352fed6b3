/*
 * Defines 32-bit result codes for three operation groups, LS, MG and RC. Success is zero, and each
 * group has its own 0x100-wide range starting at 0x90000000, 0x90000100 and 0x90000200. Inside
 * every group the low byte follows one pattern: 0x00 file not found, 0x01 timeout, 0x02 aborted,
 * 0x03 return packet not received, 0x0F unknown. MG alone adds 0x04.
 */
using System;

namespace ZalroDex.Common.Adapter
{
    /// <summary>
    /// Masking a code with 0xFFFFFF00 gives its group base: for example, 0x90000103 gives
    /// 0x90000100, the MG range.
    /// </summary>
    public class MigraErrCode
    {
        // 処理成功
        public const UInt32 EC_MMC_SUCCESS = 0x00000000;

        //
        // (3)LS関連
        //
        // 期待しているファイルが存在しない
        public const UInt32 EC_MMC_LS_FILE_NOT_FOUND = 0x90000000;
        // タイムアウトした
        public const UInt32 EC_MMC_LS_PROC_TO = 0x90000001;
        // 操作の途中で中断した。
        public const UInt32 EC_MMC_LS_ABORT = 0x90000002;
        // リターンパケットが受信できていない
        public const UInt32 EC_MMC_LS_ERR_RECV = 0x90000003;
        // 不明なエラー
        public const UInt32 EC_MMC_LS_UNKNOWN = 0x9000000F;

	    //(4)MG関連
        //
        // 期待しているファイルが存在しない
        public const UInt32 EC_MMC_MG_FILE_NOT_FOUND = 0x90000100;
        // タイムアウトした
        public const UInt32 EC_MMC_MG_PROC_TO = 0x90000101;
        // 操作の途中で中断した。
        public const UInt32 EC_MMC_MG_ABORT = 0x90000102;
        // リターンパケットが受信できていない
        public const UInt32 EC_MMC_MG_ERR_RECV = 0x90000103;        
        // すでにMG(Cmd=1)している。
        public const UInt32 EC_MMC_MG_SLPAR_ACT = 0x90000104;
        // 不明なエラー
        public const UInt32 EC_MMC_MG_UNKNOWN = 0x9000010F;

	    //(5)RC関連 (復旧)
        //
        // 期待しているファイルが存在しない
        public const UInt32 EC_MMC_RC_FILE_NOT_FOUND = 0x90000200;
        // タイムアウトした
        public const UInt32 EC_MMC_RC_PROC_TO = 0x90000201;
        // 操作の途中で中断した。
        public const UInt32 EC_MMC_RC_ABORT = 0x90000202;
        // リターンパケットが受信できていない
        public const UInt32 EC_MMC_RC_ERR_RECV = 0x90000203;        
        // 不明なエラー
        public const UInt32 EC_MMC_RC_UNKNOWN = 0x9000020F;
    }
}
