/*
 * Tracks a batch of commands run against one target on a worker thread, keeping one result per
 * command in a list parallel to the command list. Each result starts as TIMEOUT, both at
 * construction and after Clear. Callers update entries through SetResult or
 * SetResultInNotStartedAndProgress, then query the list to learn whether work is pending, running
 * or failed.
 */
using System;
using System.Threading;
using System.Collections.Generic;


namespace ZalroDex.Common.UserForm
{
	/// <summary>
	//非同期処理の管理
	/// </summary>
	internal class CThreadManageGTI
	{
		/// <summary>管理しているかどうか</summary>
		public bool IsUse;
		/// <summary>実行先のコントローラー</summary>
		public string target;
		/// <summary>スレッドオブジェクト</summary>
		public Thread th;
		/// <summary>停止要求オブジェクト</summary>
		public VirtStopReq StopReq;

		/// <summary>コマンド</summary>
		public List<string>			lstCmds;
		/// <summary>結果</summary>
		public List<VirtResult>		lstResult;
		/// <summary>全体の合計Timeout値</summary>
		public List<int>			lstTotalTimeout;


		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CThreadManageGTI()
		{
			IsUse = false;
			target = "";
			th = null;
			StopReq = new VirtStopReq();
			StopReq.DoStop = false;
			lstCmds				= new List<string>();
			lstResult			= new List<VirtResult>();
			lstTotalTimeout		= new List<int>();
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CThreadManageGTI( string HvmIp , params string[] cmds )
			: this()
		{
			this.target			= HvmIp;

			if (cmds !=null)
			{
				// Null commands are skipped for both lists, so lstCmds and lstResult stay the same
				// length and index-aligned.
				Array.ForEach(cmds, x => 
				{
					if(x!=null)
					{
						this.lstCmds.Add(x);
						this.lstResult.Add(VirtResult.TIMEOUT);
					}
				});
			}
		}



		public void Clear()
		{
			if (this.StopReq == null)
			{
				this.StopReq = new VirtStopReq();
			}
			this.StopReq.DoStop = false;

			if (lstResult == null)
			{
				lstResult = new List<VirtResult>();
			}
			// Only result values are reset; the commands and the list length are kept.
			for (int i = 0; i < lstResult.Count; i++)
			{
				lstResult[i] = VirtResult.TIMEOUT;
			}
		}

		public bool IsProcessing()
		{
			//スレッドの状態が不正なら処理中でない
			if (this.lstResult == null || lstResult.Count < 1)
			{
				return false;
			}
			// An empty result list also gives false.
			int exist = lstResult.FindIndex(x => x == VirtResult.PROCESSING);

			return 0 <= exist;
		}

		

		public bool IsNoStartAndProcessing()
		{
			//スレッドの状態が不正なら処理中でない
			if (this.lstResult == null || lstResult.Count < 1)
			{
				return false;
			}
			// TIMEOUT is the initial value, so this is true while any command is untouched or
			// still PROCESSING.
			int exist = lstResult.FindIndex(x => (x == VirtResult.PROCESSING || x == VirtResult.TIMEOUT));

			return 0 <= exist;
		}



		public bool IsError()
		{
			//スレッドの状態が不正ならエラーでない
			if (this.lstResult == null || lstResult.Count < 1)
			{
				return false;
			}
			int exist = lstResult.FindIndex(x => x.isError());

			return 0 <= exist;
		}

		public VirtResult GetErrorResult()
		{
			// Returns 0 when the list is empty or holds no error; otherwise returns the first
			// erroring entry in list order.
			VirtResult err = 0;
			//スレッドの状態が不正ならエラーでない
			if (this.lstResult == null || lstResult.Count < 1)
			{
				return err;
			}
			int exist = lstResult.FindIndex(x => x.isError());
			if (exist >= 0)
			{
				err = lstResult[exist];
			}
			return err;
		}

		public void SetResult(string cmd , VirtResult val)
		{
			if (cmd == null)
			{
				return;
			}

			// With duplicate command strings, only the first match is updated.
			int index = lstCmds.FindIndex( x => x == cmd );
			if (index < 0)
			{
				return;
			}
			if (lstResult.Count <= index)
			{
				return;
			}
			lstResult[index] = val;

		}

		public void SetResultInNotStartedAndProgress(VirtResult val)
		{
			if (this.lstResult == null)
			{
				return;
			}
			for ( int i = 0 ; i < lstResult.Count ;i++)
			{
				// Entries holding any other value are left unchanged.
				if (lstResult[i] == VirtResult.PROCESSING || lstResult[i] == VirtResult.TIMEOUT)
				{
					lstResult[i] = val;
				}
			}

		}
	}
}
