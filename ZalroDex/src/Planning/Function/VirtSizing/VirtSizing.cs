/*
 * Packs migration-target servers onto destination blades and writes the layout into the dataset's
 * sizing result table. VirtSizingFirst validates the dataset and builds shared work state:
 * per-server demand in wktsrc, blade capacity in wktdes and per-group totals in wktgrp. It then
 * places pinned servers and runs one of four placement routines chosen by two flags. Placement
 * walks a linear blade index, where chassis = index / BladeNum + 1 and blade = index % BladeNum +
 * 1. Every routine ends in SzfExecuteNd and SzOnePerOne, and SzMakeResultDt then writes LPAR,
 * Total and Remain rows for each occupied blade.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using ZalroDex.Common;
using ZalroDex.Planning.Function.VirtSizingDataSet;


namespace ZalroDex.Planning.Function.VirtSizing
{
	using VirtSizingDataSet = ZalroDex.Planning.Function.VirtSizingDataSet.VirtSizingDataSet;

	/// <summary>
	/// サイジングを実行するクラス
	/// </summary>
	internal class VirtSizing
	{
		/// <summary>
		/// サイジング個別作業ワークTABLE定義用構造体
		/// </summary>
		private struct SzfSrcWorkTable
		{
			/// <summary>
			/// Position of this row in wktsrc. Queries over the array yield struct copies, so every
			/// change is written back through wktsrc[Index].
			/// </summary>
			public short Index;
			public string SrvName;  //サーバ名
			public string CpuName;  //CPU名
			public string Group;    //グループ
			public float RateDes;   //移行先CPUサーバ率換算
			public float CoreUsage; //CPU使用率(E(コア))
			/// <summary>
			/// Destination cores this server needs; computed in makeSzWorkTabe and never below
			/// 0.01.
			/// </summary>
			public float NumDesCore; //コア集約数
			/// <summary>
			/// ChassisNo and BladeNo are one-based once placed; both zero means not yet placed,
			/// which isNonAllocBlad tests.
			/// </summary>
			public short ChassisNo;
			public short BladeNo;
			/// <summary>
			/// Set by setting; lets SzfExecuteFx tell pinned rows it has already handled from
			/// pending ones.
			/// </summary>
			public Boolean AllocComp;

			/// <summary>
			/// s1p4p2_CPU選択―前処理のgroup属性有効判定
			/// </summary>
			/// <returns>bool true：group属性が空でない</returns>
			public Boolean isGroupValid()
			{
				// Null, "-" and "" all mean no group; makeSzWorkTabe also writes "-" on pinned
				// servers so they never join a group.
				if (null == Group)
				{
					return false;
				}
				if ("-" == Group)
				{
					return false;
				}
				if ("" == Group)
				{
					return false;
				}
				return true;
			}
			/// <summary>
			/// s1p4p3_割りつけ_ループチェック―未割付判定(１番目)
			/// </summary>
			/// <returns>true：未割付</returns>
			public Boolean isNonAllocBlad()
			{
				// Only rows with both numbers zero count as unplaced, so pinned rows and rows
				// already placed by setting or SzOnePerOne are excluded.
				if (0 == ChassisNo && 0 == BladeNo)
				{
					return true;
				}
				return false;
			}
			/// <summary>
			/// s1p4p3_割りつけ_ループチェック―未割付判定(２番目)
			/// </summary>
			/// <returns></returns>
			public Boolean isNonAllocSpecBlad()
			{
				// Matches a pinned row still waiting for SzfExecuteFx: its slot came from the
				// input but AllocComp is not yet set.
				if (0 != ChassisNo && 0 != BladeNo && false == AllocComp)
				{
					return true;
				}
				return false;
			}
			/// <summary>
			/// Converts a linear blade index into one-based chassis and blade numbers and marks the
			/// row done. Example with BladeNum 8: blad 10 gives chassis 10/8+1 = 2 and blade 10%8+1
			/// = 3. BladeNum must be nonzero or the integer division throws.
			/// </summary>
			public void setting(ref SzfDesWorkTable wktdes, short blad)
			{//s1p4p3_割りつけ_ループチェック―セット
				ChassisNo = (short)(blad / wktdes.BladeNum + 1);
				BladeNo = (short)(blad % wktdes.BladeNum + 1);
				AllocComp = true;
			}
		}
		/// <summary>
		/// サイジングデザイン作業ワークTABLE定義用構造体
		/// </summary>
		private struct SzfDesWorkTable
		{
			public string SrvName;  //サーバ名
			public float CoreUsage; //CPU使用率(E(コア))
			public short CoreNum;   //CPUコア数
			public short BladeNum;  //筐体当たりブレード数
			public short LparNum;   //ブレード当りLPAR数
			/// <summary>
			/// makeSzWorkTabe sets CoreUsageMax to CoreUsage × CoreNum; it is the capacity every
			/// newly opened blade starts with.
			/// </summary>
			public float CoreUsageMax;  //CPU使用率(Blade最大コア)使用率=コア使用率xコアxブレードxLPAR
			/// <summary>
			/// Capacity left on the current blade: nextBlade resets it, updateRemain lowers it, and
			/// placements that skip isEnoughRemain can push it below zero.
			/// </summary>
			public float CoreUsageRem;  //CPU使用率(Blade残りコア)
			/// <summary>
			/// 1, or VirtConst.EnableHTRate when hyper-threading is enabled; it scales CoreUsage.
			/// </summary>
			public float ThreadRate;

			/// <summary>
			/// s1p4p3_割りつけ_ループチェック―サーバ移行先ブレード数更新
			/// </summary>
			/// <param name="ifcnd">bool true:CPU使用率(Blade残りコア)に前回値に別のワークテーブルのディスティネーション値を差替え</param>
			/// <returns></returns>
			public Boolean nextBlade(Boolean ifcnd, ref short blad)
			{
				// When ifcnd is false nothing changes, so callers pass a "blade is done" test
				// directly and read the returned value to learn whether a switch happened.
				if (!ifcnd)
				{
					return ifcnd;
				}
				// Moves to the next linear blade and restores full capacity; demand of servers
				// pinned to that blade is subtracted afterwards by the outer nextBlade.
				blad++;
				CoreUsageRem = CoreUsageMax;
				return ifcnd;
			}
			//s1p4p3_割りつけ_ループチェック―移行元CPU使用率更新
			public void updateRemain(SzfSrcWorkTable wksrc)
			{
				// Demand is in destination cores, so it is scaled by per-core CoreUsage. Example:
				// NumDesCore 0.4 with CoreUsage 100 removes 40.
				CoreUsageRem -= wksrc.NumDesCore * CoreUsage;
			}
			/// <summary>
			/// s1p4p3_割りつけ_ループチェック
			/// </summary>
			/// <param name="wksrc"></param>
			/// <returns></returns>
			public Boolean isEnoughRemain(SzfSrcWorkTable wksrc)
			{
				// A remainder already below zero rejects every server, even one with the 0.01
				// minimum demand.
				if (0 > CoreUsageRem)
				{
					return false;
				}
				if ((wksrc.NumDesCore * CoreUsage) > CoreUsageRem)
				{
					return false;
				}
				return true;
			}
			//s1p4p4p1_１台筐体複数VM_チェック
			public Boolean isEnoughRemain(SzfGrpWorkTable wkgrp)
			{
				// Same test as the server overload, but with the whole group's total, so a group
				// is taken only when all of it fits on this blade.
				if (0 > CoreUsageRem)
				{
					return false;
				}
				if (wkgrp.CoreUsageTotal > CoreUsageRem)
				{
					return false;
				}
				return true;
			}
		}
		/// <summary>
		/// サイジンググループ作業ワークTABLE定義用構造体
		/// </summary>
		private struct SzfGrpWorkTable
		{
			public short Index;
			public string Group;        //グループ
			/// <summary>
			/// 0 means the group has not been placed, which SzfExecuteAlGroup checks; otherwise the
			/// linear blade index plus one where its placement started.
			/// </summary>
			public short BladeNum;      //割付ブレード番号
			/// <summary>
			/// Sum of NumDesCore × destination CoreUsage over the group's members, in the same
			/// units as CoreUsageRem.
			/// </summary>
			public float CoreUsageTotal; //グループ内CPU使用率合計
		}
		/// <summary>
		/// Work state shared by all sizing steps; makeSzWorkTabe rebuilds it and each placement
		/// routine changes it in place.
		/// </summary>
		private SzfSrcWorkTable[] wktsrc;
		SzfDesWorkTable wktdes;
		private SzfGrpWorkTable[] wktgrp;

		/// <summary>
		/// s1p2_サイジング対象サーバの環境定義＿サイジング個別作業ワークTABLE
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		private short makeSzWorkTabe(ref string SrvName, ref VirtSizingDataSet ds)
		{
			// Returns the number of target servers; the caller treats 0 as nothing to size.
			short ret = 0;
			short i = 0;

			//対象サーバ項目の領域確保

			wktsrc = null;
			// Cleared first so an early return leaves wktgrp null, which getNumSrvGroup reads as
			// no groups.
			wktgrp = null;

			float numprfcpu;
			float srcuse;
			
			//確定条件情報情報取得
			VirtSizingDataSet.DtSzCondComRow tblSzCondCom = ds.DtSzCondCom.First();

			//ディスティネーションサーバSPECINTscore、ｺｱ数、ブレード必要数

			//▼HTフラグ判定
			wktdes.ThreadRate = 1;
			if(tblSzCondCom.EnableHT)
			{
				wktdes.ThreadRate = (float)VirtConst.EnableHTRate;
			}
			//▼移行先CPU性能
			VirtResult ret_val = VirtResult.SUCCESS;
			// When the CPU name is not known, a performance of 100 is assumed.
			ret_val = VirtConst.getPrfCpu(tblSzCondCom.CpuName, out numprfcpu);
			if (ret_val != VirtResult.SUCCESS) {
				numprfcpu = 100; 
			}
			//▼移行先ｺｱ数
			short numcore;
			// When the CPU name is not known, four cores per socket are assumed.
			ret_val = VirtConst.getNumCore(tblSzCondCom.CpuName, out numcore);
			if (ret_val != VirtResult.SUCCESS){
				numcore = 4;
			}
			//▼CPU使用率(E(コア))（HTを加味)
			wktdes.CoreUsage = numprfcpu * wktdes.ThreadRate;
			//▼CPUコア数の更新
			wktdes.CoreNum = (short)(tblSzCondCom.CpuSockNum * numcore);
			//▼サーバ移行先ブレード数
			wktdes.SrvName = tblSzCondCom.DesSrvName;
			// BladeNum sets the chassis rollover in every index conversion, and LparNum caps how
			// many servers the fitting routines put on one blade.
			ret_val = VirtConst.getNumBlade(tblSzCondCom.DesSrvName, out wktdes.BladeNum); //筐体当たりブレード数
			ret_val = VirtConst.getNumLpar (tblSzCondCom.DesSrvName, out wktdes.LparNum);   //ブレード当りLPAR数

			// Capacity of one blade. Example: performance 100, HT rate 1, 2 sockets × 4 cores
			// gives 100 × 8 = 800.
			wktdes.CoreUsageMax = wktdes.CoreUsage * wktdes.CoreNum;
			wktdes.CoreUsageRem = wktdes.CoreUsageMax;

			//作業テーブル生成：ターゲットのサーバ数を出す
			EnumerableRowCollection<VirtSizingDataSet.DtServerListRow> Enmrbl_Target_drw = from x in ds.DtServerList
			        where x.FlgTarget == true
			        select x;

			ret = (short)Enmrbl_Target_drw.Count();
			if (ret == 0)
			{
				TraceWarn(VirtLog._Function() + VirtLog._Line() + ":Query[DtServerList].Count=0");
				return ret;
			}
			// Sized to the target count; i is the write position and becomes each row's Index.
			wktsrc = new SzfSrcWorkTable[ret];//ターゲットのサーバ数分の作業テーブルを生成
			//リソース搭載テーブルからワークテーブルを作る
			foreach(VirtSizingDataSet.DtServerListRow DtServerList_row in Enmrbl_Target_drw)
			{
				//▼移行元CPU性能
				ret_val = VirtConst.getPrfCpu(DtServerList_row.CpuName, out numprfcpu);
				if (ret_val != VirtResult.SUCCESS) {
					numprfcpu = 100; 
				}
				// Demand from average load: performance × CpuAvr × RateSrc × CpuNum / 100.
				// Example: 50 × 40 × 1 × 2 / 100 = 40.
				srcuse = numprfcpu * (float)(DtServerList_row.CpuAvr * DtServerList_row.RateSrc *DtServerList_row.CpuNum / 100); //最小スペックで算出
				// When SizType equals VirtConst.SizType[1], peak load CpuMax replaces the average.
				if(VirtConst.SizType[1] == DtServerList_row.SizType) {  //periodで計算
					srcuse = numprfcpu * (float)(DtServerList_row.CpuMax * DtServerList_row.RateSrc *DtServerList_row.CpuNum / 100);
				}
				wktsrc[i].Index = i;
				wktsrc[i].AllocComp = false;
				wktsrc[i].SrvName = DtServerList_row.SrvName;
				wktsrc[i].CpuName = DtServerList_row.CpuName;
				wktsrc[i].CoreUsage = srcuse;
				wktsrc[i].Group = DtServerList_row.Group;
				// SrvName here is the destination server name that VirtSizingFirst passes in.
				ret_val = VirtConst.getSrvMrg(SrvName, DtServerList_row.RateDes, out wktsrc[i].RateDes);  //サーバ移行先係数
				// Demand divided by one destination core's usage scaled by RateDes. Example:
				// demand 40, CoreUsage 100, RateDes 1 gives 0.4 cores.
				wktsrc[i].NumDesCore = wktsrc[i].CoreUsage / (wktdes.CoreUsage * wktsrc[i].RateDes);  //コア集約数
				// The floor keeps every server at 0.01 cores or more, so even idle servers use
				// some capacity.
				if(wktsrc[i].NumDesCore < (float)0.01) {
					wktsrc[i].NumDesCore = (float)0.01;
				}
				//配置固定の仮想サーバ対応
				if ( "-" == DtServerList_row.ChassisNo ||
					"-" == DtServerList_row.BladeNo    ||
					"" == DtServerList_row.ChassisNo   ||
					"" == DtServerList_row.BladeNo     ){
					// "-" or empty in either column leaves the server free to place, marked by
					// both numbers being 0.
					wktsrc[i].ChassisNo = 0;
					wktsrc[i].BladeNo = 0;
				}
				else {
					// Convert.ToInt16 throws on non-numeric text.
					wktsrc[i].ChassisNo = Convert.ToInt16(DtServerList_row.ChassisNo);
					wktsrc[i].BladeNo = Convert.ToInt16(DtServerList_row.BladeNo);
					// Input blade numbers are zero-based; one is added here and SzMakeResultDt
					// subtracts it again on output.
					wktsrc[i].BladeNo += 1;
					// "-" keeps pinned servers out of group placement.
					wktsrc[i].Group = "-";
				}
				i++;
			}
			//▼group判定処理スキップチェック
			Boolean tmpss = ds.DtSzCondCom.First().FlgSmGrpSmBd;
			Boolean tmpsb = ds.DtSzCondCom.First().FlgDfGrpDfBd;
			//▼group判定
			{
				// Only rows with a valid group name are grouped.
				IEnumerable<IGrouping<String, SzfSrcWorkTable>> trgps
					= from x in wktsrc.AsEnumerable()
					  where x.isGroupValid() == true
					  group x by x.Group;
				short grpcnt = (short)trgps.Count();
				// Without groups wktgrp stays null and the placement routines skip their group
				// loops.
				if (grpcnt == 0) {
					return ret;
				}
				i = 0;
				wktgrp = new SzfGrpWorkTable[grpcnt];
				foreach (var trgp in trgps)
				{
					wktgrp[i].Index = i;
					wktgrp[i].Group = trgp.Key;
					// Starts every group as not yet placed.
					wktgrp[i].BladeNum = 0;
					// Sums NumDesCore × the destination CoreUsage. isEnoughRemain compares this
					// total against the blade remainder.
					wktgrp[i].CoreUsageTotal = wktsrc.AsEnumerable().
						Where(x => trgp.Key == x.Group).
						Select(x => x.NumDesCore * wktdes.CoreUsage).Sum();

					i++;
				}
			}
			return ret;
		}
		/// <summary>
		/// group属性が存在するかチェック
		/// </summary>
		/// <returns></returns>
		private short getNumSrvGroup()
		{
			short ret = 0;
			if (wktgrp == null)
			{
				return 0;
			}
			ret = (short)wktgrp.Count();
			return ret;
		}
		//入力ｿｰｽの情報が足りてるかを判定
		private VirtResult SzfDsCheck(ref VirtSizingDataSet ds)
		{	//リソース搭載情報情報取得
			VirtSizingDataSet.DtServerListDataTable tblSrvRsc = ds.DtServerList;

			//サイジング：移行元リソース情報取得
			VirtSizingDataSet.DtSzCondComDataTable tblCond = ds.DtSzCondCom;

			//サイジング結果テーブル
			VirtSizingDataSet.DtSizingResultDataTable tblSzResult = ds.DtSizingResult;

			// Requires a non-empty server list and condition table and an existing, empty result
			// table; any failure logs a warning and returns NOT_FOUND.
			if (tblSrvRsc == null) {
				TraceWarn(VirtLog._Function() + VirtLog._Line() + ":VirtSizingDataSet.DtServerList is none");
				return VirtResult.NOT_FOUND;
			}
			if (tblSrvRsc.Rows.Count == 0) {
				TraceWarn(VirtLog._Function() + VirtLog._Line() + ":VirtSizingDataSet.DtServerList.Count=0");
				return VirtResult.NOT_FOUND;
			}
			if (tblCond == null) {
				TraceWarn(VirtLog._Function() + VirtLog._Line() + ":VirtSizingDataSet.DtSzCondCom is none");
				return VirtResult.NOT_FOUND;
			}
			if (tblCond.Rows.Count == 0) {
				TraceWarn(VirtLog._Function() + VirtLog._Line() + ":VirtSizingDataSet.DtSzCondCom.Count=0");
				return VirtResult.NOT_FOUND;
			}
			if (tblSzResult == null) {
				TraceWarn(VirtLog._Function() + VirtLog._Line() + ":VirtSizingDataSet.DtSzResult is none");
				return VirtResult.NOT_FOUND;
			}
			// A non-empty result table is rejected, so results are never appended to an earlier
			// run's rows.
			if (tblSzResult.Rows.Count != 0) {
				TraceWarn(VirtLog._Function() + VirtLog._Line() + ":VirtSizingDataSet.DtSzResult.Count<>0");
				return VirtResult.NOT_FOUND;
			}
			return VirtResult.SUCCESS;
		}
		//筐体切り替え
		public Boolean nextBlade(Boolean ifcnd, ref short blad)
		{
			// When no switch happens, state is left as it is.
			if (!wktdes.nextBlade(ifcnd, ref blad))
			{
				return ifcnd;
			}
			// Same conversion as setting. Example with BladeNum 4: index 5 gives chassis 2, blade
			// 2.
			Int16 ChassisNo = (short)(blad / wktdes.BladeNum + 1);
			Int16 BladeNo = (short)(blad % wktdes.BladeNum + 1);
			IEnumerable<float> Enmrble_NumDesCoreCoreUsage
				= from x in wktsrc.AsEnumerable()
				  where x.ChassisNo == ChassisNo &&
					  x.BladeNo == BladeNo
				  select x.CoreUsage;
			// Servers pinned to the new blade by SzfExecuteFx already use capacity, so their
			// demand is taken from the freshly reset remainder before later fit checks.
			if (0 < Enmrble_NumDesCoreCoreUsage.Count())
			{
				float roundup = wktsrc.AsEnumerable().
					Where(x => x.ChassisNo == ChassisNo && x.BladeNo == BladeNo).
					Select(x => x.NumDesCore * wktdes.CoreUsage).Sum();

				wktdes.CoreUsageRem -= roundup;
			}
			return ifcnd;
		}
		public VirtResult VirtSizingFirst(ref VirtSizingDataSet ds)
		{
			VirtResult ret = VirtResult.SUCCESS;

			//・入力ｿｰｽの情報が足りてるかを判定
			ret = SzfDsCheck(ref ds);
			if (ret != VirtResult.SUCCESS) { return ret; }

			VirtSizingDataSet.DtSzCondComRow tblSzCondCom = ds.DtSzCondCom.First();
			short wkgrp;
			string DesSrvName = tblSzCondCom.DesSrvName;
			wkgrp = makeSzWorkTabe(ref DesSrvName, ref ds);
			// Zero targets leave wktsrc null, so the run stops with OUTOF_RESOURCE before
			// placement. Otherwise SzfExecuteFx first places pinned servers, so the routines below
			// see only unplaced ones.
			if(0 == wkgrp) {
				TraceWarn(VirtLog._Function() + VirtLog._Line() + "target server none");
				return VirtResult.OUTOF_RESOURCE;
			}
			//【mode＝１】固定配置
			//a.SO
			//仮想サーバ集合数：仮想サーバ集合数の初期値は、移行対象サーバの総数とする。
			short srcend = SzfExecuteFx();
			//ケース１：group，Blade共にスキップ
			if (true == tblSzCondCom.FlgSmGrpSmBd)
			{
				// Both flags set runs SzfExecuteSmDf, only FlgSmGrpSmBd runs SzfExecuteSm, only
				// FlgDfGrpDfBd runs SzfExecuteDf, and neither runs SzfExecuteNd from blade 0 with
				// the pinned count as already done.
				if (true == tblSzCondCom.FlgDfGrpDfBd)
				{
					//短縮ブレード前提短縮group
					ret = SzfExecuteSmDf();
				}
				else
				{
					//短縮ブレード
					ret = SzfExecuteSm();
				}
			}
			else
			{
				if (true == tblSzCondCom.FlgDfGrpDfBd)
				{
					//短縮group
					ret = SzfExecuteDf();
				}
				else
				{
					//短縮Blade
					ret = SzfExecuteNd(srcend, 0);
				}
			}
			if (ret != VirtResult.SUCCESS) { return ret; }
			// Results are written only after placement succeeded; this call's status is not passed
			// on.
			ret = SzMakeResultDt(ref ds);
			return VirtResult.SUCCESS;
		}
		/// <summary>
		/// s1p4p1_便宜処理―固定配置
		/// </summary>
		/// <param name="wktdes"></param>
		/// <param name="brs"></param>
		private Int16 SzfExecuteFx()
		{
			// The row count bounds the loop, and it also stops as soon as no pinned row is
			// pending.
			short srcend = (short)wktsrc.AsEnumerable().Count();
			short i = 0;
			for (i = 0; i < srcend; i++)
			{
				IEnumerable<SzfSrcWorkTable> srcdrws
					= from x in wktsrc.AsEnumerable()
					  where x.isNonAllocSpecBlad() == true
					  select x;

				if (srcdrws.Count() == 0)
				{
					break;
				}
				// Takes the first pending pinned row; setting sets AllocComp so the next query
				// skips it.
				SzfSrcWorkTable srcdrw = srcdrws.First();
				// Linear index from one-based numbers. Example with BladeNum 4: chassis 2, blade 3
				// gives (2−1)×4 + 3 − 1 = 6, and setting maps 6 back to chassis 2, blade 3.
				Int16 blad = (short)((srcdrw.ChassisNo - 1) * wktdes.BladeNum + srcdrw.BladeNo - 1);
				wktsrc[srcdrw.Index].setting(ref wktdes, blad);
				// wktdes tracks blade 0 at this point, so only its pinned servers are charged now;
				// other blades are charged when nextBlade reaches them.
				if (0 == blad)
				{
					wktdes.updateRemain(srcdrw);
				}
			}
			return i;
		}

		///◇■包括コードが未統一のため、一時的に統合
		/// <summary>
		/// s1p4p2_短縮group＆短縮ブレード実行
		/// </summary>
		/// <param name="wktdes"></param>
		/// <param name="wktsrc"></param>
		/// <param name="brzs"></param>
		/// <returns></returns>
		private VirtResult SzfExecuteSmDf()
		{
			// brs < srcall in the loops below limits the blades tried to the number of servers.
			short srcall = (short)wktsrc.AsEnumerable().Count(); //移行対象数
			short srcend = 0;   //移行済数
			short brs = 0;      //価値ブレード番号

			short grcnt = (short)getNumSrvGroup();
			short i;
			for (i = 0; i < grcnt; i++)
			{
				// Records the blade where this group begins; each group starts where the previous
				// one left brs.
				wktgrp[i].BladeNum = (short)(brs + 1);
				//s1p4p4p1_１台筐体複数VM_移行対象ループ
				//"Group",wktdes,wktgrp,wktsrc,ds
				//移行対象リソース検索：group属性を条件に移行対象リソーステーブルを検索
				IEnumerable<SzfSrcWorkTable> srcdrws
					= from x in wktsrc.AsEnumerable()
					  where wktgrp[i].Group == x.Group
					  select x;
				// srcdrws is a deferred LINQ query, re-run on each use, so it always sees current
				// wktsrc contents.
				if (srcdrws.Count() == 0)
				{
					TraceWarn(VirtLog._Function() + VirtLog._Line() + String.Format("Group[wktsrc].group by {0}", wktgrp[i].Group));
					continue;
				}
				// Group members go on the current blade without capacity or LparNum checks, so a
				// group stays together even if it overfills the blade.
				while (srcend < srcall && brs < srcall)
				{
					//s1p4p3_割りつけ_ループチェック
					//srcdrws,wktdes,wktsrc,wktgrp,brz,long srcall
					//未割付リソース検索：移行対象リソースを未割付、未割付ブレードで絞込み
					IEnumerable<SzfSrcWorkTable> dsphp
						= from x in srcdrws
						  where x.isNonAllocBlad() == true
						  select x;

					// Group finished: leftover space goes to ungrouped servers, then a new blade
					// opens for the next group.
					if (dsphp.Count() == 0)
					{
						SzfExecuteNoGroup(ref srcend, ref brs);
						nextBlade(true, ref brs);
						break;
					}
					//先頭データにセット
					SzfSrcWorkTable dtphp = dsphp.First();
					wktsrc[dtphp.Index].setting(ref wktdes, brs);
					wktdes.updateRemain(dtphp);
					srcend++;
				}
			}
			return SzfExecuteNd(srcend, brs);
		}
		/// <summary>
		/// s1p4p2_短縮ブレード実行
		/// </summary>
		/// <param name="wktdes"></param>
		/// <param name="wktsrc"></param>
		/// <returns></returns>
		private VirtResult SzfExecuteSm()
		{
			short srcall = (short)wktsrc.AsEnumerable().Count(); //移行対象数
			short srcend = 0;   //移行済数
			short brs = 0;      //価値ブレード番号

			short grcnt = (short)getNumSrvGroup();
			short i;
			for (i = 0; i < grcnt; i++)
			{
				wktgrp[i].BladeNum = (short)(brs + 1);
				//s1p4p4p1_１台筐体複数VM_移行対象ループ
				//"Group",wktdes,wktgrp,wktsrc,ds
				//移行対象リソース検索：group属性を条件に移行対象リソーステーブルを検索
				IEnumerable<SzfSrcWorkTable> srcdrws
					= from x in wktsrc.AsEnumerable()
					  where wktgrp[i].Group == x.Group
					  select x;
				if (srcdrws.Count() == 0)
				{
					TraceWarn(VirtLog._Function() + VirtLog._Line() + String.Format("Group[wktsrc].group by {0}", wktgrp[i].Group));
					continue;
				}
				while (srcend < srcall && brs < srcall)
				{
					//s1p4p3_割りつけ_ループチェック
					//srcdrws,wktdes,wktsrc,wktgrp,brz,long srcall
					//未割付リソース検索：移行対象リソースを未割付、未割付ブレードで絞込み
					IEnumerable<SzfSrcWorkTable> dsphp
						= from x in srcdrws
						  where x.isNonAllocBlad() == true
						  select x;

					// Before ungrouped servers, other unplaced groups whose whole total fits are
					// pulled onto the same blade.
					if (dsphp.Count() == 0)
					{
						//自グループ同台集約
						SzfExecuteAlGroup(wktgrp[i].Group, ref srcend, ref brs);
						//移行対象サーバを対象にして、筐体当たりのブレードを順番に配置
						SzfExecuteNoGroup(ref srcend, ref brs);
						nextBlade(true, ref brs);
						break;
					}
					//先頭データにセット
					SzfSrcWorkTable dtphp = dsphp.First();
					wktsrc[dtphp.Index].setting(ref wktdes, brs);
					wktdes.updateRemain(dtphp);
					srcend++;
				}
			}
			return SzfExecuteNd(srcend, brs);
		}
		/// <summary>
		/// s1p4p3_短縮group実行
		/// </summary>
		/// <param name="wktdes"></param>
		/// <param name="wktsrc"></param>
		/// <returns></returns>
		private VirtResult SzfExecuteDf()
		{
			short srcall = (short)wktsrc.AsEnumerable().Count(); //移行対象数
			short srcend = 0;   //移行済数
			short brs = 0;      //価値ブレード番号

			short grcnt = (short)getNumSrvGroup();
			short i;
			for (i = 0; i < grcnt; i++)
			{
				wktgrp[i].BladeNum = (short)(brs + 1);
				//s1p4p4p1_１台筐体複数VM_移行対象ループ
				//"Group",wktdes,wktgrp,wktsrc,ds
				//移行対象リソース検索：group属性を条件に移行対象リソーステーブルを検索
				IEnumerable<SzfSrcWorkTable> srcdrws
					= from x in wktsrc.AsEnumerable()
					  where wktgrp[i].Group == x.Group
					  select x;
				if (srcdrws.Count() == 0)
				{
					TraceWarn(VirtLog._Function() + VirtLog._Line() + String.Format("Group[wktsrc].group by {0}", wktgrp[i].Group));
					continue;
				}
				while (srcend < srcall && brs < srcall)
				{
					//s1p4p3_割りつけ_ループチェック
					//srcdrws,wktdes,wktsrc,wktgrp,brz,long srcall
					//移行対象リソース検索：移行対象リソースを未割付、未割付ブレードで絞込み
					IEnumerable<SzfSrcWorkTable> dsphp
						= from x in srcdrws
						  where x.isNonAllocBlad() == true &&//dtphp(割り付け済みリソース)は当然除外
							  wktdes.isEnoughRemain(x) == true//ブレードの空きコア数が足りない物は除外
						  select x;

					// Here only members that fit the remainder are taken; members that never fit
					// are left for SzfExecuteNd.
					if (dsphp.Count() == 0)
					{
						SzfExecuteNoGroup(ref srcend, ref brs);
						nextBlade(true, ref brs);
						break;
					}
					//先頭データにセット
					SzfSrcWorkTable drw = dsphp.First();
					wktsrc[drw.Index].setting(ref wktdes, brs);
					wktdes.updateRemain(drw); //割り付けたので空きコア数を更新
					srcend++;
					//ブレードにぶち込んだサーバの数取得
					IEnumerable<SzfSrcWorkTable> srothirdrws
						= from x in wktsrc.AsEnumerable()
						  where x.ChassisNo == wktsrc[drw.Index].ChassisNo
						  && x.BladeNo == wktsrc[drw.Index].BladeNo
						  select x;

					// The count includes pinned servers on this blade; reaching LparNum closes the
					// blade.
					nextBlade(
						srothirdrws.Count() == wktdes.LparNum,
						ref brs);
				}
			}
			return SzfExecuteNd(srcend, brs);
		}
		/// <summary>
		/// s1p4p4p4_両短縮一周処理
		/// </summary>
		/// <param name="wktdes"></param>
		/// <param name="wktsrc"></param>
		/// <param name="srcend"></param>
		/// <param name="brs"></param>
		/// <param name="ds"></param>
		/// <returns></returns>
		private VirtResult SzfExecuteNd(short srcend, short brs)
		{
			// First-fit over all unplaced servers, starting from the given placed count and blade
			// index.
			short srcall = (short)wktsrc.AsEnumerable().Count(); //移行対象数
			IEnumerable<SzfSrcWorkTable> dsphps;

			//割り付けが残っているとき
			while (srcend < srcall && brs < srcall)
			{
				//s1p4p3_割りつけ_ループチェック
				//wktdes,wktsrc,brs,long srcall
				//未割付リソース検索：移行対象リソースを未割付、未割付ブレードで絞込み
				dsphps = from x in wktsrc.AsEnumerable()
						 where x.isNonAllocBlad() == true &&//dtphp(割り付け済みリソース)は当然除外
							wktdes.isEnoughRemain(x) == true//ブレードの空きコア数が足りない物は除外
						 select x;

				// nextBlade returns its condition: true means nothing fit and a new blade was
				// opened, so the loop retries there; the brs bound ends it when no blade takes the
				// rest.
				if(true == nextBlade(dsphps.Count() == 0, ref brs)){
					//ブレードの切り替え条件満たした場合はここになる。dsphpｓの先頭もここでは有効になる
					//nextBlade()の中で筐体の切り替え判定は実施されている
					//ブレード切り替えが終わったブレードの空きコア数を満たすリソースを最後の割付台数将軍でとる
					continue;
				}

				//先頭データにセット
				SzfSrcWorkTable dtphp = dsphps.First();
				wktsrc[dtphp.Index].setting(ref wktdes, brs);
				wktdes.updateRemain(dtphp); //割り付けたので空きコア数を更新
				srcend++;
				//ブレードにぶち込んだサーバの数取得
				IEnumerable<SzfSrcWorkTable> srothirdrws
					= from x in wktsrc.AsEnumerable()
					  where x.ChassisNo == wktsrc[dtphp.Index].ChassisNo &&
						x.BladeNo == wktsrc[dtphp.Index].BladeNo
					  select x;

				// A blade holding LparNum servers is closed even if capacity remains.
				nextBlade(
					srothirdrws.Count() == wktdes.LparNum,
					ref brs);
			}
			// Any server still unplaced gets its own blade.
			SzOnePerOne();
			return VirtResult.SUCCESS;
		}
		/// <summary>
		/// s1p4p3_割りつけ_ループチェック
		/// </summary>
		/// <param name="wktdes"></param>
		/// <param name="wktsrc"></param>
		/// <param name="wktgrp"></param>
		/// <param name="brz"></param>
		/// <param name="ds"></param>
		/// <param name="cnd"></param>
		/// <returns></returns>
		private void SzfExecuteNoGroup(ref short srcend, ref short brs)
		{
			// Fills only the current blade and never advances brs; callers call nextBlade
			// afterwards.
			short srcall = (short)wktsrc.AsEnumerable().Count(); //移行対象数
			IEnumerable<SzfSrcWorkTable> dsphps;

			//割り付けが残っているとき
			while (srcend < srcall && brs < srcall)
			{
				//s1p4p3_割りつけ_ループチェック
				//wktdes,wktsrc,brs,long srcall
				//未割付リソース検索：移行対象リソースを未割付、未割付ブレードで絞込み
				dsphps = from x in wktsrc.AsEnumerable()
						 where x.isNonAllocBlad() == true &&//dtphp(割り付け済みリソース)は当然除外
							false == x.isGroupValid() &&//groupの設定がない物は除外
							wktdes.isEnoughRemain(x) == true//ブレードの空きコア数が足りないものは除外
						 select x;

				// Only ungrouped, unplaced servers that fit are considered; none left ends the
				// fill.
				if (dsphps.Count() == 0)
				{
					return;
				}
				//先頭データにセット
				SzfSrcWorkTable dtphp = dsphps.First();
				wktsrc[dtphp.Index].setting(ref wktdes, brs);
				wktdes.updateRemain(dtphp); //割り付けたので空きコア数を更新
				srcend++;
				//ブレードにぶち込んだサーバの数取得
				IEnumerable<SzfSrcWorkTable> srothirdrws
					= from x in wktsrc.AsEnumerable()
					  where x.ChassisNo == wktsrc[dtphp.Index].ChassisNo &&
						x.BladeNo == wktsrc[dtphp.Index].BladeNo
					  select x;

				// Stops once the blade holds LparNum servers.
				if (srothirdrws.Count() == wktdes.LparNum)
				{
					return;
				}
			}
		}
		/// <summary>
		/// s1p4p4p2_１台筐体複数VM_自グループ、コア数強制同台集約
		/// </summary>
		/// <param name="Group"></param>
		/// <param name="wktdes"></param>
		/// <param name="wktgrp"></param>
		/// <param name="wktsrc"></param>
		/// <param name="brd"></param>
		/// <param name="ds"></param>
		private void SzfExecuteAlGroup(string Group, ref short srcend, ref short blad)
		{
			// Tries every other group against the current blade.
			short grcnt = getNumSrvGroup();
			for (short i = 0; i < grcnt; i++) //グループの数だけ繰り返す
			{
				//自グループ同台集約
				if (wktgrp[i].Group == Group) //自分のグループなので、していも無い
				{
					continue;
				}
				//条件検索
				IEnumerable<SzfGrpWorkTable> grcsbs
					= from x in wktgrp.AsEnumerable()
					  where x.Group == wktgrp[i].Group && 0 == x.BladeNum
						&& wktdes.isEnoughRemain(x) == true
					  select x;

				// The query matches wktgrp[i] itself by name, so it passes only when that group is
				// unplaced (BladeNum 0) and its full total fits the remainder.
				if (grcsbs.Count() == 0)
				{
					// Skips another group that is already placed or does not fit. Later
					// groups are still tried.
					continue;
				}
				// Marks the group placed so it is not taken again.
				wktgrp[i].BladeNum = (short)(blad + 1);
				//条件検索
				IEnumerable<SzfSrcWorkTable> srdptws
					= from x in wktsrc.AsEnumerable()
					  where x.isNonAllocBlad() == true
						&& x.Group == wktgrp[i].Group
					  select x;
				// All unplaced members go on blad at once with no LparNum check; the remainder is
				// charged per member.
				foreach (SzfSrcWorkTable drw in srdptws)
				{
					wktsrc[drw.Index].setting(ref wktdes, blad);
					wktdes.updateRemain(drw); //割り付けたので空きコア数を更新
					srcend++;
				}
			}
			return;
		}

		/// <summary>
		/// s1p4p4p3_未配置台数１台ずつ
		/// </summary>
		/// <param name="wktsrc"></param>
		/// <param name="wktdes"></param>
		/// <param name="ds"></param>
		/// <returns></returns>
		private VirtResult SzOnePerOne()
		{
			// Next free slot follows the highest used one; with nothing placed it is chassis 1,
			// blade 1.
			int chsno = wktsrc.AsEnumerable().Max(x => x.ChassisNo);
			int bldno;
			if (0 == chsno)
			{
				chsno = 1;
				bldno = 1;
			}
			else
			{
				// Example with BladeNum 4 and highest slot chassis 2 blade 3: remaining rows go to
				// 2/4, then 3/1, 3/2.
				bldno = wktsrc.AsEnumerable().Where(x => x.ChassisNo == chsno).Max(x => x.BladeNo) + 1;
			}
			IEnumerable<SzfSrcWorkTable> srcdrws
				= from x in wktsrc.AsEnumerable()
				  where x.ChassisNo == 0 && 0 == x.BladeNo
				  select x;


			// Each leftover server gets a separate blade with no capacity check, and a warning is
			// logged per row.
			foreach (SzfSrcWorkTable drw in srcdrws)
			{
				TraceWarn(VirtLog._Function() + VirtLog._Line() + String.Format(":no={0} by SzOnePerOne()", drw.Index));
				if (bldno > wktdes.BladeNum)
				{
					chsno++;
					bldno = 1;
				}
				wktsrc[drw.Index].ChassisNo = (short)chsno;
				wktsrc[drw.Index].BladeNo = (short)bldno++;
			}
			return VirtResult.SUCCESS;
		}
		/// <summary>
		/// s1p4p5_集約結果CD出力
		/// </summary>
		/// <param name="wktdes"></param>
		/// <param name="wktsrc"></param>
		/// <param name="ds"></param>
		/// <returns></returns>
		private VirtResult SzMakeResultDt(ref VirtSizingDataSet ds)
		{

			// Output covers chassis 1 to the highest used and blades 1 to BladeNum; empty blades
			// produce no rows.
			int chassi = wktsrc.AsEnumerable().Max(x => x.ChassisNo);
			int blad = wktdes.BladeNum;
			int lpar = 1;

			for (int i = 1; i <= chassi; i++)
			{
				IEnumerable<SzfSrcWorkTable> srcdrws
					= from x in wktsrc.AsEnumerable()
					  where i == x.ChassisNo
					  select x;

				for (int j = 1; j <= blad; j++)
				{
					IEnumerable<SzfSrcWorkTable> bldrws
						= from x in srcdrws.AsEnumerable()
						  where i == x.ChassisNo &&
							j == x.BladeNo
						  select x;

					if (bldrws.Count() == 0)
					{
						continue;
					}
					// LparNo restarts at 1 for each blade.
					lpar = 1;
					foreach (SzfSrcWorkTable drw in bldrws)
					{
						VirtSizingDataSet.DtSizingResultRow dwResult = ds.DtSizingResult.NewDtSizingResultRow();
						dwResult.DataType = (short)SzRsltTyp.SZRSLT_LPAR;
						dwResult.ChassisNo = (short)i;
						// The one-based blade number is written zero-based, matching the +1
						// applied on input.
						dwResult.BladeNo = (short)(j - 1);
						dwResult.LparNo = (short)lpar++;
						dwResult.SrvName = drw.SrvName;
						dwResult.Group = drw.Group;
						dwResult.CpuDedNum = 0;
						dwResult.CpuShrNum = 4;
						dwResult.CpuSrvRate = 100;
						//結果よりPHDで出力
						//移行対象サーバとして移行する場合のコア使用率
						//受け入れ先サーバスペック情報_有効物理コア数や移行元サーバリソース情報_サーバスペックCPU性能から計算
						dwResult.CpuUsage = drw.NumDesCore;
						dwResult.CpuUsage = DbRound(dwResult.CpuUsage);
						dwResult.CpuRatio = 0;
						dwResult.MemMb = 0;
						dwResult.NicDedNum = 0;
						dwResult.NicShrNum = 0;
						dwResult.NicUsage = 0;
						dwResult.NicRatio = 0;
						dwResult.HbaDedNum = 0;
						dwResult.HbaShrNum = 0;
						dwResult.HbaUsage = 0;
						dwResult.HbaRatio = 0;

						ds.DtSizingResult.AddDtSizingResultRow(dwResult);
					}
					// The query is deferred and runs at the Sum calls below, before the Total row
					// is added, so it sees only this blade's LPAR rows.
					EnumerableRowCollection<VirtSizingDataSet.DtSizingResultRow> Enmrble_DtSizingResult
						= from x in ds.DtSizingResult
						  where x.ChassisNo == i && 
							x.BladeNo == j - 1
						  select x;

					//小計
					VirtSizingDataSet.DtSizingResultRow dwTotal = ds.DtSizingResult.NewDtSizingResultRow();
					dwTotal.DataType = (short)SzRsltTyp.SZRSLT_TOTAL;
					dwTotal.ChassisNo = (short)i;
					dwTotal.BladeNo = (short)(j - 1);
					dwTotal.LparNo = 0;
					dwTotal.SrvName = "Total";
					dwTotal.Group = "";
					dwTotal.CpuSrvRate = 0;
					dwTotal.CpuUsage = Enmrble_DtSizingResult.Select(x => x.CpuUsage).Sum();
					dwTotal.CpuUsage = DbRound(dwTotal.CpuUsage);
					dwTotal.CpuDedNum = (short)Enmrble_DtSizingResult.Select(x => (decimal)x.CpuDedNum).Sum();
					// Whole shared cores: total + 1, truncated. Example: 2.35 gives 3.
					dwTotal.CpuShrNum = (short)(dwTotal.CpuUsage + 1);
					dwTotal.CpuRatio = 0;
					dwTotal.MemMb = 0;
					dwTotal.NicDedNum = 0;
					dwTotal.NicShrNum = 0;
					dwTotal.NicUsage = 0;
					dwTotal.NicRatio = 0;
					dwTotal.HbaDedNum = 0;
					dwTotal.HbaShrNum = 0;
					dwTotal.HbaUsage = 0;
					dwTotal.HbaRatio = 0;

					ds.DtSizingResult.AddDtSizingResultRow(dwTotal);

					//残り
					VirtSizingDataSet.DtSizingResultRow dwRemain = ds.DtSizingResult.NewDtSizingResultRow();
					dwRemain.DataType = (short)SzRsltTyp.SZRSLT_REMAIN;
					dwRemain.ChassisNo = (short)i;
					dwRemain.BladeNo = (short)(j - 1);
					dwRemain.LparNo = 0;
					dwRemain.SrvName = "Remain";
					dwRemain.Group = "";
					dwRemain.CpuShrNum = 0;
					dwRemain.CpuSrvRate = 0;
					// Free cores on the blade. Example: CoreNum 8 and total 2.35 give 5.65, and
					// CpuDedNum becomes 5 after truncation.
					dwRemain.CpuUsage = wktdes.CoreNum - dwTotal.CpuUsage;
					dwRemain.CpuUsage = DbRound(dwRemain.CpuUsage);
					dwRemain.CpuDedNum = (short)dwRemain.CpuUsage;
					dwRemain.CpuShrNum = 0;
					dwRemain.CpuRatio = 0;
					dwRemain.MemMb = 0;
					dwRemain.NicDedNum = 0;
					dwRemain.NicShrNum = 0;
					dwRemain.NicUsage = 0;
					dwRemain.NicRatio = 0;
					dwRemain.HbaDedNum = 0;
					dwRemain.HbaShrNum = 0;
					dwRemain.HbaUsage = 0;
					dwRemain.HbaRatio = 0;

					ds.DtSizingResult.AddDtSizingResultRow(dwRemain);
				}
			}

			return VirtResult.SUCCESS;
		}

		private double DbRound(double val)
		{
			// Math.Round to two digits, using its default to-even rule for midpoints.
			return Math.Round(val, 2);
		}

		/// <summary>
		/// TraceWarn呼び出し：値の取得、
		/// </summary>
		/// <param name="msg"></param>
		private void TraceWarn(String msg)
		{
			// Every warning from this class is logged at Warning level under LogType.Srv.
			VirtLog.Trace(LogType.Srv, LogLevel.Warning, msg);
		}
	}
}
