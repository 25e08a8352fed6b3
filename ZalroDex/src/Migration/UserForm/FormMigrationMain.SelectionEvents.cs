/*
 * Event handlers for the migration main form. They respond to the view-filter check boxes and
 * radio buttons, and to the cascading source and destination combo boxes (chassis, then HVM, then
 * LPAR). The filter handlers rebuild the trees with CreateTreeViewProc, remember the combo texts,
 * clear the combos, then find the same items in the rebuilt trees and select them again. They also
 * refresh the recovery-count label. Each combo handler clears the levels below it and checks the
 * whole chain of selected indexes against m_ListInChassisData, m_HVMlist* and m_LPARlist*. It then
 * fills the next combo through MakeHVMList or MakeLPARList and copies the choice into the matching
 * tree. Every SelectedIndexChanged handler calls ExecuteBtnEnable in finally, so button state is
 * recomputed after early returns and exceptions.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZalroDex.Common;
using ZalroDex.Migration.Common;
using ZalroDex.Viewer.Common;

namespace ZalroDex.Migration.UserForm
{
/// <summary>
/// Migrationのメインフォーム
/// </summary>
public partial class FormMigrationMain : Form
{
      /// <summary>
      /// 復旧対象のみ表示チェックボックスの操作で表示を切り替える
      /// </summary>
      private void chkRecoverOnly_CheckedChanged(object sender, EventArgs e)
      {
          // Rebuilds the trees and switches the layout between a single "Target" pane
          // (recover-only checked) and the Source/Destination pair. The filter check boxes stay
          // disabled while this runs so another click cannot start a second rebuild.
          try
          {
              VirtLog.OpeTrace(LogLevel.Debug, "Check " + chkRecoverOnly.Text + " : checked=" + chkRecoverOnly.Checked.ToString());
              this.Cursor = Cursors.WaitCursor;

              // These four are disabled before the rebuild; the success path re-enables them
              // further down and the catch block re-enables them too.
              chkRecoverOnly.Enabled = false;
              chkMigration.Enabled = false;
              chkGroup.Enabled = false;
              chkTreeView.Enabled = false;
              int lparcount = 0;

              CreateTreeViewProc(true, false, ref lparcount);

              // Checked collapses the destination side. Unchecked restores the splitter position
              // saved by an earlier checked pass.
              if (chkRecoverOnly.Checked == true)
              {
                  grpBoxDst.Visible = !chkRecoverOnly.Checked;
                  grpBoxSrc.Text = "Target";

                  // Saved only on the checked path; the unchecked path reads it back. A check
                  // followed by an uncheck therefore returns the splitter to where it was.
                  m_TrgtSlctSpliterDistance = splitCtrTargetSelection.SplitterDistance;
                  // SplitContainer keeps SplitterDistance between Panel1MinSize and Width minus
                  // Panel2MinSize. The minimum is therefore dropped to 0 before the splitter is
                  // pushed to the full width.
                  splitCtrTargetSelection.Panel2MinSize = 0;
                  // A distance equal to the container width leaves Panel2 zero pixels wide. Fixing
                  // Panel2 and locking the splitter keeps it collapsed when the form is resized or
                  // the user drags.
                  splitCtrTargetSelection.SplitterDistance = splitCtrTargetSelection.Width;
                  splitCtrTargetSelection.FixedPanel = FixedPanel.Panel2;
                  splitCtrTargetSelection.IsSplitterFixed = true;
              }
              else
              {
                  grpBoxDst.Visible = !chkRecoverOnly.Checked;
                  grpBoxSrc.Text = "Source";
                  // The distance is restored before Panel2MinSize is raised again, so the minimum
                  // is applied against the restored layout and not the collapsed one.
                  splitCtrTargetSelection.SplitterDistance = m_TrgtSlctSpliterDistance;
                  splitCtrTargetSelection.FixedPanel = FixedPanel.None;
                  splitCtrTargetSelection.IsSplitterFixed = false;
                  splitCtrTargetSelection.Panel2MinSize = PROCID_MIGRATION_GETHVMDUMPBF_SRC;

              }

              //コンボクリア
              cmbSrcChassis.SelectedIndex = -1;

              chkRecoverOnly.Enabled = true;
              chkMigration.Enabled = true;
              // Auto-destination, migratable and group filters only make sense when a destination
              // side is shown, so they stay disabled while recover-only is checked.
              chkAutoDstSelect.Enabled = !chkRecoverOnly.Checked;
              chkMigratable.Enabled = !chkRecoverOnly.Checked;
              chkGroup.Enabled = !chkRecoverOnly.Checked;
              chkTreeView.Enabled = true;
              
          }
          catch (Exception ex)
          {
              // On failure the error is logged and shown with the check box caption as the dialog
              // title. The early return skips the final "return OK" trace.
              VirtLog.ExceptionTrace(ex, "FormMigrationMain::"+System.Reflection.MethodBase.GetCurrentMethod().Name+"()");
              VirtLog.OpeTrace(LogLevel.Error, "return Err=(Exception)" + ex.Message + ", Source=" + ex.Source + ", StackTrace=" + ex.StackTrace);
              MessageBox.Show(ex.Message, chkRecoverOnly.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

              // Same four controls that were disabled at the top; without this they would stay
              // greyed after an exception.
              chkRecoverOnly.Enabled = true;
              chkMigration.Enabled = true;
              chkGroup.Enabled = true;
              chkTreeView.Enabled = true;
              return;
          }
          finally
          {
              // Runs on success, on exception and on the early return, so the wait cursor never
              // sticks.
              this.Cursor = Cursors.Default;
          }
          // Reached only when the try block completed without an exception.
          VirtLog.OpeTrace(LogLevel.Debug, "return OK");
      }

      /// <summary>
      ///         チェックボックスの操作で表示を更新する
      /// </summary>
      private void chkMigratable_CheckedChanged(object sender, EventArgs e)
      {
          
          // Rebuilds both trees for the new filter and keeps the user's current Source/Destination
          // choice. It remembers the combo texts, clears the combos, searches the new trees for
          // the same chassis/HVM/LPAR text and selects the node it finds. It finally updates the
          // count of LPARs needing recovery.
          try
              {
                  // A sender that is not a CheckBox returns at once. The return is inside try, so
                  // finally still makes the views visible, re-enables the filters and resets the
                  // cursor.
                  CheckBox chkBtn = sender as CheckBox;
                  if (chkBtn == null)
                  {
                      return;
                  }
                  VirtLog.OpeTrace(LogLevel.Debug, "Check " + chkBtn.Text + " : checked=" + chkBtn.Checked.ToString());
                  this.Cursor = Cursors.WaitCursor;

                  chkMigratable.Enabled = false;
                  chkGroup.Enabled = false;
                  chkTreeView.Enabled = false;
                  // Recover-only is touched only while visible, because the end of this method
                  // decides its visibility from the recovery count.
                  if (chkRecoverOnly.Visible == true)
                  {
                      chkRecoverOnly.Enabled = false;
                  }
                  //グループ化での描画問題対策
                  //描画停止
                  if (chkTreeView.Checked == true)
                  {
                      // Only the view in use is hidden, tree or combo panel, depending on
                      // chkTreeView. Hiding stops intermediate redraws while the nodes are rebuilt
                      // and reselected.
                      treeViewDst.Visible = false;
                      treeViewSrc.Visible = false;
                  }
                  else
                  {
                      splitCtrSrc.Visible = false;
                      splitCtrDst.Visible = false;
                  }

                  // CreateTreeViewProc writes the number of LPARs needing recovery into this
                  // through ref; it drives the label at the end.
                  int lparcount = 0;
                  //現在、選択中のアイテムを覚えておきます
                  string strSrcChassis = cmbSrcChassis.Text;
                  // The texts are captured before the rebuild and before the combos are cleared;
                  // afterwards they are the only record of what was selected.
                  string strSrcHVM = cmbSrcHVM.Text;
                  string strSrcLEPAR = cmbSrcLPAR.Text;
                  string strDstChassis = cmbDstChassis.Text;
                  string strDstHVM = cmbDstHVM.Text;
                  string strDstLPAR = cmbDstLPAR.Text;
                  string strDstPG = cmbDstProcGrp.Text;
                  //ツリービュー再作成
                  CreateTreeViewProc(true, true, ref lparcount);

                  //コンボをクリア
                  cmbSrcLPAR.SelectedIndex = -1;
                  // Setting SelectedIndex to -1 raises SelectedIndexChanged when the index was not
                  // already -1. A handler in this file that reads an index of -1 takes its
                  // out-of-range branch and clears its info panel.
                  cmbSrcHVM.SelectedIndex = -1;
                  cmbSrcChassis.SelectedIndex = -1;
                  cmbDstLPAR.SelectedIndex = -1;
                  cmbDstHVM.SelectedIndex = -1;
                  cmbDstChassis.SelectedIndex = -1;
                  cmbDstProcGrp.SelectedIndex = -1;

                  //ツリー選択抑止フラグを一時退避
                  bool bTritFlg = bTreeViewNotSelect;
                  // The saved value is put back only after reselection has finished, so the flag
                  // is false for every SelectedNode assignment below.
                  bTreeViewNotSelect = false;

                  //選択していたSrc/Dstのノードを検索します
                  //TreeView、ComboBox用
                  TreeNode srcSelectNode = SearchTreeViewText(treeViewSrc, strSrcChassis, strSrcHVM, strSrcLEPAR);
                  // The search goes by the remembered display texts, not by IDs, because the
                  // combos were just cleared and the old indexes no longer point at valid list
                  // entries.
                  TreeNode dstSelectNode = SearchTreeViewText(treeViewDst, strDstChassis, strDstHVM, strDstLPAR);

                  // In tree mode the stored click names are updated. In combo mode the
                  // change-combo names are updated and the combos are refilled by text.
                  if (chkTreeView.Checked == true)
                  {
                      // The node names are stored before SelectedNode is assigned, so they are
                      // already set when the tree raises its selection events.
                      m_strClickNodeName_Src = srcSelectNode.Name;
                      m_strClickNodeName_Dst = dstSelectNode.Name;

                      //描画停止
                      treeViewDst.Visible = false;
                      treeViewSrc.Visible = false;

                      // A found node with empty Text counts as no match and clears the selection
                      // instead of selecting a blank node.
                      if (string.IsNullOrEmpty(dstSelectNode.Text) == false)
                      {
                          treeViewDst.SelectedNode = dstSelectNode;
                      }
                      else
                      {
                          treeViewDst.SelectedNode = null;
                      }

                      if (string.IsNullOrEmpty(srcSelectNode.Text) == false)
                      {
                          treeViewSrc.SelectedNode = srcSelectNode;
                      }
                      else
                      {
                          treeViewSrc.SelectedNode = null;
                      }

                      // Made visible here as well as in finally, so the trees are shown before the
                      // selected nodes' effects continue.
                      treeViewDst.Visible = true;
                      treeViewSrc.Visible = true;
                  }
                  else
                  {
                      // In combo mode the tree selection is driven from the combo side, so the
                      // change-combo names are recorded instead of the click names.
                      m_strChangeComboName_Src = srcSelectNode.Name;
                      m_strChangeComboName_Dst = dstSelectNode.Name;

                      splitCtrSrc.Visible = false;
                      splitCtrDst.Visible = false;

                      // Assigning Text selects the item with matching text when there is one.
                      // Chassis is set before HVM, and HVM before LPAR, because the chassis and
                      // HVM selection handlers fill the HVM and LPAR item lists.
                      cmbSrcChassis.Text = strSrcChassis;
                      cmbDstChassis.Text = strDstChassis;
                      cmbSrcHVM.Text = strSrcHVM;
                      cmbDstHVM.Text = strDstHVM;
                      cmbSrcLPAR.Text = strSrcLEPAR;
                      cmbDstLPAR.Text = strDstLPAR;

                      if (string.IsNullOrEmpty(dstSelectNode.Text) == false)
                      {
                          treeViewDst.SelectedNode = dstSelectNode;
                      }
                      else
                      {
                          treeViewDst.SelectedNode = null;
                      }

                      if (string.IsNullOrEmpty(srcSelectNode.Text) == false)
                      {
                          treeViewSrc.SelectedNode = srcSelectNode;
                      }
                      else
                      {
                          treeViewSrc.SelectedNode = null;
                      }

                      splitCtrSrc.Visible = true;
                      splitCtrDst.Visible = true;
                  }
                  // The processor group is restored last, after the destination HVM choice has had
                  // the chance to refill cmbDstProcGrp.
                  cmbDstProcGrp.Text = strDstPG;

                  // Restores the selection-suppression flag saved before the searches.
                  bTreeViewNotSelect = bTritFlg;

                  // Example: a count of 3 sets the label to "LPARs requiring recovery: 3 LPARs"; a
                  // count of 0 empties the label and hides recover-only.
                  if (lparcount > 0)
                  {
                      lblMigraInfo.Text = "LPARs requiring recovery: " + lparcount.ToString() + " LPARs";
                      // Recover-only is placed just right of the label. For a label at Left 10
                      // with Width 200, its Left becomes 210 plus the fixed gap constant.
                      chkRecoverOnly.Left = lblMigraInfo.Left + lblMigraInfo.Width + PROCID_MIGRATION_MIGRATIONREAL_FM25;

                      // While the button shows the policy-edit caption, the check box stays hidden
                      // even when recovery LPARs exist.
                      if (btnDoMigra.Text != STR_CAPTION_DOMIGRABUTTON_POLICYEDIT)
                      {
                          chkRecoverOnly.Visible = true;
                      }
                  }
                  else
                  {
                      lblMigraInfo.Text = "";
                      chkRecoverOnly.Visible = false;
                  }
                  
              }
              catch (Exception ex)
              {
                  // Logs the error and shows it with the method name as the caption. Finally still
                  // restores the views and controls.
                  VirtLog.ExceptionTrace(ex, "FormMigrationMain::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
                  VirtLog.OpeTrace(LogLevel.Error, "return Err=(Exception)" + ex.Message + ", Source=" + ex.Source + ", StackTrace=" + ex.StackTrace);
                  MessageBox.Show("The exception error occurred" + "\r\n" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
                  return;
              }
              finally
              {
       
                  //描画復帰
                  if (chkTreeView.Checked == true)
                  {
                      // Repeats the visibility restore so an exception in the middle of
                      // reselection cannot leave the trees or combo panels hidden.
                      treeViewDst.Visible = true;
                      treeViewSrc.Visible = true;
                  }
                  else
                  {
                      splitCtrSrc.Visible = true;
                      splitCtrDst.Visible = true;
                  }

                  chkMigratable.Enabled = true;
                  chkGroup.Enabled = true;
                  chkTreeView.Enabled = true;
                  // Uses the visibility decided above, so a check box that was just hidden is not
                  // re-enabled.
                  if (chkRecoverOnly.Visible == true)
                  {
                      chkRecoverOnly.Enabled = true;
                  }

                  this.Cursor = Cursors.Default;

              }
              // Reached only when no exception occurred; the catch returns before this trace.
              VirtLog.OpeTrace(LogLevel.Debug, "return");
      }

        /// <summary>
        /// RadioButton操作で表示を更新する
        /// </summary>
        private void rdbtnTV_CheckedChanged(object sender, EventArgs e)
        {
            
            // Handles the tree-view radio buttons (all, migration-possible, group). It rebuilds
            // the trees for the chosen mode and restores the previous Source/Destination choice,
            // as the check-box handler does.
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // A sender that is not a RadioButton returns at once; finally still restores the
                // cursor.
                RadioButton RdoBtn = sender as RadioButton;
                if (RdoBtn == null)
                {
                    return;
                }
                else
                { 
                    // チェックされたボタン以外のイベントは処理しない
                    if (rdbtnTVAll.Checked == true)
                    {
                        // CheckedChanged fires on both the button being unchecked and the one
                        // being checked. Only the now-checked button passes, so one click rebuilds
                        // once, not twice. If none of the three is checked, the event passes
                        // through.
                        if (rdbtnTVAll != RdoBtn)
                        {
                            return;
                        }

                    }
                    else if (rdbtnTVPossible.Checked == true)
                    {
                        if (rdbtnTVPossible != RdoBtn)
                        {
                            return;
                        }
                    }
                    else if (rdbtnTVGroup.Checked == true)
                    {
                        if (rdbtnTVGroup != RdoBtn)
                        {
                            return;
                        }
                    }
                }

                // Logged only after the filter, so each click produces one trace line.
                VirtLog.OpeTrace(LogLevel.Debug, "Check " + RdoBtn.Text);

                // Receives the recovery count from CreateTreeViewProc below.
                int lparcount = 0;
                //現在、選択中のアイテムを覚えておきます
                string strSrcChassis = cmbSrcChassis.Text;
                string strSrcHVM = cmbSrcHVM.Text;
                string strSrcLEPAR = cmbSrcLPAR.Text;
                string strDstChassis = cmbDstChassis.Text;
                string strDstHVM = cmbDstHVM.Text;
                string strDstLPAR = cmbDstLPAR.Text;
                string strDstPG = cmbDstProcGrp.Text;

             

                // Changing the view mode always leaves recover-only off. When it was checked, this
                // assignment raises its CheckedChanged event before the rebuild below.
                chkRecoverOnly.Checked = false;//復旧対象のみ表示チェックを外す
                //ツリービュー再作成
                CreateTreeViewProc(true, true, ref lparcount);

                //コンボをクリア
                cmbSrcLPAR.SelectedIndex = -1;
                // Unlike the check-box handler, cmbDstProcGrp is not cleared here; its text is
                // still reassigned below.
                cmbSrcHVM.SelectedIndex = -1;
                cmbSrcChassis.SelectedIndex = -1;
                cmbDstLPAR.SelectedIndex = -1;
                cmbDstHVM.SelectedIndex = -1;
                cmbDstChassis.SelectedIndex = -1;
                

                //選択していたSrc/Dstのノードを検索します
                //TreeView、ComboBox用
                TreeNode srcSelectNode = SearchTreeViewText(treeViewSrc, strSrcChassis, strSrcHVM, strSrcLEPAR);
                // Looked up by remembered display text, since the combos were just cleared.
                TreeNode dstSelectNode = SearchTreeViewText(treeViewDst, strDstChassis, strDstHVM, strDstLPAR);


                // Here the found nodes are assigned directly, without the empty-Text test that the
                // check-box handler uses.
                if (chkTreeView.Checked == true)
                {
                    m_strClickNodeName_Src = srcSelectNode.Name;
                    m_strClickNodeName_Dst = dstSelectNode.Name;

                    treeViewDst.Visible = false;
                    treeViewSrc.Visible = false;
                    // Trees are hidden around the two assignments to avoid redraws while the
                    // selection moves.
                    treeViewDst.SelectedNode = dstSelectNode;
                    treeViewSrc.SelectedNode = srcSelectNode;
                    treeViewDst.Visible = true;
                    treeViewSrc.Visible = true;

                }
                else
                {
                    m_strChangeComboName_Src = srcSelectNode.Name;
                    m_strChangeComboName_Dst = dstSelectNode.Name;

                    // Parent levels are set before children, because each level's selection
                    // handler fills the next combo's items.
                    cmbSrcChassis.Text = strSrcChassis;
                    cmbDstChassis.Text = strDstChassis;
                    cmbSrcHVM.Text = strSrcHVM;
                    cmbDstHVM.Text = strDstHVM;
                    cmbSrcLPAR.Text = strSrcLEPAR;
                    cmbDstLPAR.Text = strDstLPAR;

                }
                // The processor group comes last, once the destination HVM has been restored.
                cmbDstProcGrp.Text = strDstPG;
                

                // Same label and recover-only logic as the check-box handler: positive count shows
                // the label with the check box next to it unless in policy edit; zero hides both.
                if (lparcount > 0)
                {
                    lblMigraInfo.Text = "LPARs requiring recovery: " + lparcount.ToString() + " LPARs";
                    chkRecoverOnly.Left = lblMigraInfo.Left + lblMigraInfo.Width + PROCID_MIGRATION_MIGRATIONREAL_FM25;

                    if (btnDoMigra.Text != STR_CAPTION_DOMIGRABUTTON_POLICYEDIT)
                    {
                        chkRecoverOnly.Visible = true;
                    }
                }
                else
                {
                    lblMigraInfo.Text = "";
                    chkRecoverOnly.Visible = false;
                }
                
            }
            catch (Exception ex)
            {
                // Logs and shows the error; finally still resets the cursor.
                VirtLog.ExceptionTrace(ex, "FormMigrationMain::rdbtnTV_CheckedChanged()");
                VirtLog.OpeTrace(LogLevel.Error, "return Err=(Exception)" + ex.Message + ", Source=" + ex.Source + ", StackTrace=" + ex.StackTrace);
                MessageBox.Show("The exception error occurred" + "\r\n" + ex.Message, "rdbtnTV_CheckedChanged", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                // Restores the cursor on every exit path, including the early returns from the
                // radio-button filter.
                this.Cursor = Cursors.Default;
            }
                // Only reached on success.
                VirtLog.OpeTrace(LogLevel.Debug, "return");
        }

        #region  選択SERVER情報選択時イベント

        /// <summary>
        /// 選択SERVER情報のシャーシ情報を選択したときに、
        /// cmbSrcHVMをクリアしHVM一覧を新規に読み込む。
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベント発生引数</param>
        private void cmbSrcChassis_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            // Source chassis choice. It clears the HVM and LPAR combos and the source info panels,
            // then fills the HVM combo with the chassis HVMs that pass the current list policy and
            // moves the source tree to that chassis.
            try
            {
                // Everything below the chassis level becomes stale, so both child lists are
                // emptied and the execute-related controls are disabled until a full chain is
                // selected again.
                cmbSrcHVM.Items.Clear();//入力されているテキストを削除
                cmbSrcLPAR.Items.Clear();//入力されているテキストを削除
                btnDoMigra.Enabled = false;
                btnApplyGuestOS.Enabled = false;
                chkForced.Enabled = false;
                picBoxMPsrc.Visible = false;

                // Cleared from the innermost level outward; the chassis panel is filled again at
                // the end only when the index is valid.
                LoadSourceLPARInfo(null);
                LoadSourceHVMInfo(null);
                LoadSourceChassisInfo(null);

                // Guest OS details depend on the source LPAR, which has just been cleared.
                LoadGuestOSInfo(null);

                int iSelIndex = cmbSrcChassis.SelectedIndex;
                // An index of -1 (nothing selected) or past m_ListInChassisData ends here. Outside
                // policy edit, the panel colour and the destination and settings groups go back to
                // normal. Finally still recomputes the button text and enabled state.
                if (iSelIndex < 0 || iSelIndex >= m_ListInChassisData.Count)
                {
                    //--------ポリシー編集画面以外
                    if (btnDoMigra.Text != STR_CAPTION_DOMIGRABUTTON_POLICYEDIT)
                    {
                        splitCtrSrc.Panel1.BackColor = COLOR_SOURCELPAR_NORMAL;
                        grpBoxDst.Enabled = true;
                        grpBoxSetting.Enabled = true;
                    }
                    return;
                }
                //--------ポリシー編集画面時
                switch (btnDoMigra.Text)
                {
                    // In policy edit every HVM of the chassis is listed, whatever view type is
                    // set.
                    case STR_CAPTION_DOMIGRABUTTON_POLICYEDIT:
                        MakeHVMList(m_ListInChassisData[iSelIndex].ID, m_MMSInfo, out m_HVMlistSrc, MakeListPolicy.All);
                        break;
                    default:
                        // Otherwise m_LPARvt picks the policy. Standard and per-group views use
                        // Defined, RecoveryOnly uses Recovery, the possible-only views use
                        // Possible and the active-only views use Activate.
                        switch (m_LPARvt)
                        {
                            case LPARViewType.Standard:
                            case LPARViewType.EatchProcessorGroup:
                                MakeHVMList(m_ListInChassisData[iSelIndex].ID, m_MMSInfo, out m_HVMlistSrc, MakeListPolicy.Defined);
                                break;
                            case LPARViewType.RecoveryOnly:
                                MakeHVMList(m_ListInChassisData[iSelIndex].ID, m_MMSInfo, out m_HVMlistSrc, MakeListPolicy.Recovery);
                                break;
                            case LPARViewType.MigraPossibleOnly:
                            case LPARViewType.MigraPossibleEatchProcessorGroup:
                                MakeHVMList(m_ListInChassisData[iSelIndex].ID, m_MMSInfo, out m_HVMlistSrc, MakeListPolicy.Possible);
                                break;
                            case LPARViewType.ActOnly:
                            case LPARViewType.ActOnlyEatchProcessorGroup:
                                MakeHVMList(m_ListInChassisData[iSelIndex].ID, m_MMSInfo, out m_HVMlistSrc, MakeListPolicy.Activate);
                                break;
                            default:
                                break;
                        }
                        break;
                }
                // Items are added in list order, so combo index i maps to m_HVMlistSrc[i]; the HVM
                // handler relies on this. Example item: "HVM : <Location> : <Name>".
                foreach (CHvmData data in m_HVMlistSrc)
                {
                    cmbSrcHVM.Items.Add("HVM : " + data.Location + " : " + data.Name);
                }

                //コンボ選択をツリーへ反映
                if (cmbSrcChassis.Visible == true)
                {
                    // The chassis node is found under the single root by a key equal to the
                    // chassis ID string.
                    TreeNode node = treeViewSrc.Nodes[0].Nodes[m_ListInChassisData[iSelIndex].ID.ToString()];
                    if (treeViewSrc.SelectedNode != node)
                    {
                        // The node name is stored before assigning SelectedNode, so it is already
                        // set when the tree raises its selection events.
                        m_strChangeComboName_Src = node.Name;
                        treeViewSrc.SelectedNode = node;
                    }
                }
                // The chassis panel is filled only after the HVM list and the tree have been
                // updated.
                LoadSourceChassisInfo(m_ListInChassisData[iSelIndex]);
                splitCtrSrc.Panel1.BackColor = COLOR_SOURCELPAR_NORMAL;
                grpBoxDst.Enabled = true;
                grpBoxSetting.Enabled = true;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "FormMigrationMain::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
            }
            finally
            {
                // Runs on valid selections, early returns and exceptions alike, so the migrate
                // button caption and enabled state always match the new selection.
                TextChangeDoMigraButton();
                ExecuteBtnEnable();
            }
        }

        /// <summary>
        /// 選択SERVER情報のHVM情報を選択したときに、
        /// cmbSrcLPARをクリアしLPAR一覧を新規に読み込む。
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベント発生引数</param>
        private void cmbSrcHVM_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Source HVM choice. It clears the LPAR combo and the LPAR/HVM panels, builds the LPAR
            // list for the selected HVM under the current policy, and moves the source tree to
            // that HVM.
            try
            {
                // Only the LPAR level is below HVM; the chassis panel and chassis combo keep their
                // state.
                cmbSrcLPAR.Items.Clear();//入力されているテキストを削除
                btnDoMigra.Enabled = false;
                btnApplyGuestOS.Enabled = false;
                chkForced.Enabled = false;
                picBoxMPsrc.Visible = false;

                LoadSourceLPARInfo(null);
                LoadSourceHVMInfo(null);

                LoadGuestOSInfo(null);

                int iSelIndexChassis = cmbSrcChassis.SelectedIndex;
                int iSelIndexHVM = cmbSrcHVM.SelectedIndex;
                // Both the chassis and HVM indexes must be in range. For example, chassis 0 with
                // an HVM index of -1 still takes the early return.
                if (iSelIndexChassis < 0 || iSelIndexChassis >= m_ListInChassisData.Count
                    || iSelIndexHVM < 0 || iSelIndexHVM >= m_HVMlistSrc.Count)
                {
                    //--------ポリシー編集画面以外
                    if (btnDoMigra.Text != STR_CAPTION_DOMIGRABUTTON_POLICYEDIT)
                    {
                        splitCtrSrc.Panel1.BackColor = COLOR_SOURCELPAR_NORMAL;
                        grpBoxDst.Enabled = true;
                        grpBoxSetting.Enabled = true;
                    }
                    return;
                }
                // The blade record is found by the HVM's IP and handed to MakeLPARList together
                // with the HVM ID.
                MmsManegedBladeInfo blane = m_MMSInfo.SearchBladeInfo(m_HVMlistSrc[iSelIndexHVM].HvmIP);
                //--------ポリシー編集画面時
                switch (btnDoMigra.Text)
                {
                    // Policy edit lists every LPAR. Otherwise the same view-type to policy mapping
                    // as the chassis handler applies.
                    case STR_CAPTION_DOMIGRABUTTON_POLICYEDIT:
                        MakeLPARList(m_HVMlistSrc[iSelIndexHVM].ID, blane, out m_LPARlistSrc, MakeListPolicy.All);
                        break;
                    default:
                        switch (m_LPARvt)
                        {
                            case LPARViewType.Standard:
                            case LPARViewType.EatchProcessorGroup:
                                MakeLPARList(m_HVMlistSrc[iSelIndexHVM].ID, blane, out m_LPARlistSrc, MakeListPolicy.Defined);
                                break;
                            case LPARViewType.RecoveryOnly:
                                MakeLPARList(m_HVMlistSrc[iSelIndexHVM].ID, blane, out m_LPARlistSrc, MakeListPolicy.Recovery);
                                break;
                            case LPARViewType.MigraPossibleOnly:
                            case LPARViewType.MigraPossibleEatchProcessorGroup:
                                MakeLPARList(m_HVMlistSrc[iSelIndexHVM].ID, blane, out m_LPARlistSrc, MakeListPolicy.Possible);
                                break;
                            case LPARViewType.ActOnly:
                            case LPARViewType.ActOnlyEatchProcessorGroup:
                                MakeLPARList(m_HVMlistSrc[iSelIndexHVM].ID, blane, out m_LPARlistSrc, MakeListPolicy.Activate);
                                break;
                            default:
                                break;
                        }
                        break;
                }
                foreach (CLparData data in m_LPARlistSrc)
                {
                    // Undefined LPARs keep their number but show a placeholder. Example: LparNo 3
                    // gives "#3 : [Undefined]"; a defined one gives "#3 : <Name>".
                    if (data.Defined == true )
                    {
                        cmbSrcLPAR.Items.Add("#" + data.LparNo + " : " + data.Name);
                    }
                    else
                    {
                        cmbSrcLPAR.Items.Add("#" + data.LparNo + " : [Undefined]");
                    }
                }

                //コンボ選択をツリーへ反映
                if (cmbSrcHVM.Visible == true)
                {
                    // The HVM node is found by walking root, chassis ID key and HVM ID key, so the
                    // tree keys must match these IDs.
                    TreeNode node = treeViewSrc.Nodes[0].Nodes[m_ListInChassisData[iSelIndexChassis].ID.ToString()].Nodes[m_HVMlistSrc[iSelIndexHVM].ID.ToString()];
                    if (treeViewSrc.SelectedNode != node)
                    {
                        m_strChangeComboName_Src = node.Name;
                        treeViewSrc.SelectedNode = node;
                    }
                }
                // Filled after the LPAR list and the tree are updated.
                LoadSourceHVMInfo(m_HVMlistSrc[iSelIndexHVM]);
                // Mainteモードで操作しているかのチェック
                if (cmbMPSrc.Items.Count < 1)
                {
                    // Checked after LoadSourceHVMInfo has run for this HVM. An empty cmbMPSrc
                    // shows the source mark picture that was hidden at the start.
                    picBoxMPsrc.Visible = true;
                }
                
                splitCtrSrc.Panel1.BackColor = COLOR_SOURCELPAR_NORMAL;
                grpBoxDst.Enabled = true;
                grpBoxSetting.Enabled = true;

                //System Management機能存在判定
                chkHVMReboot.Enabled = m_HVMlistSrc[iSelIndexHVM].isFacEnable(FacilityName.HvmRestart);
            }
            catch (Exception ex)
            {
                // Only logged; finally still updates the button text and enabled state.
                VirtLog.ExceptionTrace(ex, "FormMigrationMain::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
            }
            finally
            {
                // Recomputes the migrate button after every outcome of this handler.
                TextChangeDoMigraButton();
                ExecuteBtnEnable();
            }
        }

        /// <summary>
        /// 選択SERVER情報のLPAR番号を選択したときに、
        /// LPAR情報を読み込む。
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベント発生引数</param>
        private void cmbSrcLPAR_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Source LPAR choice. It loads the LPAR's migration status and processor group into
            // the panel and tints the source side when the LPAR needs recovery.
            try
            {
                // Apply-guest-OS is enabled again further down only when auto shutdown is checked.
                btnDoMigra.Enabled = false;
                btnApplyGuestOS.Enabled = false;
                chkForced.Enabled = false;

                LoadSourceLPARInfo(null);

                LoadGuestOSInfo(null);

                int iSelIndexChassis = cmbSrcChassis.SelectedIndex;
                int iSelIndexHVM = cmbSrcHVM.SelectedIndex;
                int iSelIndexLPAR = cmbSrcLPAR.SelectedIndex;
                // All three indexes must be in range. Any of them at -1 or past its list's end
                // resets the panel colour and groups (outside policy edit) and returns.
                if (iSelIndexChassis < 0 || iSelIndexChassis >= m_ListInChassisData.Count
                    || iSelIndexHVM < 0 || iSelIndexHVM >= m_HVMlistSrc.Count
                    || iSelIndexLPAR < 0 || iSelIndexLPAR >= m_LPARlistSrc.Count)
                {
                    //--------ポリシー編集画面以外
                    if (btnDoMigra.Text != STR_CAPTION_DOMIGRABUTTON_POLICYEDIT)
                    {
                        splitCtrSrc.Panel1.BackColor = COLOR_SOURCELPAR_NORMAL;
                        grpBoxDst.Enabled = true;
                        grpBoxSetting.Enabled = true;
                    }
                    return;
                }
                // The status comes from the chosen HVM and LPAR, the management info and
                // m_bActive; it decides the colour branch below.
                MigrationLPARStatus iStats = GetMigrationLPARStatus(m_HVMlistSrc[iSelIndexHVM], m_LPARlistSrc[iSelIndexLPAR], m_MMSInfo, m_bActive);
                // The group is looked up by the HVM ID and the LPAR's ProcGroupNo.
                CProcGroupData procGrp = GetProcessorGroupInfo(m_HVMlistSrc[iSelIndexHVM].ID, m_LPARlistSrc[iSelIndexLPAR].ProcGroupNo);
                
                // The panel is loaded with the LPAR, its status and its processor group in one
                // call.
                LoadSourceLPARInfo(m_LPARlistSrc[iSelIndexLPAR], iStats, procGrp);
                //--------ポリシー編集画面以外
                if (btnDoMigra.Text != STR_CAPTION_DOMIGRABUTTON_POLICYEDIT)
                {
                    // Outside policy edit, an LPAR with Recovery status uses the recovery colour
                    // and disables the destination and settings groups. Any other status restores
                    // the normal colour and enables both.
                    if (iStats != MigrationLPARStatus.Recovery)
                    {
                        splitCtrSrc.Panel1.BackColor = COLOR_SOURCELPAR_NORMAL;
                        grpBoxDst.Enabled = true;
                        grpBoxSetting.Enabled = true;
                    }
                    else
                    {
                        splitCtrSrc.Panel1.BackColor = COLOR_SOURCELPAR_RECOV;
                        grpBoxDst.Enabled = false;
                        grpBoxSetting.Enabled = false;
                    }
                }
                
                // Guest OS info is loaded only for a fully valid chassis/HVM/LPAR chain.
                LoadGuestOSInfo(m_LPARlistSrc[iSelIndexLPAR]);

                //コンボ選択をツリーへ反映
                if (cmbSrcLPAR.Visible == true)
                {

                    // The LPAR node is found by names built from the chassis, HVM and LPAR IDs.
                    TreeNode node = SearchTreeViewName(treeViewSrc, m_ListInChassisData[iSelIndexChassis].ID.ToString(), m_HVMlistSrc[iSelIndexHVM].ID.ToString(), m_LPARlistSrc[iSelIndexLPAR].ID.ToString());
                    if (treeViewSrc.SelectedNode != node)
                    {
                        m_strChangeComboName_Src = node.Name;
                        treeViewSrc.SelectedNode = node;
                    }
                }
                // Stays disabled from the top of the method unless auto shutdown is checked.
                if (chkAutoShutdown.Checked == true)
                {
                    btnApplyGuestOS.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "FormMigrationMain::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
            }
            finally
            {
                // Runs after both the early return and exceptions.
                TextChangeDoMigraButton();
                ExecuteBtnEnable();
            }
        }

        /// <summary>
        /// 移動元LPARの選択確定時、移動先と同じHVMが選択されていれば選択を取り消す
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbSrcLPAR_SelectionChangeCommitted(object sender,EventArgs e)
        {
            // SelectionChangeCommitted is raised only by a user choice, not by code setting
            // SelectedIndex. The same-HVM test therefore never undoes programmatic restores.
            try
            {
                int iSelIndexDstHVM = cmbDstHVM.SelectedIndex;
                int iSelIndexDstLPAR = cmbDstLPAR.SelectedIndex;
                int iSelIndexSrcHVM = cmbSrcHVM.SelectedIndex;
                // The test applies only when the destination HVM and LPAR indexes are both valid.
                // Example: source HVM ID 5 with destination HVM ID 5 cancels the pick; different
                // IDs keep it.
                if( 0 <= iSelIndexDstHVM && iSelIndexDstHVM < m_HVMlistDst.Count
                    && 0 <= iSelIndexDstLPAR && iSelIndexDstLPAR < m_LPARlistDst.Count
                    && m_HVMlistSrc[iSelIndexSrcHVM].ID == m_HVMlistDst[iSelIndexDstHVM].ID
                )
                {
                    // Clearing the index raises SelectedIndexChanged, which then empties the
                    // source LPAR panel through its out-of-range branch.
                    cmbSrcLPAR.SelectedIndex = -1;
                    // The reason is shown in the status strip, and the HVM ID is traced.
                    tSSlblInformation.Text = "Same HVM !";
                    VirtLog.OpeTrace(LogLevel.Debug, "Select Cancel : Same HVM : Cmb=" + m_HVMlistSrc[iSelIndexSrcHVM].ID);
                    return;
                }

            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "FormMigrationMain::cmbDstLPAR_SelectionChangeCommitted()");
            }
        }

        #endregion

        #region  選択DESTINATION情報選択時イベント

        /// <summary>
        /// 選択DESTINATION情報のシャーシ情報を選択したときに、
        /// cmbDstHVMをクリアしHVM一覧を新規に読み込む。
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベント発生引数</param>
        private void cmbDstChassis_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Destination chassis choice. It clears the destination HVM, LPAR and processor-group
            // lists and panels, then fills the HVM combo for the chosen chassis.
            try
            {
                // 入力されているテキストを削除する
                cmbDstHVM.Items.Clear();
                // Both lower levels are cleared because a new chassis makes any previous HVM or
                // LPAR choice invalid.
                cmbDstLPAR.Items.Clear();

                // Only the migrate button and the destination mark picture are reset; the
                // source-side controls are left as they are.
                btnDoMigra.Enabled = false;
                picBoxMPdst.Visible = false;
                

                // Cleared from the innermost level outward; the chassis panel is filled again only
                // for a valid index.
                LoadDestinationLPARInfo(null);
                LoadDestinationHVMInfo(null);
                LoadDestinationChassisInfo(null);
                
                // The processor-group combo and the group context menu are emptied here; the HVM
                // handler refills the combo.
                cmbDstProcGrp.Items.Clear();
                ctxtMSProcGroup.Items.Clear();
                int iSelIndexChassis = cmbDstChassis.SelectedIndex;
                // No colour or group handling on the destination side: an invalid index just
                // returns, and finally recomputes the buttons.
                if (iSelIndexChassis < 0 || iSelIndexChassis >= m_ListInChassisData.Count)
                {
                    return;
                }

                //--------ポリシー編集画面時
                switch (btnDoMigra.Text)
                {
                    // Policy edit lists all HVMs of the chassis.
                    case STR_CAPTION_DOMIGRABUTTON_POLICYEDIT:
                        MakeHVMList(m_ListInChassisData[iSelIndexChassis].ID, m_MMSInfo, out m_HVMlistDst, MakeListPolicy.All);
                        break;
                    default:
                        // Outside policy edit, m_bActive picks the policy: All when it is true,
                        // Undefined when it is false.
                        if (m_bActive == false)
                        {
                            MakeHVMList(m_ListInChassisData[iSelIndexChassis].ID, m_MMSInfo, out m_HVMlistDst, MakeListPolicy.Undefined);
                        }
                        else
                        {
                            MakeHVMList(m_ListInChassisData[iSelIndexChassis].ID, m_MMSInfo, out m_HVMlistDst, MakeListPolicy.All);
                        }
                        break;
                }
                // Index i in the combo maps to m_HVMlistDst[i]; the HVM handler relies on this
                // order.
                foreach (CHvmData data in m_HVMlistDst)
                {
                    cmbDstHVM.Items.Add("HVM : " + data.Location + " : " + data.Name);
                }

                //コンボ選択をツリーへ反映
                if (cmbDstChassis.Visible == true)
                {
                    // The chassis node is found under the destination root by the chassis ID key.
                    TreeNode node = treeViewDst.Nodes[0].Nodes[m_ListInChassisData[iSelIndexChassis].ID.ToString()];
                    if (treeViewDst.SelectedNode != node)
                    {
                        m_strChangeComboName_Dst = node.Name;
                        treeViewDst.SelectedNode = node;
                    }
                }
                // Filled after the HVM list and the tree are updated.
                LoadDestinationChassisInfo(m_ListInChassisData[iSelIndexChassis]);
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "FormMigrationMain::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
            }
            finally
            {
                // This handler calls only ExecuteBtnEnable in finally, not
                // TextChangeDoMigraButton.
                ExecuteBtnEnable();
            }
      }

        /// <summary>
        /// 選択DESTINATION情報のHVM情報を選択したときに、
        /// cmbDstLPARをクリアし移動先にできるLPAR一覧を新規に読み込む。
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベント発生引数</param>
        private void cmbDstHVM_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Destination HVM choice. It lists the LPARs that can receive a migration and the
            // HVM's processor groups.
            try
            {
                // The processor-group list belongs to the HVM, so it is rebuilt along with the
                // LPAR list.
                cmbDstLPAR.Items.Clear();//入力されているテキストを削除
                cmbDstProcGrp.Items.Clear();
                btnDoMigra.Enabled = false;
                picBoxMPdst.Visible = false;

                // Cleared first; the HVM panel is filled again only when both indexes are valid.
                LoadDestinationLPARInfo(null);
                LoadDestinationHVMInfo(null);

                int iSelIndexChassis = cmbDstChassis.SelectedIndex;
                int iSelIndexHVM = cmbDstHVM.SelectedIndex;
                // The destination chassis and HVM indexes must both lie inside their lists.
                if (iSelIndexChassis < 0 || iSelIndexChassis >= m_ListInChassisData.Count
                    || iSelIndexHVM < 0 || iSelIndexHVM >= m_HVMlistDst.Count)
                {
                    return;
                }
                // The blade record is found by the HVM's IP and passed on to MakeLPARList.
                MmsManegedBladeInfo blane = m_MMSInfo.SearchBladeInfo(m_HVMlistDst[iSelIndexHVM].HvmIP);
                //--------ポリシー編集画面時は全LPAR、それ以外は未定義（リカバリー要を除く）LPAR
                if (btnDoMigra.Text == STR_CAPTION_DOMIGRABUTTON_POLICYEDIT)
                {
                    // Policy edit lists every LPAR. Otherwise the UndefinedAndExcludeRecovery
                    // policy is used for the destination list.
                    MakeLPARList(m_HVMlistDst[iSelIndexHVM].ID, blane, out m_LPARlistDst, MakeListPolicy.All);
                }
                else
                {
                    MakeLPARList(m_HVMlistDst[iSelIndexHVM].ID, blane, out m_LPARlistDst, MakeListPolicy.UndefinedAndExcludeRecovery);
                }
                foreach (CLparData data in m_LPARlistDst)
                {
                    // Same item format as the source: "#<LparNo> : <Name>" for defined LPARs,
                    // "#<LparNo> : [Undefined]" otherwise.
                    if (data.Defined == true)
                    {
                        cmbDstLPAR.Items.Add("#" + data.LparNo + " : " + data.Name);
                    }
                    else
                    {
                        cmbDstLPAR.Items.Add("#" + data.LparNo + " : [Undefined]");
                    }
                }
                // 移行先プロセッサグループ("#No : 名称")
                List<CProcGroupData> listProcGroup;
                // Groups come from the destination HVM ID. Example item: group 2 named "pg"
                // becomes "#2 : pg".
                VViewFnc.GetProcGroupData(m_HVMlistDst[iSelIndexHVM].ID, out listProcGroup);
                // A null list is replaced by an empty one, so a missing result adds no items
                // instead of throwing.
                foreach (CProcGroupData grp in listProcGroup ?? new List<CProcGroupData>())
                {
                    cmbDstProcGrp.Items.Add("#" + grp.ProcGroupNo + " : " + grp.GroupName);
                }
                // Filled last, once both lists are populated.
                LoadDestinationHVMInfo(m_HVMlistDst[iSelIndexHVM]);
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "FormMigrationMain::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
            }
            finally
            {
                // Both the migrate button text and its enabled state are recomputed after every
                // outcome.
                TextChangeDoMigraButton();
                ExecuteBtnEnable();
            }
        }

        /// <summary>
        /// 選択DESTINATION情報のLPAR番号を選択したときに、
        /// LPAR情報を読み込む。
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベント発生引数</param>
        private void cmbDstLPAR_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Destination LPAR choice; only the destination LPAR panel is loaded or cleared.
            try
            {
                int iSelIndexLPAR = cmbDstLPAR.SelectedIndex;
                // An index of -1 or past m_LPARlistDst passes null, which clears the panel; a
                // valid index passes that LPAR.
                LoadDestinationLPARInfo((iSelIndexLPAR < 0 || iSelIndexLPAR >= m_LPARlistDst.Count) ? null : m_LPARlistDst[iSelIndexLPAR]);
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "FormMigrationMain::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
            }
            finally
            {
                // Recomputes the execute buttons even if loading the panel threw.
                ExecuteBtnEnable();
            }
        }

        #endregion
    }
}
