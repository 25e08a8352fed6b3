/*
 * Validates user names and passwords by length and allowed characters, and manages security
 * settings stored per HVM in the CResource singleton. The check methods report the first failing
 * rule as text in ErrMsg and turn it into INVALID_DATA. The auth-info path is read from the
 * resource option with environment-variable fallbacks, and written by saving the option and then
 * calling SetFileUserShAll. InitiaizeResourceNsSecuritySettings brings the stored settings in line
 * with the registered HVM list, while the remaining methods read or save settings through
 * CResource and pass its result codes back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZalroDex.Common;
using ZalroDex.Resource;
using ZalroDex.Viewer.Common;

namespace ZalroDex.HvmSecurity.Function
{
    /// <summary>
    /// コマンド用セキュリティ設定の処理クラス
    /// </summary>
    public class VirtNsHvmSecurityFunction
    {
        /// <summary>
        /// エラーメッセージ文字列
        /// </summary>
        private const string ERR_MSG_文字列なし = "Empty";
        /// <summary>
        /// Error texts returned through ErrMsg; the length messages get a " (Min:n)" or " (Max:n)"
        /// suffix appended by the check methods.
        /// </summary>
        private const string ERR_MSG_文字列すくね = "Too short";
        private const string ERR_MSG_文字列なげえ = "Too long";
        private const string ERR_MSG_文字列に変な文字 = "Invalid character";
        private const string ERR_MSG_文字列の先頭が不正な文字 = "Invalid first character";

        /// <summary>
        /// Naviユーザ名の最小文字数
        /// </summary>
        private const int MIN_LEN_NS_USERNAME = 1;
        /// <summary>
        /// Naviユーザ名の最大文字数
        /// </summary>
        private const int MAX_LEN_NS_USERNAME = 31;

        /// <summary>
        /// Naviユーザパスワードの最小文字数
        /// </summary>
        private const int MIN_LEN_NS_PASSWORD = 1;
        /// <summary>
        /// Naviユーザパスワードの最大文字数
        /// </summary>
        private const int MAX_LEN_NS_PASSWORD = 31;
        /// <summary>
        /// 有効なユーザー名の文字。
        /// </summary>
        private List<char> lstValidCharUserID = new List<char>( new[] { '.', '-', '_' } );
        /// <summary>
        /// 有効なユーザー名の1文字目の文字。
        /// </summary>
        private List<char> lstValidCharUserIDHead = new List<char>();
        /// <summary>
        /// 有効なユーザーパスワードの文字。
        /// </summary>
        private List<char> lstValidCharPasswd = new List<char>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public VirtNsHvmSecurityFunction()
        {
            // Builds the allowed-character lists once per instance: user names take the
            // VirtLib.lstHankakuEisuu characters added to the '.', '-' and '_' already in the
            // list.
            VirtLib.lstHankakuEisuu.ForEach( x => lstValidCharUserID.Add( x ) );
            // Password characters are every code from 0x21 through 0x7E, 94 characters of
            // printable ASCII without the space; the loop variable is a char, so 0x7E is the last
            // value added.
            for ( var i = (char)0x21; i <= (char)0x7E; i++ )
            {
                lstValidCharPasswd.Add( i );
            }
            // The first character of a user name is checked against VirtLib.lstHankakuEiji only, a
            // separate list from the one used for the whole name.
            VirtLib.lstHankakuEiji.ForEach( x => lstValidCharUserIDHead.Add( x ) );
        }

        /// <summary>
        /// Naviユーザ名称をチェックする。
        /// </summary>
        /// <param name="usr">Navi管理ユーザ名</param>
        /// <param name="ErrMsg">エラーメッセージ</param>
        /// <returns>結果</returns>
        public VirtResult CheckHvmUserName( string usr, out string ErrMsg )
        {
            VirtResult rtn = VirtResult.SUCCESS;
            ErrMsg = "";

            // The checks run in order and stop at the first failure, so a 32-character name
            // reports "Too long (Max:31)" before its characters are examined; null and an empty
            // string both give "Empty".
            if ( string.IsNullOrEmpty( usr ) ) { ErrMsg = ERR_MSG_文字列なし; }
            else if ( usr.Length < MIN_LEN_NS_USERNAME ) { ErrMsg = ERR_MSG_文字列すくね + " (Min:" + MIN_LEN_NS_USERNAME + ")"; }
            else if ( MAX_LEN_NS_USERNAME < usr.Length ) { ErrMsg = ERR_MSG_文字列なげえ + " (Max:" + MAX_LEN_NS_USERNAME + ")"; }
            else if (!VirtLib.CheckStrings( usr , 0 , 1 , lstValidCharUserIDHead )) { ErrMsg = ERR_MSG_文字列の先頭が不正な文字; }
            else if ( !VirtLib.CheckStrings( usr, lstValidCharUserID ) ) { ErrMsg = ERR_MSG_文字列に変な文字; }

            // The result is derived from ErrMsg alone: any non-empty message turns SUCCESS into
            // INVALID_DATA, and on success ErrMsg stays empty.
            if ( !string.IsNullOrEmpty( ErrMsg ) ) { rtn = VirtResult.INVALID_DATA; }
            return rtn;
        }

        /// <summary>
        /// Naviユーザパスワードをチェックする。
        /// </summary>
        /// <param name="pass">Navi管理ユーザパスワード</param>
        /// <param name="ErrMsg">エラーメッセージ</param>
        /// <returns>結果</returns>
        public VirtResult CheckHvmUserPassword( string pass, out string ErrMsg )
        {
            VirtResult rtn = VirtResult.SUCCESS;
            ErrMsg = "";

            // Same ordered checks as for the user name but with no separate first-character rule;
            // the length must be 1 through 31 characters.
            if ( string.IsNullOrEmpty( pass ) ) { ErrMsg = ERR_MSG_文字列なし; }
            else if ( pass.Length < MIN_LEN_NS_PASSWORD ) { ErrMsg = ERR_MSG_文字列すくね + " (Min:" + MIN_LEN_NS_PASSWORD + ")"; }
            else if ( MAX_LEN_NS_PASSWORD < pass.Length ) { ErrMsg = ERR_MSG_文字列なげえ + " (Max:" + MAX_LEN_NS_PASSWORD + ")"; }
            else if ( !VirtLib.CheckStrings( pass, lstValidCharPasswd ) ) { ErrMsg = ERR_MSG_文字列に変な文字; }

            if ( !string.IsNullOrEmpty( ErrMsg ) ) { rtn = VirtResult.INVALID_DATA; }
            return rtn;
        }


        /// <summary>
        /// 環境変数
        /// </summary>
        private const string KEY_ENV_HvmShHome = "HVMSH_HOME";

        /// <summary>
        /// 認証情報ファイルの保存保存先パスをリソースから取得する。
        /// </summary>
        /// <param name="IsEnv">true=環境変数で設定されている</param>
        /// <returns>成功時：ディレクトリパス</returns>
        public string GetAuthInfoFilePath( out bool IsEnv )
        {
            // Both outputs start as empty and false, so every exit path, including the outer
            // catch, returns defined values.
            string rtn = "";
            IsEnv = false;
            try
            {
                // The stored option value takes priority; when it is non-empty it is returned as
                // is and IsEnv stays false.
                rtn = CResource.option.AuthInfoPath;
                if ( string.IsNullOrEmpty( rtn ) )
                {
                    //リソースの値が取得できなかったら 環境変数を確認
                    try
                    {
                        // Falls back to HVMSH_HOME, first in the user environment and then in the
                        // machine environment; a SecurityException on either read is logged as a
                        // warning and treated as not set.
                        rtn = System.Environment.GetEnvironmentVariable( KEY_ENV_HvmShHome, System.EnvironmentVariableTarget.User );
                    }
                    catch ( System.Security.SecurityException ex )
                    {
                        VirtLog.SrvTrace( LogLevel.Warning, "Failed GetEnvironmentVariable(\"{0}\",{1}), ErrMsg={2}",
                            KEY_ENV_HvmShHome, System.EnvironmentVariableTarget.User, ex.ToString() );
                        rtn = "";
                    }
                    if ( string.IsNullOrEmpty( rtn ) )
                    {
                        try
                        {
                            rtn = System.Environment.GetEnvironmentVariable( KEY_ENV_HvmShHome, System.EnvironmentVariableTarget.Machine );
                        }
                        catch ( System.Security.SecurityException ex )
                        {
                            VirtLog.SrvTrace( LogLevel.Warning, "Failed GetEnvironmentVariable(\"{0}\",{1}), ErrMsg={2}",
                                KEY_ENV_HvmShHome, System.EnvironmentVariableTarget.Machine, ex.ToString() );
                            rtn = "";
                        }
                    }
                    // GetEnvironmentVariable returns null for an unset variable, so this turns
                    // that into an empty string before IsEnv is derived; IsEnv is true only when
                    // one of the two environment reads produced a non-empty path.
                    if ( rtn == null ) { rtn = ""; }
                    IsEnv = !string.IsNullOrEmpty( rtn );
                }
            }
            catch ( Exception ex )
            {
                // Any other failure, for example while reading CResource.option, is logged and
                // yields an empty string rather than propagating.
                VirtLog.ExceptionTrace( ex, "VirtNsHvmSecurityFunction.GetAuthInfoFilePath()" );
                rtn = "";
            }
            return rtn;
        }

        /// <summary>
        /// 認証情報ファイルの保存保存先ディレクトリをリソースに保存する。
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>処理結果</returns>
        public VirtResult SetAuthInfoFilePath( string value )
        {
            VirtResult rtn = VirtResult.SUCCESS;

            // The option is changed in memory first and then written by SaveToFile; if the write
            // fails the method returns before SetFileUserShAll runs.
            CResource.option.AuthInfoPath = value;

            rtn = CResource.option.SaveToFile();
            if ( rtn.isError() )
            {
                VirtLog.SrvTrace( LogLevel.Error, "Failed SetAuthInfoFilePath(\"{0}\") - Error CResource.option.SaveToFile() : Err={1}",
                    value, rtn );
                return rtn;
            }

            string ErrMsg = "";
            // Runs only after a successful save; its failure is returned to the caller, but the
            // option value saved above remains stored.
            rtn = CResource.GetInstance.SetFileUserShAll( "", value, out ErrMsg );
            if ( rtn.isError() )
            {
                VirtLog.SrvTrace( LogLevel.Error, "Failed SetAuthInfoFilePath(\"{0}\") - Error CResource.SetFileUserShAll() : Err={1}, ErrMsg={2}",
                    value, rtn, ErrMsg );
                return rtn;
            }

            return rtn;
        }


        /// <summary>
        /// コマンド用セキュリティ情報を登録済みHVMに合わせて初期化する。
        /// </summary>
        public void InitiaizeResourceNsSecuritySettings()
        {
            VirtResult Rtn;
            string sErrMsg = "";
            CResource cl = CResource.GetInstance;

            VirtLog.SrvTrace( LogLevel.Info, "Call VirtNsHvmSecurityFunction.InitiaizeResourceNsSecuritySettings()" );

            List<CHvmData> lstRegHvm = new List<CHvmData>();
            List<string> lstBuff = new List<string>();
            int iChangeAdd = 0;
            int iChangeDel = 0;
            List<CNsSecuritySettings> lstNsSecSet;

            // Either read failing ends the method with only a log entry, so nothing is changed or
            // saved.
            Rtn = cl.GetHvmList( out lstRegHvm, "" );
            if ( Rtn.isError() )
            {
                VirtLog.SrvTrace( LogLevel.Error, "Failed initalize Navi Security Settings - VirtNsHvmSecurityFunction.InitiaizeResourceNsSecuritySettings() - CResource.GetHvmList() Error return : rtn={0}",
                    Rtn );
                return;
            }

            Rtn = cl.GetNaviSettingAll( "", out lstNsSecSet );
            if ( Rtn.isError() )
            {
                VirtLog.SrvTrace( LogLevel.Error, "Failed initalize Navi Security Settings - VirtNsHvmSecurityFunction.InitiaizeResourceNsSecuritySettings() - CResource.GetNaviUserAll() Error return : rtn={0}",
                    Rtn );
                return;
            }
            // The first pass collects the HvmIP of every settings entry that has no registered HVM
            // with the same address; removal happens in a later loop because a List may not be
            // modified inside its own ForEach.
            lstNsSecSet.ForEach( ns =>
            {
                if ( lstRegHvm.FindIndex( hvm => ns.HvmIP == hvm.HvmIP ) < 0 )
                {
                    //HVMの登録なしで設定がある場合は削除リストに追加する
                    lstBuff.SaftyAdd( ns.HvmIP );
                }
            } );
            lstBuff.ForEach( ( ip ) =>
            {
                //HVMの登録がない設定を削除する
                lstNsSecSet.RemoveAll( ns => ns.HvmIP == ip );
                // iChangeDel grows once per element of lstBuff, however many entries RemoveAll
                // drops for that address.
                iChangeDel++;
            } );
            // The second pass adds a new entry, built from the HVM's HvmIP and HvmID, for each
            // registered HVM that has none. Example: registered A and B with settings for B and C
            // gives C removed and A added, so Add=1 and Del=1.
            lstRegHvm.ForEach( ( hvm ) =>
            {
                //設定がないでHVMの登録がある場合は設定を追加する
                if ( lstNsSecSet.FindIndex( ns => ns.HvmIP == hvm.HvmIP ) < 0 )
                {
                    lstNsSecSet.Add( new CNsSecuritySettings( hvm.HvmIP , hvm.HvmID ) );
                    iChangeAdd++;
                }
            } );
            // The list is sorted with CNsSecuritySettings.CompareTo and written back only when
            // something was added or removed; an unchanged list causes no write.
            if ( ( iChangeAdd > 0 ) || ( iChangeDel > 0 ) )
            {
                lstNsSecSet.Sort( ( x, y ) => x.CompareTo( y ) );
                Rtn = cl.SetNaviSettingAll( lstNsSecSet, out sErrMsg );
                if ( Rtn.isError() )
                {
                    VirtLog.SrvTrace( LogLevel.Error, "Failed Change Navi Security Settings : Rtn={0}, ErrMsg={1}, HVM Add Cnt={2}, HVM Del Cnt={3}",
                        Rtn, sErrMsg, iChangeAdd, iChangeDel );
                    return;
                }
                VirtLog.SrvTrace( LogLevel.Warning, "Changed Navi Security Settings : HVM Add Cnt={0}, HVM Del Cnt={1}",
                    iChangeAdd, iChangeDel );
            }

        }


        /// <summary>
        /// リソースからコマンド用セキュリティ情報を取得する。
        /// </summary>
        /// <param name="lst">case 成功:指定HVMのセキュリティ情報</param>
        /// <returns>処理結果</returns>
        public VirtResult GetAllNsSecuritySettings( string SysName, out List<CNsSecuritySettings> lst )
        {
            VirtResult rtn = VirtResult.SUCCESS;
            // lst is set to null first and then replaced by whatever CResource.GetNaviSettingAll
            // returns for SysName; the result code is passed through unchanged.
            lst = null;
            CResource cl = CResource.GetInstance;

            rtn = cl.GetNaviSettingAll( SysName, out lst );

            return rtn;
        }

        /// <summary>
        /// リソースからコマンド用セキュリティ情報を取得する。
        /// </summary>
        /// <param name="HvmIp">HVM IPアドレス</param>
        /// <param name="nss">case 成功:指定HVMのセキュリティ情報</param>
        /// <returns>処理結果</returns>
        public VirtResult GetNsSecuritySettings( string HvmIp, out CNsSecuritySettings nss )
        {
            VirtResult rtn = VirtResult.SUCCESS;
            // Same pattern for one HVM, looked up by IP address through CResource.GetNaviSetting.
            nss = null;
            CResource cl = CResource.GetInstance;

            rtn = cl.GetNaviSetting( HvmIp, out nss );

            return rtn;
        }

        /// <summary>
        /// 複数のコマンド用セキュリティ情報をリソースに保存する。
        /// </summary>
        /// <param name="lst">各HVMのセキュリティ情報のリスト</param>
        /// <returns>処理結果</returns>
        public VirtResult SaveNsSecuritySettings( List<CNsSecuritySettings> lst )
        {
            VirtResult rtn = VirtResult.SUCCESS;
            string ErrMsg = "";

            // A null list is rejected with INVALID_PARAM before CResource is touched.
            if ( lst == null )
            {
                VirtLog.SrvTrace( LogLevel.Error, "Failed Save Navi Security Settings - parameter is null" );
                return VirtResult.INVALID_PARAM;
            }

            CResource cl = CResource.GetInstance;

            // The list is handed to SetNaviSettingAll as given, without the sorting or
            // reconciliation done during initialization; on failure the log records the result,
            // the message and the list count.
            rtn = cl.SetNaviSettingAll( lst, out ErrMsg );
            if ( rtn.isError() )
            {
                VirtLog.SrvTrace( LogLevel.Error, "Failed Save Navi Security Settings : Rtn={0}, ErrMsg={1}, ListCount={2}",
                    rtn, ErrMsg, lst.Count() );
                return rtn;
            }

            return rtn;
        }



    }
}
