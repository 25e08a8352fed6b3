/*
 * Writes a sizing report into a folder as XML, HTML and JPEG files. The server list, sizing
 * condition and sizing result each become an XML file and an HTML file made with an XSL
 * stylesheet; the stylesheets are read from an AppData folder next to the executable's folder, and
 * each chart becomes a JPEG listed on one HTML page. The first overload builds a one-row condition
 * table from a SizingCondition, copies the two caller tables into a DataSet and passes it to the
 * second overload. That overload checks its inputs, finds the three tables by name and builds a
 * file prefix from the action name and the current time. It then calls SizingXmlOutput three times
 * and SizingChartOutput once, stopping at the first result that is not SUCCESS.
 */
#region using

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel.Design; 
using System.Xml.XPath;
using System.Xml;
using System.Xml.Xsl;

using System.Data.OleDb;

using System.Diagnostics;
using System.Runtime.InteropServices;
using System.IO; 
using System.Resources;

using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;
using System.Drawing.Printing;

using ZalroDex.Common;
using System.Data;
#endregion

namespace ZalroDex.Planning.Function.VirtAppCommon {
	internal class VirtAppXMLFunction {

		#region	Member Definition

		/// <summary>
		/// The second overload finds tables by these names, so the server-list and result tables
		/// must already carry DtServerList and DtSizingResult; only the condition table is named
		/// here.
		/// </summary>
		private const string TABLENAME_SIZING_RESULT = "DtSizingResult";
		private const string TABLENAME_SIZING_CONDITION = "DtSzCondCom";
		private const string TABLENAME_SERVERGROUP_LIST = "DtServerList";
		private const string COLNAME_SIZINGCONDITION_ACTIONNAME = "SzName";

		/// <summary>
		/// Prefix of every output file and of every stylesheet name.
		/// </summary>
		private const string FileHead = "Sizing_";

		/// <summary>
		/// Path.GetFullPath resolves the "..", so an executable in C:\App\bin reads its stylesheets
		/// from C:\App\AppData.
		/// </summary>
		private const string AppLocation = "\\..\\AppData";

		/// <summary>
		/// Static, so this one lock is shared by every instance and thread using this class.
		/// </summary>
		private static object LockObj = new object();

		#endregion

		#region	Constructor

		public VirtAppXMLFunction() {
		}
		
		#endregion

		#region	Puclic Function

		/// <summary>
		/// Any exception here, for example from a null szgCnd, is logged and mapped to EXCEPTION;
		/// failures inside the called overload come back as its own result codes.
		/// </summary>
		public VirtResult SaveSizingReportOutput(String chPath, DataTable dtSrvList, SizingCondition szgCnd, DataTable dtResult, ref Chart[] chartBuff) {

			VirtResult ret = VirtResult.SUCCESS;

			try {
				DataSet dsList = new DataSet("VirtSizingDataSet");
				DataTable dtCondCom = new DataTable();

				dtCondCom.TableName = TABLENAME_SIZING_CONDITION;
				DataColumn Col = new DataColumn(COLNAME_SIZINGCONDITION_ACTIONNAME, typeof(string));
				dtCondCom.Columns.Add(Col);
				Col = new DataColumn("SrvGrpName", typeof(string));
				dtCondCom.Columns.Add(Col);
				Col = new DataColumn("DesSrvName", typeof(string)); //Dest Srv
				dtCondCom.Columns.Add(Col);
				Col = new DataColumn("CpuName", typeof(string));
				dtCondCom.Columns.Add(Col);
				Col = new DataColumn("CpuSockNum", typeof(int));
				dtCondCom.Columns.Add(Col);
				Col = new DataColumn("EnableHT", typeof(bool));
				dtCondCom.Columns.Add(Col);
				Col = new DataColumn("MemUnitGb", typeof(int));
				dtCondCom.Columns.Add(Col);
				Col = new DataColumn("MemUnitCnt", typeof(int));
				dtCondCom.Columns.Add(Col);
				Col = new DataColumn("FlgSmGrpSmBd", typeof(bool));
				dtCondCom.Columns.Add(Col);
				Col = new DataColumn("FlgDfGrpDfBd", typeof(bool));
				dtCondCom.Columns.Add(Col);

				DataRow Row = dtCondCom.NewRow();

				Row[COLNAME_SIZINGCONDITION_ACTIONNAME] = szgCnd.SizingActionName;
				// The group name is always written as an empty string rather than taken from
				// szgCnd.
				Row["SrvGrpName"] = "";
				Row["DesSrvName"] = szgCnd.DestinationBladeName;
				Row["CpuName"] = (object)szgCnd.CPUName;
				Row["CpuSockNum"] = (object)szgCnd.NumofCPU;
				Row["EnableHT"] = (object)szgCnd.EnableHT;
				Row["MemUnitGb"] = (object)szgCnd.MemorySizePerUnit;
				Row["MemUnitCnt"] = (object)szgCnd.NumofMemoryUnit;
				Row["FlgSmGrpSmBd"] = (object)szgCnd.FlgSmGrpSmBd;
				Row["FlgDfGrpDfBd"] = (object)szgCnd.FlgDfGrpDfBd;

				dtCondCom.Rows.Add(Row);

				// Copies are added because a DataTable that already belongs to a DataSet cannot be
				// added to another one. The copies keep their table names, which the lookup by
				// name relies on.
				DataTable dtSrvLst = dtSrvList.Copy();
				DataTable dtResultLst = dtResult.Copy();
				
				dsList.Tables.Add(dtSrvLst);
				dsList.Tables.Add(dtCondCom);
				dsList.Tables.Add(dtResultLst);

				ret = SaveSizingReportOutput(chPath, ref dsList, ref chartBuff);

			} catch(Exception ex){
				VirtLog.ExceptionTrace(ex, "");

				ret = VirtResult.EXCEPTION;
			}

			return ret;
		}


		public VirtResult SaveSizingReportOutput(String chPath, ref DataSet dbList, ref Chart[] PrintCtl) {

			//引数チェック
			VirtResult ret = VirtResult.SUCCESS;

			if(!Path.IsPathRooted(chPath))	{

				VirtLog.Trace(LogType.Ope, LogLevel.Error, VirtLog._FncLine() + "[INVALID_PARAM] chPath Is Not Directory. chPath=" + chPath);
				return VirtResult.INVALID_PARAM;
			}
			if(null == dbList) {

				VirtLog.Trace(LogType.Ope, LogLevel.Error, VirtLog._FncLine() + "[INVALID_PARAM] dbList Is Null");
				return VirtResult.INVALID_PARAM;
			}
			if(null == PrintCtl) {

				VirtLog.Trace(LogType.Ope, LogLevel.Error, VirtLog._FncLine() + "[INVALID_PARAM] PrintCtl Is Null");
				return VirtResult.INVALID_PARAM;
			}

			try	{

				// Tables[name] returns null for a missing name. A missing server list or result
				// table then gives INVALID_PARAM from SizingXmlOutput, while a missing condition
				// table throws at Rows and gives EXCEPTION.
				DataTable dtSrvList = dbList.Tables[TABLENAME_SERVERGROUP_LIST];
				DataTable dtSzCond = dbList.Tables[TABLENAME_SIZING_CONDITION];
				DataTable dtSzResult = dbList.Tables[TABLENAME_SIZING_RESULT];

				// 保存先フォルダ存在チェック
				DirectoryInfo diSave = new DirectoryInfo(chPath);

				if(!diSave.Exists) {
					diSave.Create();
				}

				// XSLフォルダ存在チェック
				FileInfo epath = new FileInfo(Application.ExecutablePath);
				String eXslPath = Path.GetFullPath( epath.DirectoryName + AppLocation );

				DirectoryInfo dieXsl = new DirectoryInfo(eXslPath);

				if( !dieXsl.Exists ) {
					// Creating an empty AppData folder does not supply the stylesheets; without
					// them SizingXmlOutput returns NOT_FOUND.
					dieXsl.Create();
				}

				//-------------------------------
				// サイジングアクション
				//-------------------------------
				String chFileFullPath;	// ファイルパス
				String chXslBuff;		// xslパス

				if(dtSzCond.Rows.Count == 0) {

					VirtLog.Trace(LogType.Ope, LogLevel.Error, VirtLog._FncLine() + "[NOT_FOUND] " + dtSzCond.TableName + " Is RecordCount 0");
					return VirtResult.NOT_FOUND;
				}

				// Only the first condition row is used, and only for its action name.
				DataRow dtSz = dtSzCond.Rows[0];
				String chSzName = dtSz[COLNAME_SIZINGCONDITION_ACTIONNAME].ToString();
				DateTime nw = DateTime.Now;
				// The stamp holds the two-digit year, month and day, a hyphen, then hours, minutes
				// and seconds. Two saves with the same action name within one second therefore
				// target the same files.
				String chDate = nw.ToString("_yyMMdd-HHmmss");

				// サーバグループ
				chFileFullPath = chPath + "\\" + FileHead + chSzName + chDate + "_ServerList";
				// With chPath C:\Out and action name A, this writes
				// C:\Out\Sizing_A_<stamp>_ServerList.xml and .html using
				// AppData\Sizing_ServerList.xsl. An action name with characters invalid in a path
				// makes the write throw.
				chXslBuff = eXslPath + "\\" + FileHead + "ServerList.xsl";

				ret = SizingXmlOutput(chFileFullPath, chXslBuff, ref dtSrvList); ;
				if(ret != VirtResult.SUCCESS) {
					return ret;
				}

				// サイジング条件テーブル
				chFileFullPath = chPath + "\\" + FileHead + chSzName + chDate + "_Condition";
				chXslBuff = eXslPath + "\\" + FileHead + "Condition.xsl";
				ret = SizingXmlOutput(chFileFullPath, chXslBuff, ref dtSzCond);
				if(ret != VirtResult.SUCCESS) {
					return ret;
				}

				// サイジング結果
				chFileFullPath = chPath + "\\" + FileHead + chSzName + chDate + "_Result";
				chXslBuff = eXslPath + "\\" + FileHead + "Result.xsl";
				ret = SizingXmlOutput(chFileFullPath, chXslBuff, ref dtSzResult);
				if(ret != VirtResult.SUCCESS) {
					return ret;
				}

				//------------------------------
				// チャート
				//------------------------------
				chFileFullPath = chPath + "\\" + FileHead + chSzName + chDate;
				ret = SizingChartOutput(chFileFullPath, ref PrintCtl);
				// Files written by earlier steps stay on disk when a later step fails.
				if(ret != VirtResult.SUCCESS) {
					return ret;
				}

			} catch(Exception ex) {

				VirtLog.Trace(LogType.Ope, LogLevel.Warning, VirtLog._FncLine() + "[EXCEPTION] " + ex.Message + " " + ex.StackTrace);
				ret = VirtResult.EXCEPTION;
			}

			return ret;
		}


		#endregion
		#region	Private Function

		/// <summary>
		/// Writes dtList to chFileName plus .xml, then reads that file back and transforms it with
		/// the stylesheet into chFileName plus .html. An empty table returns NOT_FOUND, so an empty
		/// server list, condition or result stops the whole report.
		/// </summary>
		private VirtResult SizingXmlOutput(String chFileName, String chXslPath, ref DataTable dtList) {
			VirtResult ret = VirtResult.SUCCESS;

			//引数チェック
			if(!Path.IsPathRooted(chFileName)) {

				VirtLog.Trace(LogType.Ope, LogLevel.Error, VirtLog._FncLine() + "[INVALID_PARAM] chFileName Is Not Directory. chFileName=" + chFileName);
				return VirtResult.INVALID_PARAM;
			}
			if(!File.Exists(chXslPath)) {

				VirtLog.Trace(LogType.Ope, LogLevel.Error, VirtLog._FncLine() + "[NOT_FOUND] chXslPath Is Not Found. chXslPath=" + chXslPath);
				return VirtResult.NOT_FOUND;
			}
			if(null == dtList) {

				VirtLog.Trace(LogType.Ope, LogLevel.Error, VirtLog._FncLine() + "[INVALID_PARAM] dtList Is Null");
				return VirtResult.INVALID_PARAM;
			}
			if(0 == dtList.Rows.Count) {

				VirtLog.Trace(LogType.Ope, LogLevel.Error, VirtLog._FncLine() + "[NOT_FOUND] " + dtList.TableName + " Is RecordCount 0");
				return VirtResult.NOT_FOUND;
			}


			try	{

				XmlTextWriter xmlWrt = null;

				String chXmlFileName = chFileName + @".xml";
				// XmlTextWriter creates the file or overwrites an existing one with the same name.
				xmlWrt = new XmlTextWriter(chXmlFileName, System.Text.Encoding.UTF8);
				xmlWrt.Formatting = Formatting.Indented;
				xmlWrt.WriteStartDocument(true);							// ドキュメントのスタート

				lock (LockObj) {
					dtList.WriteXml(xmlWrt);
				}
				xmlWrt.WriteEndDocument();									// ドキュメントのエンド(これ呼ばないとタグすっきりしない)
				// The XML file must be closed here because XPathDocument opens it again by path
				// below.
				xmlWrt.Close();												// ファイル閉じ


				String chHtmlFileName;										// ファイルパス
				XslCompiledTransform Compiler;
				XPathDocument xpathDoc;

				// XML について
				chHtmlFileName = chFileName + @".html";

				Compiler = new XslCompiledTransform();
				lock (LockObj) {
					Compiler.Load(chXslPath);						// XSLファイルを読みこむ
				}
				xpathDoc = new XPathDocument(chXmlFileName);		// XMLファイルを読みこむ
				xmlWrt = new XmlTextWriter(chHtmlFileName, System.Text.Encoding.UTF8);

				lock (LockObj) {
					Compiler.Transform(xpathDoc, xmlWrt);     // 変換スクリプト
				}
				xmlWrt.Close();

			} catch(Exception ex) {

				VirtLog.Trace(LogType.Ope, LogLevel.Warning, VirtLog._FncLine() + "[EXCEPTION] " + ex.Message + " " + ex.StackTrace);
				ret = VirtResult.EXCEPTION;
			}

			return ret;
		}


		private VirtResult SizingChartOutput(String chFileName, ref Chart[] PrintOutCtl){
			VirtResult ret = VirtResult.SUCCESS;

			//引数チェック

			if(!Path.IsPathRooted(chFileName)){

				VirtLog.Trace(LogType.Ope, LogLevel.Error, VirtLog._FncLine() + "[INVALID_PARAM] chFileName Is Not Directory. chFileName=" + chFileName);
				return VirtResult.INVALID_PARAM;
			}
			if(null == PrintOutCtl){

				VirtLog.Trace(LogType.Ope, LogLevel.Error, VirtLog._FncLine() + "[INVALID_PARAM] PrintOutCtl Is Null");
				return VirtResult.INVALID_PARAM;
			}


			try{

				for(int i=0; i < PrintOutCtl.Count(); i++){

					int width = PrintOutCtl[i].Size.Width;
					int height = PrintOutCtl[i].Size.Height;
					// A Bitmap needs a width and height of at least one, so a control whose width
					// or height is below 1 is drawn into a 16-pixel size on that side.
					using(Bitmap bmp = new Bitmap((width < 1 ? 16 : width), (height < 1 ? 16 : height))){

						lock (LockObj) {
							PrintOutCtl[i].DrawToBitmap(bmp, new System.Drawing.Rectangle( 0, 0, width, height));
							// Images are numbered from zero in array order, for example
							// Sizing_A_<stamp>_0.jpg; the HTML page below relies on the same
							// numbering.
							bmp.Save(chFileName + "_" + i + ".jpg", System.Drawing.Imaging.ImageFormat.Jpeg);
						}


					}
				}

				// FileMode.Append adds to an existing list page rather than replacing it. With an
				// empty chart array, the page still gets its header and an empty table.
				System.IO.StreamWriter chStrmWriter = new System.IO.StreamWriter(new System.IO.FileStream(chFileName + "_ChartList.html", System.IO.FileMode.Append, System.IO.FileAccess.Write, System.IO.FileShare.Read), System.Text.Encoding.UTF8);

				chStrmWriter.WriteLine(@"<HTML><STYLE>BODY {font-family:verdana;font-size:9pt}TD {font-size:8pt}</STYLE>");
				chStrmWriter.WriteLine(@"<BODY><H2>Sizing Chart List</H2>");
				chStrmWriter.WriteLine(@"<TABLE ALIGN=CENTER>");

				int iCtlCnt = 0;
				while(iCtlCnt < PrintOutCtl.Count()){

					chStrmWriter.WriteLine(@"<TR>");
					// Puts at most two images in each table row; three charts give one row with
					// images 0 and 1 and a second row with image 2.
					for(int iCount = 0; (iCount < 2) && (iCtlCnt < PrintOutCtl.Count()); iCount++, iCtlCnt++){
						// Only the file name is used, so the page finds its images relative to its
						// own folder.
						String chFileFullName = System.IO.Path.GetFileName(chFileName);
						chStrmWriter.WriteLine(@"<TD><img src=" + chFileFullName + "_" + iCtlCnt + @".jpg></TD>");
					}
					chStrmWriter.WriteLine(@"</TR>");
				}

				chStrmWriter.WriteLine(@"</TABLE></BODY></HTML>");
				chStrmWriter.Close();


			}catch(Exception ex){

				VirtLog.Trace(LogType.Ope, LogLevel.Warning, VirtLog._FncLine() + "[EXCEPTION] " + ex.Message + " " + ex.StackTrace);
				ret = VirtResult.EXCEPTION;
			}



			return ret;

		}




		#endregion



	}

}
