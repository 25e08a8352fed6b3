using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZalroDex.Common;
using ZalroDex.HvmConf.Function;
using ZalroDex.LparConf;
using ZalroDex.Viewer.Common;

namespace ZalroDex.Configuration
{
    /// <summary>
    /// HVM構成画面の基底UserControl
    /// The screens of an HVM's configuration window (FormConfigCommon) derive from it. The window
    /// hands them its key presses and HVM data, and the screens call back through the delegates
    /// below (menu change, configuration state, commit, need-update, function execute).
    /// </summary>
    public class ConfigCommonUC : UserControl
    {
        /// <summary>
        /// Callbacks the hosting screen supplies to run functions, switch menus, record save state
        /// and commit hypervisor settings.
        /// </summary>
        public delegate VirtResult OnFuncExe(HvmCnfFuncID FuncID, Int32 SelectNo);
        public delegate void OnMenuChange(HvmCnfMenuID MenuId);
        public delegate void SetConfSaveState(eConfigState State);
        public delegate VirtResult onHvmConfCommit(CHvmData hvm , CHvmData ResultHvm, HvmCommitUnit Unit);
        public delegate void onNeedUpdate();

        /// <summary>メニュー切替命令</summary>
        public OnMenuChange ahi;
        /// <summary>構成状態(コミット／セーブ要否)の通知</summary>
        public SetConfSaveState ConfigStateChanged;
        /// <summary>コミット命令</summary>
        public onHvmConfCommit ahk;
        /// <summary>HVM情報の更新要求</summary>
        public onNeedUpdate ahl;
        /// <summary>機能実行命令</summary>
        public OnFuncExe ahm;

        /// <summary>表示中のHVM情報</summary>
        protected CHvmData hvm = null;

        /// <summary>メッセージボックスのタイトル</summary>
        protected string MsgTitle = "HVM Configuration";

        /// <summary>
        /// _hvm表示
        /// </summary>
        public virtual void Refresh(CHvmData _hvm)
        {
            hvm = _hvm;
        }

        /// <summary>
        /// キー入力の通知
        /// </summary>
        public virtual void NoticeKeyDown(KeyEventArgs eKey)
        {
        }

        /// <summary>
        /// EFIブート指定更新要否の問い合わせ。更新するLPARはLparsに加える。
        /// </summary>
        /// <returns>True：更新する　False：更新しない</returns>
        public virtual bool NoticeEfiUpdate(List<int> Lpars)
        {
            return false;
        }

        /// <summary>
        /// 更新処理でのエラーメッセージ通知
        /// </summary>
        public virtual void SetEfiUpdateError(string Msg)
        {
        }
    }
}
