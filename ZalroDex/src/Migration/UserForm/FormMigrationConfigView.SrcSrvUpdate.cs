/*
 * Fills a migration configuration view with details of a source and a destination server. The
 * overload that takes a list entry turns its migration-type label into a MigrationMethod and
 * passes its fields to the main Update. The main Update holds ConfigLock while it resets the grids
 * and fills the source and destination sides, then the I/O or HBA/NIC rows and the checks when
 * both sides are complete. Which grids it uses depends on IsCMainteSupported: dgvConfig plus the
 * I/O rows, or dgvConfig2 with dgvHBA2 and dgvNIC2. Clear resets the same grids, and the
 * bIsNotSelect flag, set by Clear and cleared by Update, makes repeated Clear calls do nothing.
 * GetCHL and the string helpers look up data and format cell text, and SrcSrvUpdate writes the
 * source values into column 2.
 */
namespace ZalroDex.Migration.UserForm
{
    using global::System;
    using global::System.Data;
    using global::System.Drawing;
    using global::System.Linq;
    using global::System.Threading;
    using global::System.Windows.Forms;
    using ZalroDex.Common;
    using ZalroDex.Migration.Common;
    using ZalroDex.Viewer.Common;
    using ZalroDex.Viewer.Function;

    public partial class FormMigrationConfigView : Form
    {
        /// <summary>
        /// 
        /// </summary>
        /// <param name="MPara"></param>
        public void Update(FormMigrationMain.MigraListPara MPara)
        {
            // Any exception is logged with this overload's signature and is not rethrown, so the
            // caller always sees a normal return.
            try
            {
                MigrationMethod MType;

                // Labels are matched exactly and case-sensitively, and both shutdown labels map to
                // the same shutdown method. Any other label returns at once, so the view keeps
                // whatever it showed before.
                switch (MPara.MigraType)
                {
                    case "Concurrent Maintenance"   : MType = MigrationMethod.cmaintenance;break;
                    case "connectivity test"        : MType = MigrationMethod.pathtest;break;
                    case "shutdown and migration"   : MType = MigrationMethod.shutdown;break;
                    case "shutdown and reboot"      : MType = MigrationMethod.shutdown;break;
                    case "standby and resume"       : MType = MigrationMethod.standby;break;
                    default                         : return;
                }

                // The list entry's source and destination chassis, HVM, LPAR, path and processor
                // group number are passed on unchanged.
                Update(MPara.ccdSrc, MPara.chdSrc, MPara.cldSrc, MPara.MPSrc, MPara.ccdDst, MPara.chdDst, MPara.cldDst, MPara.MPDst, MPara.ProcGroupNo, MType);
            }
            catch (Exception Ex)
            {
                VirtLog.ExceptionTrace(Ex, "FormMigrationConfigView::Update(FormMigrationMain.MigraListPara MPara)");
            }
        }

        /// <summary>
        /// Refreshes every grid for one source/destination pair. A side is filled only when its
        /// objects are present. The I/O, HBA and NIC rows and the checks need both sides, except
        /// that the HBA/NIC grids can also show the source alone.
        /// </summary>
        public void Update(CChassisData SrcC, CHvmData SrcH, CLparData SrcL, CMigraPathData SrcM, CChassisData DstC, CHvmData DstH, CLparData DstL, CMigraPathData DstM, String DStrProcGrpNo, MigrationMethod MType ) 
        {
            try
            {
                // Logs both LPAR IDs, or the text "null" for a missing LPAR, so the trace shows
                // which pair was requested.
                VirtLog.OpeTrace( LogLevel.Debug, "------ Update ---> Src={0}, Dst={1}", new Object[]{ SrcL != null? SrcL.ID: "null", DstL != null? DstL.ID: "null" } );

                // The source side needs chassis, HVM and LPAR. Its path data may be null because
                // SrcSrvUpdate fills placeholders for a missing path.
                Boolean bSrcFlag = ( SrcC != null && SrcH != null && SrcL != null );
                // The destination side also needs a non-empty processor group number. For example,
                // with all three objects set but DStrProcGrpNo "", the destination is not shown
                // and no cross checks run.
                Boolean bDstFlag = ( DstC != null && DstH != null && DstL != null && String.IsNullOrEmpty( DStrProcGrpNo ) == false );

                // Both I/O error flags are cleared at the start of every Update, before any fill
                // or check runs.
                SrcIoStatusError = false;
                DstIoStatusError = false;

                // The three status images are cleared on every refresh, whichever layout is
                // active.
                pbSrv.Image = null;
                pbHBA.Image = null;
                pbNIC.Image = null;

                // All grid changes and the filter pass below run under ConfigLock, so any other
                // code that locks the same object cannot interleave with them.
                lock( ConfigLock )
                {
                    // Bundles the six chassis, HVM and LPAR objects so the I/O routines receive
                    // both sides in one argument.
                    SrcDstCHL TmpCHL = new SrcDstCHL();

                    TmpCHL.sc = SrcC;
                    TmpCHL.sh = SrcH;
                    TmpCHL.sl = SrcL;

                    TmpCHL.dc = DstC;
                    TmpCHL.dh = DstH;
                    TmpCHL.dl = DstL;

                    // The requested migration method is stored under the lock before any grid is
                    // filled.
                    MethodType = MType;

                    if( IsCMainteSupported == false )
                    {
                        #region "dgvConfig"

                        // Rows go back to their defaults first, so a side that is skipped below
                        // shows default values rather than data from the last pair.
                        RowDefault_dgvConfig();
                        if( bSrcFlag != false )
                        {
                            // An empty LPAR ID is passed because the objects themselves are
                            // supplied.
                            SrcSrvUpdate( "", dgvConfig, TmpCHL.sc, TmpCHL.sh, TmpCHL.sl, SrcM );
                        }
                        if( bDstFlag != false )
                        {
                            DstSrvUpdate( "", dgvConfig, TmpCHL.dc, TmpCHL.dh, TmpCHL.dl, DstM, DStrProcGrpNo );
                        }

                        // Column 2 holds the source values written by SrcSrvUpdate. Both value
                        // columns are resized to fit their new contents.
                        dgvConfig.AutoResizeColumn( 2, DataGridViewAutoSizeColumnMode.AllCells );
                        dgvConfig.AutoResizeColumn( 4, DataGridViewAutoSizeColumnMode.AllCells );

                        // The I/O comparison and the three checks need both sides. Without them
                        // the I/O rows are reset instead.
                        if( bSrcFlag != false && bDstFlag != false )
                        {
                            //-----------------
                            // I/O Config
                            SrcDstSrvUpdate( "", "", dgvConfig, TmpCHL );

                            // SrcL and DstL cannot be null here because both flags were checked
                            // above.
                            PciUpdate( SrcL.ID, DstL.ID, TmpCHL );

                            Check_dgvConfig();
                            Check_dgvHBA();
                            Check_dgvNIC();
                        }
                        else
                        {
                            RowDefault_dgvIo();
                        }

                        #endregion "dgvConfig"
                    }
                    else
                    {
                        #region "dgvConfig2"

                        // The scroll position is saved before the rows are reset so the user's
                        // view can be restored after the refill.
                        Int32 iScrollRowIndex = this.dgvConfig2.FirstDisplayedScrollingRowIndex;
                        Int32 iScrollColIndex = this.dgvConfig2.FirstDisplayedScrollingColumnIndex;
                        RowDefault_dgvConfig2();

                        // The CMainte layout uses its own fill routines, but the skip rules for
                        // each side are the same as above.
                        if( bSrcFlag != false )
                        {
                            SrcSrvUpdate2( "", dgvConfig2, TmpCHL.sc, TmpCHL.sh, TmpCHL.sl, SrcM );
                        }

                        if( bDstFlag != false )
                        {
                            DstSrvUpdate2( "", dgvConfig2, TmpCHL.dc, TmpCHL.dh, TmpCHL.dl, DstM, DStrProcGrpNo );
                        }

                        // Three cases: both sides fill HBA/NIC with both LPAR IDs and run the
                        // resource check, source only fills them with an empty destination ID, and
                        // anything else resets both grids.
                        if( bSrcFlag != false && bDstFlag != false )
                        {
                            // HBA
                            HbaUpdate( SrcL.ID, DstL.ID, TmpCHL );

                            // NIC
                            NicUpdate( SrcL.ID, DstL.ID, TmpCHL );

                            // Resource Check
                            MmsManegedBladeInfo toUse = null;
                            MmsManegedBladeInfo toUse2 = null;
                            // Blade information is looked up by HVM IP address. A failed lookup
                            // leaves null, and null is what gets passed to the check.
                            if (TmpCHL.sh != null)
                            {
                                toUse = MmsManInfo.SearchBladeInfo(TmpCHL.sh.HvmIP);
                            }
                            if (TmpCHL.dh != null)
                            {
                                toUse2 = MmsManInfo.SearchBladeInfo(TmpCHL.dh.HvmIP);
                            }

                            // Runs the resource check on both full sides, their blade information,
                            // their paths and the processor group number.
                            Check_dgvConfig2( TmpCHL.sc, TmpCHL.sh, TmpCHL.sl, toUse, SrcM, TmpCHL.dc, TmpCHL.dh, TmpCHL.dl, toUse2, DstM, DStrProcGrpNo);

                        }
                        else if( bSrcFlag != false && bDstFlag == false )
                        {
                            // HBA
                            HbaUpdate( SrcL.ID, "", TmpCHL );

                            // NIC
                            NicUpdate( SrcL.ID, "", TmpCHL );
                        }
                        else
                        {
                            // A destination without a source is not shown in the HBA/NIC grids.
                            RowDefault_dgvHBA();
                            RowDefault_dgvNIC();
                        }

                        // Restore the scroll position after the update
                        if( 0 <= iScrollRowIndex && iScrollRowIndex < this.dgvConfig2.RowCount )
                        {
                            // The position is restored only if the saved index still fits the
                            // refilled grid. For example, a saved row 40 with 30 rows now present
                            // is skipped. A saved value of -1, meaning nothing was displayed, also
                            // fails the range test.
                            this.dgvConfig2.FirstDisplayedScrollingRowIndex = iScrollRowIndex;
                        }
                        if( 0 <= iScrollColIndex && iScrollColIndex < this.dgvConfig2.ColumnCount )
                        {
                            this.dgvConfig2.FirstDisplayedScrollingColumnIndex = iScrollColIndex;
                        }
                        #endregion "dgvConfig2"
                    }


                    // Marks a selection as shown, so the next Clear runs fully.
                    bIsNotSelect = false;

                    // Each result tag in the Result column is shown or hidden according to its
                    // check box. This runs after either layout is filled.
                    DataGridViewExtender.VisibleRowDataGridViewTag<String>( this.dgvConfig2, (int)dgvConfig2ColumnEnum.Result, KEY_IMAGESINDEX_RESULT_ERR    , this.chkError.Checked   );
                    DataGridViewExtender.VisibleRowDataGridViewTag<String>( this.dgvConfig2, (int)dgvConfig2ColumnEnum.Result, KEY_IMAGESINDEX_RESULT_WRN    , this.chkWarning.Checked );
                    DataGridViewExtender.VisibleRowDataGridViewTag<String>( this.dgvConfig2, (int)dgvConfig2ColumnEnum.Result, KEY_IMAGESINDEX_RESULT_OK     , this.chkOK.Checked );
                    DataGridViewExtender.VisibleRowDataGridViewTag<String>( this.dgvConfig2, (int)dgvConfig2ColumnEnum.Result, KEY_IMAGESINDEX_RESULT_NONE   , this.chkNone.Checked );
                    DataGridViewExtender.VisibleRowDataGridViewTag<String>( this.dgvConfig2, (int)dgvConfig2ColumnEnum.Result, KEY_IMAGESINDEX_RESULT_UNKNOWN, this.chkUnknown.Checked );

                    DataGridViewExtender.VisibleRowDataGridViewTag<String>( this.dgvHBA2, (int)dgvHBA2ColumnEnum.Result, KEY_IMAGESINDEX_RESULT_ERR    , this.chkError.Checked   );
                    DataGridViewExtender.VisibleRowDataGridViewTag<String>( this.dgvHBA2, (int)dgvHBA2ColumnEnum.Result, KEY_IMAGESINDEX_RESULT_WRN    , this.chkWarning.Checked );
                    DataGridViewExtender.VisibleRowDataGridViewTag<String>( this.dgvHBA2, (int)dgvHBA2ColumnEnum.Result, KEY_IMAGESINDEX_RESULT_OK     , this.chkOK.Checked );
                    DataGridViewExtender.VisibleRowDataGridViewTag<String>( this.dgvHBA2, (int)dgvHBA2ColumnEnum.Result, KEY_IMAGESINDEX_RESULT_NONE   , this.chkNone.Checked );
                    DataGridViewExtender.VisibleRowDataGridViewTag<String>( this.dgvHBA2, (int)dgvHBA2ColumnEnum.Result, KEY_IMAGESINDEX_RESULT_UNKNOWN, this.chkUnknown.Checked );

                    DataGridViewExtender.VisibleRowDataGridViewTag<String>( this.dgvNIC2, (int)dgvHBA2ColumnEnum.Result, KEY_IMAGESINDEX_RESULT_ERR    , this.chkError.Checked   );
                    DataGridViewExtender.VisibleRowDataGridViewTag<String>( this.dgvNIC2, (int)dgvHBA2ColumnEnum.Result, KEY_IMAGESINDEX_RESULT_WRN    , this.chkWarning.Checked );
                    DataGridViewExtender.VisibleRowDataGridViewTag<String>( this.dgvNIC2, (int)dgvHBA2ColumnEnum.Result, KEY_IMAGESINDEX_RESULT_OK     , this.chkOK.Checked );
                    DataGridViewExtender.VisibleRowDataGridViewTag<String>( this.dgvNIC2, (int)dgvHBA2ColumnEnum.Result, KEY_IMAGESINDEX_RESULT_NONE   , this.chkNone.Checked );
                    DataGridViewExtender.VisibleRowDataGridViewTag<String>( this.dgvNIC2, (int)dgvHBA2ColumnEnum.Result, KEY_IMAGESINDEX_RESULT_UNKNOWN, this.chkUnknown.Checked );

                    // The grid titles are redrawn last, after the rows and filters have changed.
                    RedrawGridTitle();
                }

                // Skipped when an exception is thrown, so a missing end trace marks a failed
                // refresh.
                VirtLog.OpeTrace( LogLevel.Debug, "------ Update <---" );
            }
            catch (Exception Ex)
            {
                // Leaving the lock block through the exception releases ConfigLock before this
                // logging runs. The grids may be left partly filled.
                VirtLog.ExceptionTrace(Ex, "FormMigrationConfigView::Update(CChassisData SrcC, CHvmData SrcH, CLparData SrcL, CMigraPathData SrcM, CChassisData DstC, CHvmData DstH, CLparData DstL, CMigraPathData DstM, String DStrProcGrpNo, MigrationMethod MType )");
            }
        }

        /// <summary>
        /// Resets whichever grids the active layout uses, plus the status images. It does nothing
        /// when nothing is currently selected.
        /// </summary>
        public void Clear()
        {
            // After the first Clear, further calls return here until an Update clears the flag
            // again.
            if (bIsNotSelect)
            {
                return;
            }
            bIsNotSelect = true;

            // The same layout switch as in Update decides which grids are reset.
            if( IsCMainteSupported == false )
            {
                // Restore the defaults
                RowDefault_dgvConfig();
                RowDefault_dgvIo();
            }
            else
            {
                RowDefault_dgvConfig2();
                RowDefault_dgvHBA();
                RowDefault_dgvNIC();

                // The result filters are reapplied so the default rows obey the current check
                // boxes, the same as after an Update.
                DataGridViewExtender.VisibleRowDataGridViewTag<String>( this.dgvConfig2, (int)dgvConfig2ColumnEnum.Result, KEY_IMAGESINDEX_RESULT_ERR    , this.chkError.Checked   );
                DataGridViewExtender.VisibleRowDataGridViewTag<String>( this.dgvConfig2, (int)dgvConfig2ColumnEnum.Result, KEY_IMAGESINDEX_RESULT_WRN    , this.chkWarning.Checked );
                DataGridViewExtender.VisibleRowDataGridViewTag<String>( this.dgvConfig2, (int)dgvConfig2ColumnEnum.Result, KEY_IMAGESINDEX_RESULT_OK     , this.chkOK.Checked );
                DataGridViewExtender.VisibleRowDataGridViewTag<String>( this.dgvConfig2, (int)dgvConfig2ColumnEnum.Result, KEY_IMAGESINDEX_RESULT_NONE   , this.chkNone.Checked );
                DataGridViewExtender.VisibleRowDataGridViewTag<String>( this.dgvConfig2, (int)dgvConfig2ColumnEnum.Result, KEY_IMAGESINDEX_RESULT_UNKNOWN, this.chkUnknown.Checked );

                DataGridViewExtender.VisibleRowDataGridViewTag<String>( this.dgvHBA2, (int)dgvHBA2ColumnEnum.Result, KEY_IMAGESINDEX_RESULT_ERR    , this.chkError.Checked   );
                DataGridViewExtender.VisibleRowDataGridViewTag<String>( this.dgvHBA2, (int)dgvHBA2ColumnEnum.Result, KEY_IMAGESINDEX_RESULT_WRN    , this.chkWarning.Checked );
                DataGridViewExtender.VisibleRowDataGridViewTag<String>( this.dgvHBA2, (int)dgvHBA2ColumnEnum.Result, KEY_IMAGESINDEX_RESULT_OK     , this.chkOK.Checked );
                DataGridViewExtender.VisibleRowDataGridViewTag<String>( this.dgvHBA2, (int)dgvHBA2ColumnEnum.Result, KEY_IMAGESINDEX_RESULT_NONE   , this.chkNone.Checked );
                DataGridViewExtender.VisibleRowDataGridViewTag<String>( this.dgvHBA2, (int)dgvHBA2ColumnEnum.Result, KEY_IMAGESINDEX_RESULT_UNKNOWN, this.chkUnknown.Checked );

                DataGridViewExtender.VisibleRowDataGridViewTag<String>( this.dgvNIC2, (int)dgvHBA2ColumnEnum.Result, KEY_IMAGESINDEX_RESULT_ERR    , this.chkError.Checked   );
                DataGridViewExtender.VisibleRowDataGridViewTag<String>( this.dgvNIC2, (int)dgvHBA2ColumnEnum.Result, KEY_IMAGESINDEX_RESULT_WRN    , this.chkWarning.Checked );
                DataGridViewExtender.VisibleRowDataGridViewTag<String>( this.dgvNIC2, (int)dgvHBA2ColumnEnum.Result, KEY_IMAGESINDEX_RESULT_OK     , this.chkOK.Checked );
                DataGridViewExtender.VisibleRowDataGridViewTag<String>( this.dgvNIC2, (int)dgvHBA2ColumnEnum.Result, KEY_IMAGESINDEX_RESULT_NONE   , this.chkNone.Checked );
                DataGridViewExtender.VisibleRowDataGridViewTag<String>( this.dgvNIC2, (int)dgvHBA2ColumnEnum.Result, KEY_IMAGESINDEX_RESULT_UNKNOWN, this.chkUnknown.Checked );

                RedrawGridTitle();
            }

            // The images are cleared in both layouts, matching the start of Update.
            pbSrv.Image = null;
            pbHBA.Image = null;
            pbNIC.Image = null;
        }

        /// <summary>
        /// Finds the chassis, HVM and LPAR objects for an LPAR ID in three steps, and stops at the
        /// first step that fails.
        /// </summary>
        private VirtResult GetCHL( String LparID, out CChassisData c, out CHvmData h, out CLparData l )
        {
            // Every output starts as null, so an early INVALID_PARAM return gives three nulls. A
            // later failure can still leave earlier outputs set.
            c = null;
            h = null;
            l = null;

            if( String.IsNullOrEmpty( LparID ) )
            {
                return VirtResult.INVALID_PARAM;
            }

            VirtResult r;

            // An error from the chassis lookup is returned as is. A successful call that yields no
            // chassis becomes NOT_FOUND.
            r = VFnc.GetChassisData( LparID, out c );
            if( r.isError() )
            {
                return r;
            }
            if( c == null )
            {
                return VirtResult.NOT_FOUND;
            }

            // The null check on h comes before the error check, so a missing HVM reports NOT_FOUND
            // even when r holds an error.
            r = VFnc.GetHvmDataAll( "", LparID, out h );
            if( h == null )
            {
                return VirtResult.NOT_FOUND;
            }
            if( r.isError() )
            {
                return r;
            }
            // This is a substring match, and the loop does not stop at the first hit, so the last
            // match wins. If the list holds IDs "A1" then "A12" and LparID ends in "A12", both
            // match and l ends as the A12 entry. With the order reversed, it would end as A1.
            foreach( CLparData tCLDTmp in h.ListLpar )
            {
                if( LparID.Contains( tCLDTmp.ID ) )
                {
                    l = tCLDTmp;
                }
            }

            // No LPAR whose ID occurs in LparID gives NOT_FOUND, even though the chassis and HVM
            // were found.
            if( l == null )
            {
                return VirtResult.NOT_FOUND;
            }

            return VirtResult.SUCCESS;
        }


        /// <summary>
        /// dgvConfigのCell内に表示する文字列を作成
        /// </summary>
        /// <param name="Src"></param>
        /// <param name="Dst"></param>
        /// <returns></returns>
        private String UnionSrcDstString( String Src, String Dst )
        {
            // A null or empty side shows as "-". For example, Src "" and Dst "x" give PCI_SRC +
            // "-\nDestinationx", which puts the two sides on separate lines in one cell.
            if( String.IsNullOrEmpty( Src ) )
            {
                Src = "-";
            }
            if( String.IsNullOrEmpty( Dst ) )
            {
                Dst = "-";
            }

            return PCI_SRC + Src + "\nDestination" + Dst;
        }


        /// <summary>
        /// dgvConfigのCell内に表示する文字列を作成
        /// </summary>
        /// <param name="Str"></param>
        /// <returns></returns>
        private String IoSrcDstString( String Str )
        {
            // A null or empty value becomes "-". Any other value is returned unchanged.
            if( String.IsNullOrEmpty( Str ) )
            {
                Str = "-";
            }

            return Str;
        }


        /// <summary>
        /// Both sides are normalized before comparing, so null and "" count as equal. For example,
        /// Src null and Dst "" both become "-" and give PCI_CK_OK, while "a" and "b" give "?". The
        /// comparison is case-sensitive.
        /// </summary>
        private String isMatch_SrcDstString( String Src, String Dst )
        {
            if( String.IsNullOrEmpty( Src ) )
            {
                Src = "-";
            }
            if( String.IsNullOrEmpty( Dst ) )
            {
                Dst = "-";
            }

            // String inequality here compares contents, not references.
            if( Src != Dst )
            {
                return "?";
            }
            else
            {
                return PCI_CK_OK;
            }
        }


        /// <summary>
        /// Gathers source values from the chassis, HVM, LPAR and path data and writes them to
        /// column 2 of the rows named by the RowIdx_ fields. c, h and l must be non-null. p may be
        /// null.
        /// </summary>
        private void SrcSrvUpdate( String LparID, DataGridView dgv, CChassisData c, CHvmData h, CLparData l, CMigraPathData p )
        {
            // These defaults remain for the undefined-LPAR case, so the CPU count row shows 0
            // there.
            int         iDedCnt = 0;
            int         iActLp  = 0;
            String      sMode   = "";
            String      sFixN   = "";

            String      cLparNm = "";
            String      cStat   = "";
            String      cSize   = "";



            // The EFI version shows "-" unless a BIOS entry with a non-null version is found
            // below.
            String      cTmp    = "-";

            // GridViewの指定フィールドの文字列を変更
            foreach( CLparData itemLp in h.ListLpar )
            {
                // Counts every LPAR on this HVM whose status is exactly "ACT", not only the source
                // LPAR.
                if( itemLp.Status == "ACT" )
                {
                    iActLp += 1;
                }
            }

            // An undefined LPAR shows placeholders for its name, size, mode and fix number, and
            // its status is "Undefined".
            if( l.Defined )
            {
                cLparNm = l.Name;
                cStat   = l.Status;
                cSize   = l.MemSize.ToString();

                // A non-zero dedicated CPU count selects the "Ded" mode. Otherwise the shared
                // count is shown with the "Shr" mode.
                if( l.DedCPU != 0 )
                {
                    iDedCnt = l.DedCPU;
                    sMode = "Ded";

                    foreach( CLogCpuData itemCpu in l.ListLCpu )
                    {
                        int i;
                        // Only logical CPU statuses that parse as integers are collected, each
                        // followed by ";". For example, statuses "2", "X" and "5" give "2;5;".
                        if( int.TryParse( itemCpu.Status, out i ) )
                        {
                            sFixN = sFixN + itemCpu.Status + ";";
                        }
                    }

                    // A dedicated LPAR with no numeric status shows MSG_CELL_NONE rather than an
                    // empty cell.
                    if( string.IsNullOrEmpty( sFixN ) )
                    {
                        sFixN = MSG_CELL_NONE;
                    }
                }
                else
                {
                    iDedCnt = l.ShrCPU;
                    sMode = "Shr";

                    // A fix number does not apply to shared mode, so it shows not-available.
                    sFixN = MSG_CELL_NOTAVAIL;
                }
            }
            else
            {
                cLparNm = MSG_CELL_NOTAVAIL;
                cStat   = "Undefined";
                cSize   = MSG_CELL_NOTAVAIL;
                sMode   = MSG_CELL_NOTAVAIL;
                sFixN   = MSG_CELL_NOTAVAIL;
            }

            // A null result leaves the Migra version row untouched further down, so it keeps its
            // default.
            MmsManegedBladeInfo useInfo = this.MmsManInfo.SearchBladeInfo(h.HvmIP);

            // Proc Group Information
            CProcGroupData pgd = new CProcGroupData();
            // These defaults are kept when no group on the HVM has the LPAR's processor group
            // number. Otherwise the first matching group is used.
            pgd.ProcGroupNo = MSG_CELL_NOTAVAIL;
            pgd.GroupName   = MSG_CELL_NOTAVAIL;
            foreach (CProcGroupData work in h.ListProcGrp)
            {
                if (work.ProcGroupNo == l.ProcGroupNo)
                {
                    pgd = work;
                    break;
                }
            }

            // EFI Version
            CHvmFwVerData chfvd = h.ListFwVer.Find(
                delegate(CHvmFwVerData work)
                {
                    // FwName == BIOS は EFI
                    return ( work.FwName == "BIOS" );
                }
            );

            // Without a BIOS entry, or with a null version, cTmp keeps "-".
            if( chfvd != null )
            {
                if( chfvd.Version != null )
                {
                    cTmp = chfvd.Version;
                }
            }

            string pathName;
            string pathInterface;
            string pathIpAddress;
            string pathSubMask;
            string pathVlanId;
            // With no path data, every path field becomes not-available.
            if (p == null)
            {
                pathName = MSG_CELL_NOTAVAIL;
                pathInterface = MSG_CELL_NOTAVAIL;
                pathIpAddress = MSG_CELL_NOTAVAIL;
                pathSubMask = MSG_CELL_NOTAVAIL;
                pathVlanId = MSG_CELL_NOTAVAIL;
            }
            else
            {
                pathName = (p.Name == null) ? MSG_CELL_NOTAVAIL : p.Name;
                pathIpAddress = (p.IPAddress == null) ? MSG_CELL_NOTAVAIL : p.IPAddress;
                pathSubMask = (p.SubMask == null) ? MSG_CELL_NOTAVAIL : p.SubMask;
                // A null VLAN ID shows not-available and an empty one shows MSG_CELL_NONE, so "no
                // VLAN" stays distinct from "unknown".
                pathVlanId = (p.VLanID == null) ? MSG_CELL_NOTAVAIL : (p.VLanID == "") ? MSG_CELL_NONE : p.VLanID;

                CPhyNicPortData dataPhyPortForBdPath;

                // A management path is labelled directly. Any other path is resolved to a physical
                // NIC port by PCI segment, bus, device and function, and that port's SegId is
                // shown.
                if (p.isManagePath == true)
                {
                    pathInterface = "Manage Path";
                }
                else
                {
                    dataPhyPortForBdPath = h.GetPhyNicPort(p.PCI_Seg, p.PCI_Bus, p.PCI_Dev, p.PCI_Fnc);
                    pathInterface = (dataPhyPortForBdPath == null) ? MSG_CELL_NOTAVAIL : dataPhyPortForBdPath.SegId;
                }
            }
            
            // USB
            String  cUsb        = "";

            // Each logical USB is matched to the physical USB with the same ID, and that device's
            // PCI number is appended with ";". For example, two matches give "p1;p2;". A physical
            // device used by two logical entries appears twice.
            if( l.ListLUsb != null && h.ListPUsb != null ) 
            {
                foreach( CLogUSBData itemLU in l.ListLUsb )
                {
                    foreach( CPhyUSBData itemPU in h.ListPUsb )
                    {
                        if( itemLU.PhyPortID == itemPU.ID )
                        {
                            cUsb = cUsb + itemPU.PciNo + ";";
                        }
                    }
                }
            }

            // USB SchMod
            String  cUsbSchMod = "";

            // This pass uses the same matching but keeps only physical devices whose SchMod is
            // exactly "D".
            if( l.ListLUsb != null && h.ListPUsb != null ) 
            {
                foreach( CLogUSBData itemLU in l.ListLUsb )
                {
                    foreach( CPhyUSBData itemPU in h.ListPUsb )
                    {
                        if( itemLU.PhyPortID == itemPU.ID )
                        {
                            if( itemPU.SchMod.Equals( "D" ) )
                            {
                                cUsbSchMod = cUsbSchMod + itemPU.PciNo + ";";
                            }
                        }
                    }
                }

            }

            // Only the USB list falls back to MSG_CELL_NONE. cUsbSchMod stays an empty string when
            // nothing matched.
            if( String.IsNullOrEmpty( cUsb ) )
            {
                cUsb = MSG_CELL_NONE;
            }

            String[]    cLogCpuId = new String[4];

            // LogCPUID

            uint[]      utEaxNo = { 0x00000000u, 0x00000001u, 0x80000000u, 0x80000001u };

            // Queries the LPAR's logical CPU ID record for each of the four EAX inputs. A missing
            // record shows not-available. A found record shows its EAX, EBX, ECX and EDX separated
            // by spaces.
            for( int i = 0 ; i < 4 ; i++ )
            {
                CLogCpuIDData itemLog = h.GetLogCpuIDFromNoFromEAX( l.LparNo, utEaxNo[i] );

                cLogCpuId[i] = ( itemLog == null )? MSG_CELL_NOTAVAIL:
                                                    itemLog.EAX + " " +
                                                    itemLog.EBX + " " +
                                                    itemLog.ECX + " " +
                                                    itemLog.EDX;
            }

            // CPU SMT
            String cSmt = h.GetCpuSmtConfig();
            // Only exactly "ON" and "OFF" are translated. Any other value, including null, shows
            // not-available.
            cSmt = ( cSmt == "ON"  ) ? "Enable":
                   ( cSmt == "OFF" ) ? "Disable":
                                       MSG_CELL_NOTAVAIL;

            // VNIC
            String cVNic = "";
            // An empty VNIC type, or one given as "*", shows not-available.
            if( String.IsNullOrEmpty( l.VNicDevType ) || l.VNicDevType == "*" )
            {
                cVNic = MSG_CELL_NOTAVAIL;
            }
            else
            {
                cVNic = l.VNicDevType;
            }

            // VCOM
            string cVCOM = "";
            // "OFF" shows MSG_CELL_NONE. Any other value, including null, is shown as is.
            if ( l.VCom == "OFF" )
            {
                cVCOM = MSG_CELL_NONE;
            }
            else
            {
                cVCOM = l.VCom;
            }

            // Migration用のセキュアレベルを取得
            CSecureModeData secModeMig = h.GetSecMode("Migration");
            // The level comes from the HVM's "Migration" secure mode entry, or "-" when there is
            // none.
            string migSecModeLevel = (secModeMig != null)? secModeMig.Level : "-";

            // SrcLparName takes the raw LPAR name even for an undefined LPAR, whose grid cell
            // shows a placeholder instead.
            SrcLparName = l.Name;

            // GridViewの指定フィールドの文字列を変更    
            dgv.Rows[ RowIdx_Loc_ChaID      ].Cells[ 2 ].Value  = c.ChassisID;         // Chassis ID
            // Every value goes into column 2 of a fixed row. The row indexes come from the RowIdx_
            // fields, so row order is set outside this method.
            dgv.Rows[ RowIdx_Loc_ChaSN      ].Cells[ 2 ].Value  = c.SerialNo;          // Chassis Serial No.
            dgv.Rows[ RowIdx_Loc_PNo        ].Cells[ 2 ].Value  = h.Location;          // P-No
            dgv.Rows[ RowIdx_Loc_BladeCnt   ].Cells[ 2 ].Value  = h.BladeCnt;          // Blade Count
            dgv.Rows[ RowIdx_Loc_BladeType  ].Cells[ 2 ].Value  = h.BladeType;         // Blade Type
            dgv.Rows[ RowIdx_HVM_ID         ].Cells[ 2 ].Value  = h.HvmID;             // HVM ID
            dgv.Rows[ RowIdx_HVM_IP         ].Cells[ 2 ].Value  = h.HvmIP;             // HVM IP
            dgv.Rows[ RowIdx_HVM_Prod       ].Cells[ 2 ].Value  = h.ProductName;       // HVM Product
            if (useInfo != null)
            {
                // Written only when blade information was found for the HVM IP.
                dgv.Rows[RowIdx_HVM_MigraVer].Cells[2].Value = useInfo.MigraVerInfo.Version;   // HVM Migra Version
            }

            dgv.Rows[ RowIdx_HVM_EFIVer     ].Cells[ 2 ].Value  = cTmp;                // HVM EFI Version
            dgv.Rows[ RowIdx_HVM_LICTYPE    ].Cells[ 2 ].Value  = h.LicenseType;       // HVM License Type
            // This is the HVM-wide active count from the loop above.
            dgv.Rows[ RowIdx_HVM_ACTLPCNT   ].Cells[ 2 ].Value  = iActLp;              // HVM Active LPAR Count
            dgv.Rows[ RowIdx_HVM_MAXLPCNT   ].Cells[ 2 ].Value  = h.GetMaxVal( "LPAR_DEF" ); // HVM Max LPAR Count
            dgv.Rows[ RowIdx_HVM_Update     ].Cells[ 2 ].Value  = h.UpdateTime;        // HVM Latest Update Time
            dgv.Rows[ RowIdx_LPAR_No        ].Cells[ 2 ].Value  = l.LparNo;            // LPAR No.
            dgv.Rows[ RowIdx_LPAR_Name      ].Cells[ 2 ].Value  = cLparNm;             // LPAR Name
            dgv.Rows[ RowIdx_LPAR_Stat      ].Cells[ 2 ].Value  = cStat;               // LPAR Status
            dgv.Rows[ RowIdx_MEM_Size       ].Cells[ 2 ].Value  = cSize;               // Memory Size
            dgv.Rows[ RowIdx_CPU_ProcGrpNo  ].Cells[ 2 ].Value  = pgd.ProcGroupNo;     // CPU Process Group No
            dgv.Rows[ RowIdx_CPU_ProcGrpName].Cells[ 2 ].Value  = pgd.GroupName;       // CPU Process Group Name
            dgv.Rows[ RowIdx_CPU_SrcCnt     ].Cells[ 2 ].Value  = iDedCnt;             // CPU Count
            dgv.Rows[ RowIdx_CPU_SrcSchMod  ].Cells[ 2 ].Value  = sMode;               // CPU Schedule Mode
            dgv.Rows[ RowIdx_CPU_SrcFixNum  ].Cells[ 2 ].Value  = sFixN;               // CPU Fix Number
            dgv.Rows[ RowIdx_Loc_ChaType  ].Cells[ 2 ].Value    = c.Type.ToString();   // Chassis Type
            dgv.Rows[ RowIdx_HVM_OpeMode    ].Cells[ 2 ].Value  = h.OperatingModeNow;  // Operation Mode
            // Shows the current number against the maximum. For example, 3 and a maximum of 8 give
            // "3 / 8(Max)".
            dgv.Rows[ RowIdx_HVM_VnicSysNo  ].Cells[ 2 ].Value  = h.VNicSystemNo + " / " + h.GetMaxVal( "VNIC_SYSTEM_NO" ) + "(Max)"; // VNIC_SYSTEM_NO  
            dgv.Rows[ RowIdx_CPU_PhyCpuCnt  ].Cells[ 2 ].Value  = h.GetPhyCpuCount();              // HVM Physical CPU Count
            dgv.Rows[ RowIdx_CPU_Frequency  ].Cells[ 2 ].Value  = h.GetCpuFreq().ToString();       // CPU Frequency
            dgv.Rows[ RowIdx_CPU_SMT        ].Cells[ 2 ].Value  = cSmt;                            // SMT
            dgv.Rows[ RowIdx_LPAR_LogCPUID_00000000 ].Cells[ 2 ].Value = cLogCpuId[0];             // Log CPU ID
            dgv.Rows[ RowIdx_LPAR_LogCPUID_00000001 ].Cells[ 2 ].Value = cLogCpuId[1];             // Log CPU ID
            dgv.Rows[ RowIdx_LPAR_LogCPUID_80000000 ].Cells[ 2 ].Value = cLogCpuId[2];             // Log CPU ID
            dgv.Rows[ RowIdx_LPAR_LogCPUID_80000001 ].Cells[ 2 ].Value = cLogCpuId[3];             // Log CPU ID
            dgv.Rows[ RowIdx_DEV_VNicType ].Cells[ 2 ].Value = cVNic;       // VNIC Type
            dgv.Rows[ RowIdx_DEV_VCom     ].Cells[ 2 ].Value = cVCOM;       // VCOM
            dgv.Rows[ RowIdx_DEV_UsbAttach].Cells[ 2 ].Value = cUsb;        // USB
            dgv.Rows[ RowIdx_DEV_UsbSchMod].Cells[ 2 ].Value = cUsbSchMod;  // USB SchMod

            // Path rows and the migration security level are written only in the CMainte layout.
            // In the other layout these values are computed and then discarded.
            if( this.IsCMainteSupported )
            {
                dgv.Rows[ RowIdx_PATH_Name        ].Cells[ 2 ].Value = pathName;
                dgv.Rows[ RowIdx_PATH_Interface   ].Cells[ 2 ].Value = pathInterface;
                dgv.Rows[ RowIdx_PATH_IPAddress   ].Cells[ 2 ].Value = pathIpAddress;
                dgv.Rows[ RowIdx_PATH_SubMask     ].Cells[ 2 ].Value = pathSubMask;
                dgv.Rows[ RowIdx_PATH_VLANID      ].Cells[ 2 ].Value = pathVlanId;
                dgv.Rows[ RowIdx_PATH_SecModeLevel].Cells[ 2 ].Value = migSecModeLevel;   // Migration Mode Security Level
            }
        }
    }
}
