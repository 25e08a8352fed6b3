/*
 * Runs pre-migration compatibility checks between a source and destination HVM, or between their
 * migration paths, covering physical CPU count, BIOS firmware version, SMT setting, path
 * interface, IP, subnet, VLAN and migration secure mode. Every check follows one shape: it starts
 * from a base error code, rejects null inputs and methods that isSupportedMethod refuses with
 * INVALID_PARAM, and then compares values inside a try block. A mismatch returns INVALID_DATA with
 * a VirtErrInfo holding base plus 1 or 2 (or a shared class-level code) and a level, and writes a
 * MgcTrace line. Any thrown exception becomes EXCEPTION with ErrCodeException. Six checks report
 * plain success for methods that isCMainteMethod rejects; the BIOS and secure-mode checks run for
 * every supported method.
 */
using System;
using System.Collections.Generic;
using ZalroDex.Common;
using ZalroDex.Migration.Common;
using ZalroDex.Viewer.Common;

namespace ZalroDex.Migration.Function
{
    // 移行事前チェック機能
    public partial class VirtMigrationCheckFunction
    {
        //------------------------------
        // Functions (Public)
        //------------------------------
        public VirtResult CheckCpuCount(CHvmData SrcHvm, CHvmData DstHvm, MigrationMethod method, out VirtErrInfo vErrInfo)
        {
            #region <<< 初期化 >>>

            // Compares physical CPU counts. Differing counts add 1 to the base, so 8 against 16
            // returns INVALID_DATA with code 0x60001401 at err level; an unreadable count replaces
            // the code outright instead of offsetting it.
            ulong    lErrCode = 0x60001400 ; // エラーコード
            // Starts at info and is raised only in the failure branches; on the success path it is
            // never read.
            eErrLevel errLevel   = eErrLevel.info;
            VirtResult vResult   = VirtResult.SUCCESS;
            // Assigned first so the out parameter is set before any early return; each later path
            // overwrites it with its own result.
            vErrInfo = VirtErrInfo.Success;

            #endregion

            #region <<< パラメータのチェック >>>

            // A null on either side is a caller error: ErrCodeNullData at err level, logged, and
            // returned before the method check or any data access.
            if( SrcHvm == null || DstHvm == null )
            {
                vErrInfo = new VirtErrInfo( this.ErrCodeNullData, eErrLevel.err );
                VirtLog.MgcTrace( LogLevel.Warning, PrintCheckLog( VirtResult.INVALID_PARAM, vErrInfo ) );
                return VirtResult.INVALID_PARAM;
            }

            // This runs before the C-Mainte test, so an unsupported method is rejected with
            // INVALID_PARAM rather than quietly passed.
            if( !this.isSupportedMethod( method ) )
            {
                vErrInfo = new VirtErrInfo( this.ErrCodeUnsupportMethod, eErrLevel.err );
                VirtLog.MgcTrace( LogLevel.Warning, PrintCheckLog( VirtResult.INVALID_PARAM, vErrInfo ) );
                return VirtResult.INVALID_PARAM;
            }

            // For supported methods that isCMainteMethod rejects, this check does not apply:
            // success with nothing logged.
            if( !isCMainteMethod( method ) )
            {
                vErrInfo = VirtErrInfo.Success;
                return VirtResult.SUCCESS;
            }

            #endregion

            #region <<< メイン >>>

            try
            {
                int srcCpuNum = SrcHvm.GetPhyCpuCount();
                int dstCpuNum = DstHvm.GetPhyCpuCount();
                // A count below 1 from either host counts as unreadable. ErrCodeFailtoRetrieve at
                // warn level takes the place of the base code, so the caller sees a warning rather
                // than a mismatch.
                if( srcCpuNum < 1 || dstCpuNum < 1 )
                {
                    lErrCode = this.ErrCodeFailtoRetrieve;
                    errLevel = eErrLevel.warn;
                }
                else if( srcCpuNum == dstCpuNum )
                    lErrCode = 0;
                else
                {
                    // Counts are both readable but differ, so this is a hard error.
                    lErrCode += 1;
                    errLevel = eErrLevel.err;
                }

                // A code of 0 is the only success marker; every passing branch above sets it
                // explicitly.
                if( lErrCode == 0 )
                {
                    vErrInfo = VirtErrInfo.Success;
                    return VirtResult.SUCCESS;
                }
                else
                {
                    vResult  = VirtResult.INVALID_DATA;
                    // The detail text stays empty; the two values appear only in the log line
                    // below.
                    vErrInfo = new VirtErrInfo( lErrCode, errLevel, "" );
                    // Always logged at Warning, whatever errLevel holds. The line carries both HVM
                    // IPs and both counts.
                    VirtLog.MgcTrace( LogLevel.Warning, "{0}, Source HVM={1}(# of PhyCPUs={2}), Destination HVM={3}(# of PhyCPUs={4}).",
                        PrintCheckLog( vResult, vErrInfo ),
                        SrcHvm.HvmIP, srcCpuNum,
                        DstHvm.HvmIP, dstCpuNum
                    );

                    return vResult;
                }
            }
            catch( Exception ex )
            {
                // Covers exceptions from the getters or the logging call. The out value still
                // carries an error code, so callers that inspect only vErrInfo see the failure.
                vErrInfo = new VirtErrInfo( this.ErrCodeException, eErrLevel.err );
                VirtLog.ExceptionTrace( ex, "CheckCpuNum()" );
                return VirtResult.EXCEPTION;
            }
            #endregion
        }

        public VirtResult CheckHvmEfiBiosVer(CHvmData SrcHvm, CHvmData DstHvm, MigrationMethod method, out VirtErrInfo vErrInfo)
        {
            #region <<< 初期化 >>>

            // Compares BIOS versions with rules chosen by blade kind. Unlike the CPU count check,
            // there is no C-Mainte skip, so this runs for every supported method. Every mismatch
            // adds 2, giving 0x60002002.
            ulong    lErrCode = 0x60002000 ; // エラーコード
            eErrLevel errLevel   = eErrLevel.info;
            VirtResult vResult   = VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;

            // Shared by the mismatch branches below, so any version difference in this method is a
            // warning, never an error.
            eErrLevel errLevelWarn = eErrLevel.warn;

            #endregion

            #region <<< パラメータのチェック >>>

            if( SrcHvm == null || DstHvm == null )
            {
                vErrInfo = new VirtErrInfo( this.ErrCodeNullData, eErrLevel.err );
                VirtLog.MgcTrace( LogLevel.Warning, PrintCheckLog( VirtResult.INVALID_PARAM, vErrInfo ) );
                return VirtResult.INVALID_PARAM;
            }

            if( !this.isSupportedMethod( method ) )
            {
                vErrInfo = new VirtErrInfo( this.ErrCodeUnsupportMethod, eErrLevel.err );
                VirtLog.MgcTrace( LogLevel.Warning, PrintCheckLog( VirtResult.INVALID_PARAM, vErrInfo ) );
                return VirtResult.INVALID_PARAM;
            }

            #endregion

            #region <<< メイン >>>

            try
            {
                // Both versions are fetched under the key "BIOS"; the raw strings are kept for the
                // log even after the working copies are cut down.
                string srcBiosVer = SrcHvm.GetFwVersion( "BIOS" );
                string dstBiosVer = DstHvm.GetFwVersion( "BIOS" );
                // Null, empty or "*" on either side means the version could not be read:
                // ErrCodeFailtoRetrieve at warn level, and no comparison is done.
                if( string.IsNullOrEmpty( srcBiosVer ) || srcBiosVer == "*"
                 || string.IsNullOrEmpty( dstBiosVer ) || dstBiosVer == "*" )
                {
                    lErrCode = this.ErrCodeFailtoRetrieve;
                    errLevel = eErrLevel.warn;
                }
                else
                {
                    #region <<< BIOSバージョンの確認 >>>

                    string srcVer = srcBiosVer;
                    string dstVer = dstBiosVer;
                    // The blade type strings select the comparison rule through the VirtLib kind
                    // lookups below.
                    string srcBladeType = SrcHvm.BladeType;
                    string dstBladeType = DstHvm.BladeType;

                    Int32 srcBiosVar;
                    Int32 dstBiosVar;

                    // This branch needs matching GetBleadTypeKind results on both sides, and
                    // GetBleadKind of the source alone to be BS2000. The destination kind is not
                    // tested separately.
                    if( VirtLib.GetBleadTypeKind( srcBladeType ) == VirtLib.GetBleadTypeKind( dstBladeType )
                     && VirtLib.GetBleadKind( srcBladeType ) == VirtComConst.BladeKind.BS2000 )
                    {
                        // BS2000同士の場合
                        srcBiosVar = srcVer.IndexOf( "-" );
                        // The int variables first hold the position of the first '-' and are then
                        // reused to hold the parsed leading number.
                        dstBiosVar = dstVer.IndexOf( "-" );

                        // Only the text before the first '-' is parsed, so "12-03" yields 12. No
                        // '-' gives -1 and is forced to 0. A '-' at position 0 leaves an empty
                        // prefix, and a non-numeric prefix fails TryParse; both end up as 0.
                        if( srcBiosVar >= 0 )
                        {
                            srcVer = srcVer.Substring( 0, srcBiosVar );
                            Int32.TryParse( srcVer, out srcBiosVar);
                        }
                        else
                        {
                            srcBiosVar = 0;
                        }

                        if (dstBiosVar >= 0)
                        {
                            dstVer = dstVer.Substring( 0, dstBiosVar );
                            Int32.TryParse( dstVer, out dstBiosVar );
                        }
                        else
                        {
                            dstBiosVar = 0;
                        }

                        // A zero on either side means no usable number, and it falls to the
                        // mismatch warning below.
                        if (srcBiosVar > 0 && dstBiosVar > 0)
                        {
                            if (srcBiosVar == dstBiosVar)
                            {
                                lErrCode = 0;
                            }
                            else if (((srcBiosVar % 2) == 1) && (dstBiosVar == (srcBiosVar + 1)))
                            {
                                // An odd source also accepts the next even number: 11 and 12 pass.
                                lErrCode = 0;
                            }
                            else if (((srcBiosVar % 2) == 0) && (dstBiosVar == (srcBiosVar - 1)))
                            {
                                // An even source also accepts the previous odd number: 12 and 11
                                // pass. 12 and 13 fail, because 12 is even and 13 is not 11.
                                lErrCode = 0;
                            }
                            else
                            {
                                // Numbers that are neither equal nor paired as above produce a
                                // warning with base plus 2.
                                errLevel = errLevelWarn;
                                lErrCode += 2;
                            }
                        }
                        else
                        {
                            errLevel = errLevelWarn;
                            lErrCode += 2;
                        }
                    }
                    else if( VirtLib.GetBleadTypeKind( srcBladeType ) == VirtLib.GetBleadTypeKind( dstBladeType )
                          && VirtLib.GetBleadKind( srcBladeType ) == VirtComConst.BladeKind.BS320 )
                    {
                        // BS320同士
                        if ( srcVer == dstVer )
                        {
                            // For BS320, identical full strings pass at once; only differing
                            // strings are split into segments.
                            lErrCode = 0;
                        }
                        else
                        {
                            // GetUpperBound(0) > 0 means at least two '-'-separated segments. Both
                            // sides must have them, or the version counts as undefined.
                            string[] arrSrcBiosVar = srcVer.Split('-');
                            string[] arrDstBiosVar = dstVer.Split('-');

                            if (arrSrcBiosVar.GetUpperBound( 0 ) > 0 && arrDstBiosVar.GetUpperBound( 0 ) > 0 )
                            {
                                if (isCMainteMethod(method))
                                {
                                    // C-MainteはEFIバージョンのみ比較
                                    srcVer = arrSrcBiosVar[arrSrcBiosVar.GetUpperBound( 0 )];
                                    // C-Mainte compares the whole last segment. For "01-20"
                                    // against "02-21", that compares "20" with "21" and warns.
                                    dstVer = arrDstBiosVar[arrDstBiosVar.GetUpperBound( 0 )];
                                }
                                else
                                {
                                    srcVer = arrSrcBiosVar[arrSrcBiosVar.GetUpperBound( 0 )].Substring( 0, 1 );
                                    // Other methods compare only the first character of the last
                                    // segment. The same "01-20" and "02-21" compare "2" with "2"
                                    // and pass.
                                    dstVer = arrDstBiosVar[arrDstBiosVar.GetUpperBound( 0 )].Substring( 0, 1 );
                                }

                                if (srcVer == dstVer)
                                    lErrCode = 0;
                                else
                                {
                                    errLevel = errLevelWarn;
                                    lErrCode += 2;
                                }
                            }
                            else
                            {
                                // A single-segment version on either side cannot be compared this
                                // way. ErrCodeUndefinedValue at warn level replaces the base code.
                                errLevel = eErrLevel.warn;
                                lErrCode = this.ErrCodeUndefinedValue; 
                            }
                        }
                    }
                    else if ((VirtLib.GetBleadTypeKind(srcBladeType) == VirtLib.GetBleadTypeKind(dstBladeType) && VirtLib.GetBleadKind(srcBladeType) == VirtComConst.BladeKind.BS500) ||
                             (VirtLib.GetBleadTypeKind(srcBladeType) == VirtLib.GetBleadTypeKind(dstBladeType) && VirtLib.GetBleadKind(srcBladeType) == VirtComConst.BladeKind.BS2500))
                    {
                        // BS500シリーズ同士またはBS2500同士
                        srcBiosVar = srcVer.IndexOf("-");
                        // BS500 and BS2500 use the same leading-number parsing as BS2000, but need
                        // exact equality. 11 against 12 passes for BS2000 and warns here.
                        dstBiosVar = dstVer.IndexOf("-");

                        if (srcBiosVar >= 0)
                        {
                            srcVer = srcVer.Substring(0, srcBiosVar);
                            Int32.TryParse(srcVer, out srcBiosVar);
                        }
                        else
                        {
                            srcBiosVar = 0;
                        }

                        if (dstBiosVar >= 0)
                        {
                            dstVer = dstVer.Substring(0, dstBiosVar);
                            Int32.TryParse(dstVer, out dstBiosVar);
                        }
                        else
                        {
                            dstBiosVar = 0;
                        }

                        if (srcBiosVar > 0 && dstBiosVar > 0)
                        {
                            if (srcBiosVar == dstBiosVar)
                            {
                                lErrCode = 0;
                            }
                            else
                            {
                                errLevel = errLevelWarn;
                                // Both numbers were parsed but differ: a warning with base plus 2.
                                lErrCode += 2;
                            }
                        }
                        else
                        {
                            errLevel = errLevelWarn;
                            // One or both prefixes gave no positive number, which gets the same
                            // warning as a plain mismatch.
                            lErrCode += 2;
                        }
                    }
                    else
                    {
                        // BS320とBS2000、BS500間または不明形式のバージョン
                        if ( srcVer == dstVer )
                            lErrCode = 0;
                        else
                        {
                            // Any other pairing, such as different blade type kinds or a kind not
                            // listed above, needs the full version strings to match exactly.
                            errLevel = errLevelWarn;
                            lErrCode += 2;
                        }
                    }
                    #endregion
                }

                if( lErrCode == 0 )
                {
                    vErrInfo = VirtErrInfo.Success;
                    return VirtResult.SUCCESS;
                }
                else
                {
                    vResult  = VirtResult.INVALID_DATA;
                    vErrInfo = new VirtErrInfo( lErrCode, errLevel, "" );
                    // The log prints the raw BIOS strings, not the cut prefixes or segments that
                    // were compared.
                    VirtLog.MgcTrace( LogLevel.Warning, "{0}, Source HVM={1}(BIOS Ver={2}), Destination HVM={3}(BIOS Ver={4}).",
                        PrintCheckLog( vResult, vErrInfo ),
                        SrcHvm.HvmIP, srcBiosVer,
                        DstHvm.HvmIP, dstBiosVer
                    );

                    return vResult;
                }
            }
            catch( Exception ex )
            {
                // Reached, for example, if a VirtLib lookup or a GetFwVersion call throws. The
                // error code and the "CheckHvmEfiBiosVer()" trace tag identify this check.
                vErrInfo = new VirtErrInfo( this.ErrCodeException, eErrLevel.err );
                VirtLog.ExceptionTrace( ex, "CheckHvmEfiBiosVer()" );
                return VirtResult.EXCEPTION;
            }
            #endregion
        }

        public VirtResult CheckCpuSmt(CHvmData SrcHvm, CHvmData DstHvm, MigrationMethod method, out VirtErrInfo vErrInfo)
        {
            #region <<< 初期化 >>>

            // Compares the SMT configuration strings and applies only to C-Mainte methods. A
            // difference returns 0x60002101 at err level.
            ulong    lErrCode = 0x60002100 ; // エラーコード
            eErrLevel errLevel   = eErrLevel.info;
            VirtResult vResult   = VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;

            #endregion

            #region <<< パラメータのチェック >>>

            // The same guard as the other HVM checks: INVALID_PARAM with ErrCodeNullData, before
            // anything else.
            if( SrcHvm == null || DstHvm == null )
            {
                vErrInfo = new VirtErrInfo( this.ErrCodeNullData, eErrLevel.err );
                VirtLog.MgcTrace( LogLevel.Warning, PrintCheckLog( VirtResult.INVALID_PARAM, vErrInfo ) );
                return VirtResult.INVALID_PARAM;
            }

            if( !this.isSupportedMethod( method ) )
            {
                vErrInfo = new VirtErrInfo( this.ErrCodeUnsupportMethod, eErrLevel.err );
                VirtLog.MgcTrace( LogLevel.Warning, PrintCheckLog( VirtResult.INVALID_PARAM, vErrInfo ) );
                return VirtResult.INVALID_PARAM;
            }

            // Other supported methods skip this check and succeed without a log entry.
            if( !isCMainteMethod( method ) )
            {
                vErrInfo = VirtErrInfo.Success;
                return VirtResult.SUCCESS;
            }

            #endregion

            #region <<< メイン >>>

            try
            {
                string srcCpuSmt = SrcHvm.GetCpuSmtConfig();
                string dstCpuSmt = DstHvm.GetCpuSmtConfig();
                // Only null counts as unreadable here. An empty string is compared like any other
                // value, unlike the "*" and empty handling in the BIOS check.
                if( srcCpuSmt == null || dstCpuSmt == null )
                {
                    lErrCode = this.ErrCodeFailtoRetrieve;
                    errLevel = eErrLevel.warn;
                }
                else if( srcCpuSmt == dstCpuSmt )
                    lErrCode = 0;
                else
                {
                    // Uses an exact, case-sensitive string comparison, so the same setting spelled
                    // differently is still an error.
                    lErrCode += 1;
                    errLevel = eErrLevel.err;
                }

                if( lErrCode == 0 )
                {
                    vErrInfo = VirtErrInfo.Success;
                    return VirtResult.SUCCESS;
                }
                else
                {
                    vResult  = VirtResult.INVALID_DATA;
                    vErrInfo = new VirtErrInfo( lErrCode, errLevel, "" );
                    // The log records both SMT strings next to their HVM IPs.
                    VirtLog.MgcTrace( LogLevel.Warning, "{0}, Source HVM={1}(SMT={2}), Destination HVM={3}(SMT={4}).",
                        PrintCheckLog( vResult, vErrInfo ),
                        SrcHvm.HvmIP, srcCpuSmt,
                        DstHvm.HvmIP, dstCpuSmt
                    );

                    return vResult;
                }
            }
            catch( Exception ex )
            {
                // The caller receives EXCEPTION with ErrCodeException in vErrInfo.
                vErrInfo = new VirtErrInfo( this.ErrCodeException, eErrLevel.err );
                VirtLog.ExceptionTrace( ex, "CheckCpuSmt()" );
                return VirtResult.EXCEPTION;
            }
            #endregion
        }

        public VirtResult CheckMigraPathIF(CMigraPathData Path, CHvmData Hvm, MigrationMethod method, out VirtErrInfo vErrInfo)
        {
            #region <<< 初期化 >>>

            // Checks one HVM's migration path interface rather than a source and destination pair.
            // A missing NIC port adds 1, and a port whose SchMod is not "S" adds 2; both are
            // errors.
            ulong    lErrCode = 0x60003000 ; // エラーコード
            eErrLevel errLevel   = eErrLevel.info;
            VirtResult vResult   = VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;

            #endregion

            #region <<< パラメータのチェック >>>

            // Both the path and the HVM are needed, because the NIC port is looked up on the HVM
            // using the path's PCI address.
            if( Path == null || Hvm == null )
            {
                vErrInfo = new VirtErrInfo( this.ErrCodeNullData, eErrLevel.err );
                VirtLog.MgcTrace( LogLevel.Warning, PrintCheckLog( VirtResult.INVALID_PARAM, vErrInfo ) );
                return VirtResult.INVALID_PARAM;
            }

            if( !this.isSupportedMethod( method ) )
            {
                vErrInfo = new VirtErrInfo( this.ErrCodeUnsupportMethod, eErrLevel.err );
                VirtLog.MgcTrace( LogLevel.Warning, PrintCheckLog( VirtResult.INVALID_PARAM, vErrInfo ) );
                return VirtResult.INVALID_PARAM;
            }

            // Other supported methods skip this check and succeed without a log entry.
            if( !isCMainteMethod( method ) )
            {
                vErrInfo = VirtErrInfo.Success;
                return VirtResult.SUCCESS;
            }

            #endregion

            #region <<< メイン >>>

            try
            {
                // A management path passes without any NIC lookup.
                if( Path.isManagePath )
                    lErrCode = 0;
                else
                {
                    // The port is found by PCI segment, bus, device and function taken from the
                    // path.
                    CPhyNicPortData phyNicPort = Hvm.GetPhyNicPort( Path.PCI_Seg, Path.PCI_Bus, Path.PCI_Dev, Path.PCI_Fnc );
                    if( phyNicPort == null )
                    {
                        // No port on this HVM at that PCI address gives 0x60003001 at err level.
                        lErrCode += 1;
                        errLevel = eErrLevel.err;
                    }
                    else if( phyNicPort.SchMod == "S" )
                        lErrCode = 0;
                    else
                    {
                        // Any SchMod value other than exactly "S", including a lowercase "s" or
                        // null, gives 0x60003002.
                        lErrCode += 2;
                        errLevel = eErrLevel.err;
                    }
                }

                if( lErrCode == 0 )
                {
                    vErrInfo = VirtErrInfo.Success;
                    return VirtResult.SUCCESS;
                }
                else
                {
                    vResult  = VirtResult.INVALID_DATA;
                    // Unlike the other checks, the detail text names the HVM IP, since this check
                    // looks at a single host.
                    vErrInfo = new VirtErrInfo( lErrCode, errLevel, "HVM IP Address : "+Hvm.HvmIP);
                    VirtLog.MgcTrace( LogLevel.Warning, "{0}, HVM={1}, Migration Path={2}(PCI={3}, IP={4}).",
                        PrintCheckLog( vResult, vErrInfo ),
                        Hvm.HvmIP, Path.Name, Path.MakePCIAddress(), Path.IPAddress
                    );

                    // The log adds the path name, its PCI address text and its IP.
                    return vResult;
                }
            }
            catch( Exception ex )
            {
                // The out value still carries an error code, so the failure is not lost.
                vErrInfo = new VirtErrInfo( this.ErrCodeException, eErrLevel.err );
                VirtLog.ExceptionTrace( ex, "CheckMigraPathIF()" );
                return VirtResult.EXCEPTION;
            }
            #endregion
        }

        public VirtResult CheckMigraPathIP(CMigraPathData SrcPath, CMigraPathData DstPath, MigrationMethod method, out VirtErrInfo vErrInfo)
        {
            #region <<< 初期化 >>>

            // Requires the source and destination path IPs to be valid and different. An invalid
            // address adds 2 and identical addresses add 1; both are errors.
            ulong    lErrCode = 0x60003100 ; // エラーコード
            eErrLevel errLevel   = eErrLevel.info;
            VirtResult vResult   = VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;

            #endregion

            #region <<< パラメータのチェック >>>

            // A null path on either side returns INVALID_PARAM before any address is read.
            if( SrcPath == null || DstPath == null )
            {
                vErrInfo = new VirtErrInfo( this.ErrCodeNullData, eErrLevel.err );
                VirtLog.MgcTrace( LogLevel.Warning, PrintCheckLog( VirtResult.INVALID_PARAM, vErrInfo ) );
                return VirtResult.INVALID_PARAM;
            }

            if( !this.isSupportedMethod( method ) )
            {
                vErrInfo = new VirtErrInfo( this.ErrCodeUnsupportMethod, eErrLevel.err );
                VirtLog.MgcTrace( LogLevel.Warning, PrintCheckLog( VirtResult.INVALID_PARAM, vErrInfo ) );
                return VirtResult.INVALID_PARAM;
            }

            // Other supported methods skip this check and succeed without a log entry.
            if( !isCMainteMethod( method ) )
            {
                vErrInfo = VirtErrInfo.Success;
                return VirtResult.SUCCESS;
            }

            #endregion

            #region <<< メイン >>>

            try
            {
                string srcIpAddr = SrcPath.IPAddress;
                string dstIpAddr = DstPath.IPAddress;
                // Validity is checked first, so one bad address gives base plus 2 even if the
                // other would have matched it.
                if( !VirtLib.isValidIP( srcIpAddr ) || !VirtLib.isValidIP( dstIpAddr ) )
                {
                    lErrCode += 2;
                    errLevel = eErrLevel.err;
                }
                else
                {
                    // The addresses are compared after both pass through TrimIpZeroExtend, and the
                    // log shows these trimmed forms.
                    srcIpAddr = VirtLib.TrimIpZeroExtend( srcIpAddr );
                    dstIpAddr = VirtLib.TrimIpZeroExtend( dstIpAddr );
                    // Unlike the other comparisons here, success means the values differ.
                    if( srcIpAddr != dstIpAddr )
                        lErrCode = 0;
                    else
                    {
                        // The same address on both ends is rejected with 0x60003101.
                        lErrCode += 1;
                        errLevel = eErrLevel.err;
                    }
                }

                if( lErrCode == 0 )
                {
                    vErrInfo = VirtErrInfo.Success;
                    return VirtResult.SUCCESS;
                }
                else
                {
                    vResult  = VirtResult.INVALID_DATA;
                    vErrInfo = new VirtErrInfo( lErrCode, errLevel, "" );
                    VirtLog.MgcTrace( LogLevel.Warning, "{0}, Source Path={1}(IP={2}), Destination Path={3}(IP={4}).",
                        PrintCheckLog( vResult, vErrInfo ),
                        SrcPath.Name, srcIpAddr,
                        DstPath.Name, dstIpAddr
                    );

                    return vResult;
                }
            }
            catch( Exception ex )
            {
                vErrInfo = new VirtErrInfo( this.ErrCodeException, eErrLevel.err );
                // The caller receives EXCEPTION, and the trace is tagged with this method's name.
                VirtLog.ExceptionTrace( ex, "CheckMigraPathIP()" );
                return VirtResult.EXCEPTION;
            }
            #endregion
        }

        public VirtResult CheckMigraPathSubnet(CMigraPathData SrcPath, CMigraPathData DstPath, MigrationMethod method, out VirtErrInfo vErrInfo)
        {
            #region <<< 初期化 >>>

            // Requires the source and destination paths to be in the same IPv4 network. Invalid
            // input adds 2 at err level; different networks add 1 at warn level.
            ulong    lErrCode = 0x60003200 ; // エラーコード
            eErrLevel errLevel   = eErrLevel.info;
            VirtResult vResult   = VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;

            #endregion

            #region <<< パラメータのチェック >>>

            // A null path on either side returns INVALID_PARAM before any address is read.
            if( SrcPath == null || DstPath == null )
            {
                vErrInfo = new VirtErrInfo( this.ErrCodeNullData, eErrLevel.err );
                VirtLog.MgcTrace( LogLevel.Warning, PrintCheckLog( VirtResult.INVALID_PARAM, vErrInfo ) );
                return VirtResult.INVALID_PARAM;
            }

            if( !this.isSupportedMethod( method ) )
            {
                vErrInfo = new VirtErrInfo( this.ErrCodeUnsupportMethod, eErrLevel.err );
                VirtLog.MgcTrace( LogLevel.Warning, PrintCheckLog( VirtResult.INVALID_PARAM, vErrInfo ) );
                return VirtResult.INVALID_PARAM;
            }

            // Other supported methods skip this check and succeed without a log entry.
            if( !isCMainteMethod( method ) )
            {
                vErrInfo = VirtErrInfo.Success;
                return VirtResult.SUCCESS;
            }

            #endregion

            #region <<< メイン >>>

            try
            {
                string srcIpAddr = SrcPath.IPAddress;
                string dstIpAddr = DstPath.IPAddress;
                string srcSubnet = SrcPath.SubMask;
                string dstSubnet = DstPath.SubMask;
                // All four values must pass validation before any bitwise work; otherwise the
                // result is base plus 2 at err level.
                if( !VirtLib.isValidIP( srcIpAddr ) || !VirtLib.isValidSubnetMask( srcSubnet )
                 || !VirtLib.isValidIP( dstIpAddr ) || !VirtLib.isValidSubnetMask( dstSubnet ) )
                {
                    lErrCode += 2;
                    errLevel = eErrLevel.err;
                }
                else
                {
                    // Addresses and masks are normalized the same way, so the octet lists are
                    // built from matching forms.
                    srcIpAddr = VirtLib.TrimIpZeroExtend( srcIpAddr );
                    dstIpAddr = VirtLib.TrimIpZeroExtend( dstIpAddr );
                    srcSubnet = VirtLib.TrimIpZeroExtend( srcSubnet );
                    dstSubnet = VirtLib.TrimIpZeroExtend( dstSubnet );
                    List< UInt32 > srcIpAddrList, dstIpAddrList, srcSubnetList, dstSubnetList;
                    // Octets 0 to 3 are read below, so each list must hold at least four entries.
                    ConvertIPv4StrToList( srcIpAddr, out srcIpAddrList );
                    ConvertIPv4StrToList( dstIpAddr, out dstIpAddrList );
                    ConvertIPv4StrToList( srcSubnet, out srcSubnetList );
                    ConvertIPv4StrToList( dstSubnet, out dstSubnetList );
                    if ( (srcIpAddrList[0] & srcSubnetList[0]) == (dstIpAddrList[0] & dstSubnetList[0])
                      && (srcIpAddrList[1] & srcSubnetList[1]) == (dstIpAddrList[1] & dstSubnetList[1])
                      && (srcIpAddrList[2] & srcSubnetList[2]) == (dstIpAddrList[2] & dstSubnetList[2])
                      && (srcIpAddrList[3] & srcSubnetList[3]) == (dstIpAddrList[3] & dstSubnetList[3])
                       )
                        lErrCode = 0;
                    else
                    {
                        lErrCode += 1;
                        // Different networks are only a warning (0x60003201), not an error.
                        errLevel = eErrLevel.warn;
                    }
                }

                if( lErrCode == 0 )
                {
                    vErrInfo = VirtErrInfo.Success;
                    return VirtResult.SUCCESS;
                }
                else
                {
                    vResult  = VirtResult.INVALID_DATA;
                    vErrInfo = new VirtErrInfo( lErrCode, errLevel, "" );
                    // The log shows each trimmed address with its trimmed mask.
                    VirtLog.MgcTrace( LogLevel.Warning, "{0}, Source Path={1}(IP={2}/{3}), Destination Path={4}(IP={5}/{6}).",
                        PrintCheckLog( vResult, vErrInfo ),
                        SrcPath.Name, srcIpAddr, srcSubnet,
                        DstPath.Name, dstIpAddr, dstSubnet
                    );

                    return vResult;
                }
            }
            catch( Exception ex )
            {
                // The caller receives EXCEPTION with ErrCodeException in vErrInfo.
                vErrInfo = new VirtErrInfo( this.ErrCodeException, eErrLevel.err );
                VirtLog.ExceptionTrace( ex, "CheckMigraPathSubnet()" );
                return VirtResult.EXCEPTION;
            }
            #endregion
        }

        public VirtResult CheckMigraPathVlan(CMigraPathData SrcPath, CMigraPathData DstPath, MigrationMethod method, out VirtErrInfo vErrInfo)
        {
            #region <<< 初期化 >>>

            // Requires the VLAN IDs of both paths to be valid and equal. Invalid IDs add 2 at err
            // level; differing IDs add 1 at warn level.
            ulong    lErrCode = 0x60003300 ; // エラーコード
            eErrLevel errLevel   = eErrLevel.info;
            VirtResult vResult   = VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;

            #endregion

            #region <<< パラメータのチェック >>>

            // A null path on either side returns INVALID_PARAM before any VLAN ID is read.
            if( SrcPath == null || DstPath == null )
            {
                vErrInfo = new VirtErrInfo( this.ErrCodeNullData, eErrLevel.err );
                VirtLog.MgcTrace( LogLevel.Warning, PrintCheckLog( VirtResult.INVALID_PARAM, vErrInfo ) );
                return VirtResult.INVALID_PARAM;
            }

            if( !this.isSupportedMethod( method ) )
            {
                vErrInfo = new VirtErrInfo( this.ErrCodeUnsupportMethod, eErrLevel.err );
                VirtLog.MgcTrace( LogLevel.Warning, PrintCheckLog( VirtResult.INVALID_PARAM, vErrInfo ) );
                return VirtResult.INVALID_PARAM;
            }

            // Other supported methods skip this check and succeed without a log entry.
            if( !isCMainteMethod( method ) )
            {
                vErrInfo = VirtErrInfo.Success;
                return VirtResult.SUCCESS;
            }

            #endregion

            #region <<< メイン >>>

            try
            {
                string srcVlan = SrcPath.VLanID;
                string dstVlan = DstPath.VLanID;
                // Validity on both sides is required before comparing; one invalid ID gives
                // 0x60003302 at err level.
                if( !CMigraPathData.isValidVlan( srcVlan ) || !CMigraPathData.isValidVlan( dstVlan ) )
                {
                    lErrCode += 2;
                    errLevel = eErrLevel.err;
                }
                else if( srcVlan == dstVlan )
                    lErrCode = 0;
                else
                {
                    // The IDs are compared as strings with no numeric parsing here, so two
                    // spellings of the same number count as different and give 0x60003301 at warn
                    // level.
                    lErrCode += 1;
                    errLevel = eErrLevel.warn;
                }

                if( lErrCode == 0 )
                {
                    vErrInfo = VirtErrInfo.Success;
                    return VirtResult.SUCCESS;
                }
                else
                {
                    vResult  = VirtResult.INVALID_DATA;
                    vErrInfo = new VirtErrInfo( lErrCode, errLevel, "" );
                    // The log shows both path names with their raw VLAN strings.
                    VirtLog.MgcTrace( LogLevel.Warning, "{0}, Source Path={1}(VLANID={2}), Destination Path={3}(VLANID={4}).",
                        PrintCheckLog( vResult, vErrInfo ),
                        SrcPath.Name, srcVlan,
                        DstPath.Name, dstVlan
                    );

                    return vResult;
                }
            }
            catch( Exception ex )
            {
                // The caller receives EXCEPTION, and the trace is tagged with this method's name.
                vErrInfo = new VirtErrInfo( this.ErrCodeException, eErrLevel.err );
                VirtLog.ExceptionTrace( ex, "CheckMigraPathVlan()" );
                return VirtResult.EXCEPTION;
            }
            #endregion
        }

        public VirtResult CheckMigraPathSecure(CHvmData SrcHvm, CHvmData DstHvm, MigrationMethod method, out VirtErrInfo vErrInfo)
        {
            #region <<< 初期化 >>>

            // Compares the migration secure-mode level of both HVMs for every supported method.
            // Only a pairing where exactly one side is "High" fails, as an error.
            ulong    lErrCode = 0x60006B00 ; // エラーコード
            eErrLevel errLevel   = eErrLevel.info;
            VirtResult vResult   = VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;

            #endregion

            #region <<< パラメータのチェック >>>

            // A null HVM on either side returns INVALID_PARAM before any secure-mode data is read.
            if( SrcHvm == null || DstHvm == null )
            {
                vErrInfo = new VirtErrInfo( this.ErrCodeNullData, eErrLevel.err );
                VirtLog.MgcTrace( LogLevel.Warning, PrintCheckLog( VirtResult.INVALID_PARAM, vErrInfo ) );
                return VirtResult.INVALID_PARAM;
            }

            if( !this.isSupportedMethod( method ) )
            {
                vErrInfo = new VirtErrInfo( this.ErrCodeUnsupportMethod, eErrLevel.err );
                VirtLog.MgcTrace( LogLevel.Warning, PrintCheckLog( VirtResult.INVALID_PARAM, vErrInfo ) );
                return VirtResult.INVALID_PARAM;
            }

            #endregion

            #region <<< メイン >>>

            try
            {
                // Both levels are looked up under the key "Migration".
                CSecureModeData srcModeData = SrcHvm.GetSecMode( "Migration" );
                CSecureModeData dstModeData = DstHvm.GetSecMode( "Migration" );
                // A missing mode entry is shown as "*", which then compares like any other
                // non-"High" level.
                string srcMode = (srcModeData != null) ? srcModeData.Level : "*";
                string dstMode = (dstModeData != null) ? dstModeData.Level : "*"; 
                // Equal levels pass. A null Level on the source side makes this Equals call throw,
                // which lands in the catch.
                if( srcMode.Equals( dstMode ) )
                    lErrCode = 0;
                else if( srcMode.Equals( "High" ) && !dstMode.Equals( "High" )
                      || dstMode.Equals( "High" ) && !srcMode.Equals( "High" ) )
                {
                    // Set directly rather than added to the base; the value equals the base plus
                    // 1. "High" against "*" or "Low" ends here.
                    lErrCode = 0x60006B01;
                    errLevel = eErrLevel.err;
                }
                else
                    lErrCode = 0;

                if( lErrCode == 0 )
                {
                    vErrInfo = VirtErrInfo.Success;
                    return VirtResult.SUCCESS;
                }
                else
                {
                    vResult  = VirtResult.INVALID_DATA;
                    vErrInfo = new VirtErrInfo( lErrCode, errLevel, "" );
                    // The log carries only the two mode strings, not the HVM addresses.
                    VirtLog.MgcTrace( LogLevel.Warning, "{0}, Source Secure Mode(Migration)={1}, Destination Secure Mode(Migration)={2}.",
                        PrintCheckLog( vResult, vErrInfo ),
                        srcMode,
                        dstMode
                    );

                    return vResult;
                }
            }
            catch( Exception ex )
            {
                // The caller receives EXCEPTION with ErrCodeException in vErrInfo.
                vErrInfo = new VirtErrInfo( this.ErrCodeException, eErrLevel.err );
                VirtLog.ExceptionTrace( ex, "CheckMigraPathSecure()" );
                return VirtResult.EXCEPTION;
            }
            #endregion
        }
    }
}
