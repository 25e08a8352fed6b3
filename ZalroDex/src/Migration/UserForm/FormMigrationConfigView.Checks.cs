/*
 * Compares the source and destination sides of the migration configuration, HBA and NIC grids,
 * puts error text on cells that fail a rule, and shows a warning icon in the matching picture box
 * when any rule fails. It also sets cell borders while the grids paint. In dgvConfig, column 2
 * holds the source value and column 4 the destination value. In dgvHBA and dgvNic, each data
 * column from index 2 holds a source row followed directly by its destination row. Each Check_
 * method first needs both chassis ID cells in dgvConfig to be filled and not "-", so the grids
 * must be populated first. The device checks also raise the shared SrcIoStatusError and
 * DstIoStatusError flags.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalroDex.Viewer.Common;
using ZalroDex.Common;

namespace ZalroDex.Migration.UserForm
{
	public partial class FormMigrationConfigView:Form 
	{
		/// <summary>
		/// Get Physical HBA Port of Dst
		/// </summary>
		private CPhyHBAPortData GetPhyHbaPair(CPhyHBAPortData src, string DLparID , SrcDstCHL SrcDst)
		{
			// Looks at every port of every physical HBA in the destination data for one whose PCI
			// segment, bus, device and function all equal the source port's. It returns the first
			// such port, or null when nothing matches or SrcDst.dh is null.
			CPhyHBAPortData ret = null;
			CHvmData dh = SrcDst.dh;
			if (dh == null)
			{
				return ret;
			}
			foreach (CPhyHBAData phba in dh.ListPHba)
			{
				foreach(CPhyHBAPortData d in phba.ListPHbaPort)
				{
					if(d.PCI_Seg != src.PCI_Seg) continue;
					if(d.PCI_Bus != src.PCI_Bus) continue;
					if(d.PCI_Dev != src.PCI_Dev) continue;
					if(d.PCI_Fnc != src.PCI_Fnc) continue;
					ret = d;
					break;
				}
				// The inner break leaves only the port loop, so this check also stops the adapter
				// loop and the first match wins.
				if (ret != null)
				{
					break;
				}
			}
			return ret;
		}
		/// <summary>
		/// Get Physical NIC Port of Dst
		/// </summary>
		private CPhyNicPortData GetPhyNicPair(CPhyNicPortData src, string DLparID , SrcDstCHL SrcDst)
		{
			// Same search as GetPhyHbaPair, but over the destination's physical NIC adapters and
			// their ports, matching on the full PCI address.
			CPhyNicPortData ret = null;
			CHvmData dh = SrcDst.dh;
			if (dh == null)
			{
				return ret;
			}

			foreach (CPhyNICData phba in dh.ListPNic)
			{
				foreach(CPhyNicPortData d in phba.ListPNicPort)
				{
					if(d.PCI_Seg != src.PCI_Seg) continue;
					if(d.PCI_Bus != src.PCI_Bus) continue;
					if(d.PCI_Dev != src.PCI_Dev) continue;
					if(d.PCI_Fnc != src.PCI_Fnc) continue;
					ret = d;
					break;
				}
				if (ret != null)
				{
					break;
				}
			}
			return ret;
		}
		/// <summary>
		/// Get Physical VNIC Port of Dst
		/// </summary>
		private CPhyNicPortData GetPhyVNicPair(CPhyNicPortData src, string DLparID , SrcDstCHL SrcDst)
		{
			// Matches on SegId alone rather than on the PCI address, so the first destination NIC
			// port with the source's segment ID is returned even when several ports share it.
			CPhyNicPortData ret = null;
			CHvmData dh = SrcDst.dh;
			if (dh == null)
			{
				return ret;
			}
			foreach (CPhyNICData phba in dh.ListPNic)
			{
				foreach(CPhyNicPortData d in phba.ListPNicPort)
				{
					if(d.SegId != src.SegId)  continue;
					ret = d;
					break;
				}
				if (ret != null)
				{
					break;
				}
			}
			return ret;
		}
		#region using to Check
		/// <summary>
		/// Turns a null cell or a null value into "", so callers can compare or split the strings
		/// without null checks. Callers that must tell a blank cell from a missing one test the
		/// cells themselves.
		/// </summary>
		private void getVal(DataGridViewCell c1, DataGridViewCell c2 , out string v1, out string v2)
		{
			v1 = "";
			v2 = "";
			if (c1 != null)
			{
				if (c1.Value != null)
				{
					v1 = c1.Value.ToString();
				}
			}
			if (c2 != null)
			{
				if (c2.Value != null)
				{
					v2 = c2.Value.ToString();
				}
			}
			return;
		}
		/// <summary>
		/// True only when both cells and both values are non-null and their string forms are equal.
		/// Two empty-string values match, but two null values do not.
		/// </summary>
		private bool isMatch(DataGridViewCell c1, DataGridViewCell c2)
		{
			if (c1 == null)
			{
				return false;
			}
			if (c2 == null)
			{
				return false;
			}
			if (c1.Value == null)
			{
				return false;
			}
			if (c2.Value == null)
			{
				return false;
			}
			if (c1.Value.ToString() != c2.Value.ToString())
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Puts the same text on whichever cells are non-null. Passing "" clears an earlier error,
		/// and passing null for one cell marks only the other side.
		/// </summary>
		private void SetErroeText( DataGridViewCell c1, DataGridViewCell c2 , string ErrorText)
		{
			
			if (c1 != null)
			{
				c1.ErrorText = ErrorText;
			}
			if (c2 != null)
			{
				c2.ErrorText = ErrorText;
			}
		}
		#endregion
		private void Check_dgvConfig()
		{
			DataGridView dgv = dgvConfig;
			DataGridViewCell c1;
			DataGridViewCell c2;
			string v1Str;
			string v2Str;
			int v1Int;
			int v2Int;
			// bErr gathers failures from every check below. Only the chassis guard returns early,
			// so every later row has its error text refreshed in one pass.
			bool bErr = false;
			//.........................
			// Location:ChassisID
			c1 = dgv[2, RowIdx_Loc_ChaID];
			c2 = dgv[4, RowIdx_Loc_ChaID];
			getVal(c1, c2, out v1Str, out v2Str);
			// If either chassis ID is missing, empty or "-", the method returns before touching
			// any error text or the icon.
			if (c1 == null || c1.Value == null)
			{
				return;
			}
			if (c2 == null || c2.Value == null)
			{
				return;
			}
			if (string.IsNullOrEmpty(v1Str) || v1Str == "-")
			{
				return;//--- ★
			}
			if (string.IsNullOrEmpty(v2Str) || v2Str == "-")
			{
				return;//--- ★
			}
			//.........................
			// Location:BladeType
			c1 = dgv[2, RowIdx_Loc_BladeType];
			c2 = dgv[4, RowIdx_Loc_BladeType];
			getVal(c1, c2, out v1Str, out v2Str);
			// Blade types are compared by the kind VirtLib.GetBleadTypeKind returns, not as raw
			// strings, so two different type strings of the same kind pass.
			if (VirtLib.GetBleadTypeKind(v1Str) == VirtLib.GetBleadTypeKind(v2Str))
			{
				SetErroeText(c1, c2, "");
			}
			else
			{
				SetErroeText(c1, c2, "Configuration unmatched");
				bErr = true;
			}
			// Kept because v1Str and v2Str are reused for later rows, while the EFI check below
			// still needs both blade types.
			string srcBladeType = v1Str;
			string dstBladeType = v2Str;
			//.........................
			// Location:Blade Count
			c1 = dgv[2, RowIdx_Loc_BladeCnt];
			c2 = dgv[4, RowIdx_Loc_BladeCnt];
			getVal(c1, c2, out v1Str, out v2Str);
			if (isMatch(c1, c2))
			{
				SetErroeText(c1, c2, "");
			}
			else
			{
				SetErroeText(c1, c2, "Configuration unmatched");
				bErr = true;
			}
			//--- Check MPas Migration Version
			//.........................
			c1 = dgv[2, RowIdx_HVM_MigraVer];
			c2 = dgv[4, RowIdx_HVM_MigraVer];
			getVal(c1, c2, out v1Str, out v2Str);
			string[] va = v1Str.Split(new char[] { '.' });
			string[] vb = v2Str.Split(new char[] { '.' });
			if(va.Length== 4 && vb.Length == 4)
			{
				for(int jj=0; jj<2; jj++)
				{
					v1Str = va[jj];
					v2Str = vb[jj];
					if (int.TryParse(v1Str, out v1Int) == true
						&& int.TryParse(v2Str, out v2Int) == true
						&& v1Int == v2Int
						&& v1Int > -1 && v2Int > -1)
					{
						SetErroeText(c1, c2, "");
					}
					else
					{
						SetErroeText(c1, c2, "Configuration unmatched");
						bErr = true;
						// The break keeps the error text from being cleared by a later part that
						// happens to match.
						break;
					}
				}
			}
			else
			{
				SetErroeText(c1, c2, "Configuration unmatched");
				bErr = true;
			}
			//.........................
			c1 = dgv[2, RowIdx_HVM_EFIVer];
			c2 = dgv[4, RowIdx_HVM_EFIVer];
			getVal(c1, c2, out v1Str, out v2Str);
			// For half-wide (BS500) blades only the number before the first '-' counts. A value with no '-' or
			// no number is treated as 0 and flagged as unmatched.
			if (VirtLib.GetBleadTypeKind(srcBladeType) == VirtLib.GetBleadTypeKind(dstBladeType)
				&& VirtLib.GetBleadKind(srcBladeType) == VirtComConst.BladeKind.BS500)
			{
				int i1 = v1Str.IndexOf("-");
				int i2 = v2Str.IndexOf("-");
				if (0 <= i1)
				{
					v1Str = v1Str.Substring(0, i1);
					int.TryParse(v1Str, out v1Int);
				}
				else
				{
					v1Int = 0;
				}
				if (0 <= i2)
				{
					v2Str = v2Str.Substring(0, i2);
					int.TryParse(v2Str, out v2Int);
				}
				else
				{
					v2Int = 0;
				}
				if (v1Int > 0 && v2Int > 0)
				{
					// Besides equal numbers, an odd number accepts the next even one and an even
					// number accepts the previous odd one. So 3 pairs with 4 and 4 pairs with 3,
					// but 4 does not pair with 5.
					if (v1Int == v2Int)
					{
						SetErroeText(c1, c2, "");
					}
					else if (((v1Int % 2) == 1) && (v2Int == v1Int + 1))
					{
						SetErroeText(c1, c2, "");
					}
					else if (((v1Int % 2) == 0) && (v2Int == v1Int - 1))
					{
						SetErroeText(c1, c2, "");
					}
					else
					{
						SetErroeText(c1, c2, "Configuration unmatched");
						bErr = true;
					}
				} 
				else
				{
					SetErroeText(c1, c2, "Configuration unmatched");
					bErr = true;
				}
			} 
			else if (VirtLib.GetBleadTypeKind(srcBladeType) == VirtLib.GetBleadTypeKind(dstBladeType)
				&& VirtLib.GetBleadKind(srcBladeType) == VirtComConst.BladeKind.BS2000)
			{
				// For BS2000 blades an exact string match passes at once. Otherwise only the first
				// character after the last '-' on each side is compared, so "10-A2" and "11-A7"
				// both give "A" and pass.
				if (isMatch(c1,c2))
				{
					SetErroeText(c1, c2, "");
				}
				else
				{
					//--- Check Full Blade
					string[] arrSrc = v1Str.Split(new char[]{'-'});
					string[] arrDst = v2Str.Split(new char[]{'-'});
					// GetUpperBound(0) > 0 means the split produced at least two parts, that is,
					// the value held at least one '-'.
					if (arrSrc.GetUpperBound(0) > 0 && arrDst.GetUpperBound(0) > 0)
					{
						v1Str = arrSrc[arrSrc.GetUpperBound(0)].Substring(0,1);
						v2Str = arrDst[arrDst.GetUpperBound(0)].Substring(0,1);
						if (v1Str == v2Str)
						{
							SetErroeText(c1, c2, "");
						} 
						else
						{
							SetErroeText(c1, c2, "Configuration unmatched");
							bErr = true;
						}
					}
					else
					{
						SetErroeText(c1, c2, "Configuration unmatched");
						bErr = true;
					}
				}
			}
			else
			{
				// Blade kinds other than BS500 and BS2000, or blade type kinds that differ, fall
				// back to exact string equality.
				if (isMatch(c1, c2))
				{
					SetErroeText(c1, c2, "");
				} 
				else
				{
					SetErroeText(c1, c2, "Configuration unmatched");
					bErr = true;
				}
				
			}
			
			//.........................
			c1 = null;
			c2 = dgv[4, RowIdx_HVM_ACTLPCNT];
			getVal(c1, c2, out v1Str, out v2Str);
			string LicType = dgv[4, RowIdx_HVM_LICTYPE].Value.ToString();
			SetErroeText(c1, c2, "");
			if (LicType == "Essential")
			{
				if (int.TryParse(v2Str, out v2Int) == true)
				{
					if (v2Int >= 2)
					{
						SetErroeText(c1, c2, MSG_ERR_TXT_RSCSHORT);
						bErr = true;
					}
				}
			}
			//.........................
			// Check Logical Partition
			//.........................
			c1 = null;
			c2 = dgv[4, RowIdx_LPAR_DstSameName];
			getVal(c1, c2, out v1Str, out v2Str);
			if (v2Str == "Exist")
			{
				SetErroeText(c1, c2, MSG_ERR_TXT_LP_SAMENAME);
				bErr = true;
			}
			c1 = dgv[2, RowIdx_LPAR_Name];
			c2 = null;
			getVal(c1, c2, out v1Str, out v2Str);
			if (v1Str == "NO_NAME")
			{
				SetErroeText(c1, c2, MSG_ERR_TXT_LP_DEFNAME);
				bErr = true;
			}
			c1 = null;
			c2 = dgv[4, RowIdx_LPAR_Stat];
			getVal(c1, c2, out v1Str, out v2Str);
			if (v2Str != "Undefined")
			{
				SetErroeText(c1, c2, MSG_ERR_TXT_LP_ALREADEF);
				bErr = true;
			}
			//.........................
			// Check CPU
			//.........................
			c1 = null;
			// The error goes on the destination cell of the source-count row. The source count
			// comes from column 2 of that row and the destination count from column 4 of the
			// DstSCnt row.
			c2 = dgv[4, RowIdx_CPU_SrcCnt];
			getVal(c1, c2, out v1Str, out v2Str);
			string srcModel = dgv[2, RowIdx_CPU_SrcSchMod].Value.ToString();
			string stmp1 = dgv[2, RowIdx_CPU_SrcCnt].Value.ToString();
			string stmp2 = dgv[4, RowIdx_CPU_DstSCnt].Value.ToString();
			int v1Int2 = 0;
			int v2Int2 = 0;
			//.........................
			if (int.TryParse(stmp1, out v1Int2) == true
				&& int.TryParse(stmp2, out v2Int2) == true)
			{
				// The shared model "Shr" needs at least 1 destination CPU. The dedicated model
				// "Ded" needs the destination to have at least as many as the source, so source 4
				// against destination 2 fails. Other models, or counts that do not parse, are not
				// checked.
				if (srcModel == "Shr")
				{
					if (1 > v2Int2)
					{
						SetErroeText(c1, c2, MSG_ERR_TXT_RSCSHORT);
						bErr = true;
					}
				}
				if (srcModel == "Ded")
				{
					if (v1Int2 > v2Int2)
					{
						SetErroeText(c1, c2, MSG_ERR_TXT_RSCSHORT);
						bErr = true;
					}
				}
			}
			//.........................
			// Check Memory
			//.........................
			c1 = dgv[2, RowIdx_MEM_Size];
			c2 = dgv[4, RowIdx_MEM_Size];
			getVal(c1, c2, out v1Str, out v2Str);
			//.........................
			if (int.TryParse(v1Str, out v1Int) == true
				&& int.TryParse(v2Str, out v2Int) == true)
			{
				// Fails when the destination memory is smaller than the source, for example 8192
				// against 4096. Values that do not parse are skipped.
				if (v2Int < v1Int)
				{
					SetErroeText(c1, c2, MSG_ERR_TXT_RSCSHORT);
					bErr = true;
				}
			}
			// The icon is only ever switched to the warning image here; this method never sets it
			// back.
			if (bErr == true)
			{
				pbSrv.Image = global::System.Drawing.SystemIcons.Warning.ToBitmap();
			}
		}
		private void Check_dgvHBA()
		{
			// Each column from index 2 is one adapter. For each rule, the source value is on row
			// RowIdx_X and the destination value on row RowIdx_X + 1.
			DataGridView dgv = dgvHBA;
			//.........................
			DataGridViewCell c1;
			DataGridViewCell c2;
			string v1Str;
			string v2Str;
			bool srcIsMatch = false;
			bool bErr = false;
			//.........................
			// Location:ChassisID
			c1 = dgvConfig[2, RowIdx_Loc_ChaID];
			c2 = dgvConfig[4, RowIdx_Loc_ChaID];
			getVal(c1, c2, out v1Str, out v2Str);
			if (c1 == null || c1.Value == null)
			{
				return;
			}
			if (c2 == null || c2.Value == null)
			{
				return;
			}
			if (string.IsNullOrEmpty(v1Str) || v1Str == "-")
			{
				return;//--- ★
			}
			if (string.IsNullOrEmpty(v2Str) || v2Str == "-")
			{
				return;//--- ★
			}
			//.........................
			for (int idx = 2; idx < dgv.Columns.Count; idx++)
			{
				c1 = dgv[idx, RowIdx_HBA_SchMod];
				c2 = dgv[idx, RowIdx_HBA_SchMod + 1];
				getVal(c1, c2, out v1Str, out v2Str);
				//.........................
				// Check Sharing Model
				//.........................
				if (v1Str == "S")
				{
					srcIsMatch = true;
					SetErroeText(c1, null, "");
				}
				else
				{
					srcIsMatch = false;
					SetErroeText(c1, c2, MSG_ERR_TXT_NOT_SHARE);
					bErr = true;
				}
				//.........................
				// Check Physical I/O
				//.........................
				if (srcIsMatch == true)
				{
					// The PCI address rows and the adapter model rows must match exactly between
					// source and destination.
					c1 = dgv[idx, RowIdx_HBA_PciAddr];
					c2 = dgv[idx, RowIdx_HBA_PciAddr + 1];
					getVal(c1, c2, out v1Str, out v2Str);
					
					if (isMatch(c1,c2))
					{
						SetErroeText(c1, c2, "");
					} 
					else
					{
						SetErroeText(c1, c2, "Configuration unmatched");
						bErr = true;
					}
					//.........................
					// Check Adapter Model
					//.........................
					c1 = dgv[idx, RowIdx_HBA_DevName];
					c2 = dgv[idx, RowIdx_HBA_DevName + 1];
					getVal(c1, c2, out v1Str, out v2Str);
					if (isMatch(c1, c2))
					{
						SetErroeText(c1, c2, "");
					}
					else
					{
						SetErroeText(c1, c2, "Configuration unmatched");
						bErr = true;
					}
					//.........................
					// Check DeviceStatus
					//.........................
					c1 = dgv[idx, RowIdx_HBA_DevStat];
					c2 = dgv[idx, RowIdx_HBA_DevStat + 1];
					getVal(c1, c2, out v1Str, out v2Str);
					// Both cells are cleared first. Then each side that is not "-" and not
					// DevStatus.Normal is marked on its own, and the form-wide SrcIoStatusError or
					// DstIoStatusError flag is raised. These flags are only ever set to true here.
					SetErroeText(c1, c2, "");
					if (v1Str != "-" && v1Str != DevStatus.Normal.ToString())
					{
						SetErroeText(c1, null, MSG_ERR_TXT_PCISTAT_ERR);
						bErr = true;
						SrcIoStatusError = true;
					}
					if (v2Str != "-" && v2Str != DevStatus.Normal.ToString())
					{
						SetErroeText(null, c2, MSG_ERR_TXT_PCISTAT_ERR);
						bErr = true;
						DstIoStatusError = true;
					}
					//.........................
					// Check VFC
					//.........................
					if (srcIsMatch == true)
					{
						c1 = dgv[idx, RowIdx_HBA_VfcID];
						c2 = dgv[idx, RowIdx_HBA_VfcID + 1];
						getVal(c1, c2, out v1Str, out v2Str);
						// A destination VFC cell showing MSG_CELL_NONE means no VFC is available
						// for the destination, and it is reported as a resource shortage.
						if (v2Str == MSG_CELL_NONE)
						{
							SetErroeText(c1, c2, MSG_ERR_TXT_RSCSHORT);
							bErr = true;
						} 
						else
						{
							SetErroeText(c1, c2, "");
						}
					}
				}
			}
			if (bErr == true)
			{
				pbHBA.Image = global::System.Drawing.SystemIcons.Warning.ToBitmap();
			}
		}
		private void Check_dgvNIC()
		{
			// Follows the same column layout, chassis guard and sharing-model rule as
			// Check_dgvHBA, with NIC rows instead of HBA rows.
			DataGridView dgv = dgvNic;
			//.........................
			DataGridViewCell c1;
			DataGridViewCell c2;
			string v1Str;
			string v2Str;
			bool srcIsMatch = false;
			bool bErr = false;
			//.........................
			// Location:ChassisID
			c1 = dgvConfig[2, RowIdx_Loc_ChaID];
			c2 = dgvConfig[4, RowIdx_Loc_ChaID];
			getVal(c1, c2, out v1Str, out v2Str);
			if (c1 == null || c1.Value == null)
			{
				return;
			}
			if (c2 == null || c2.Value == null)
			{
				return;
			}
			if (string.IsNullOrEmpty(v1Str) || v1Str == "-")
			{
				return;//--- ★
			}
			if (string.IsNullOrEmpty(v2Str) || v2Str == "-")
			{
				return;//--- ★
			}
			//.........................
			for (int idx = 2; idx < dgv.Columns.Count; idx++)
			{
				c1 = dgv[idx, RowIdx_NIC_SchMod];
				c2 = dgv[idx, RowIdx_NIC_SchMod + 1];
				getVal(c1, c2, out v1Str, out v2Str);
				//.........................
				// Check Sharing Model
				//.........................
				if (v1Str == "S")
				{
					srcIsMatch = true;
					SetErroeText(c1, c2, "");
				}
				else
				{
					srcIsMatch = false;
					SetErroeText(c1, null, MSG_ERR_TXT_NOT_SHARE);
					bErr = true;
				}
				//.........................
				// Check Virtual I/O
				//.........................
				if (srcIsMatch == true)
				{
					// Error text already on the VLAN segment cell counts as a failure. This method
					// reads that text but does not change it.
					if (string.IsNullOrEmpty(dgv[idx, RowIdx_NIC_VLanSeg].ErrorText) == false)
					{
						bErr = true;
					}
					//.........................
					// Check DeviceStatus
					//.........................
					c1 = dgv[idx, RowIdx_NIC_DevStat];
					c2 = dgv[idx, RowIdx_NIC_DevStat + 1];
					getVal(c1, c2, out v1Str, out v2Str);
					SetErroeText(c1, c2, "");
					if (v1Str != "-" && v1Str != DevStatus.Normal.ToString())
					{
						SetErroeText(c1, null, MSG_ERR_TXT_PCISTAT_ERR);
						bErr = true;
						SrcIoStatusError = true;
					}
					if (v2Str != "-" && v2Str != DevStatus.Normal.ToString())
					{
						SetErroeText(null, c2, MSG_ERR_TXT_PCISTAT_ERR);
						bErr = true;
						DstIoStatusError = true;
					}
					//.........................
					c1 = dgv[idx, RowIdx_NIC_VNicNo];
					c2 = dgv[idx, RowIdx_NIC_VNicNo + 1];
					getVal(c1, c2, out v1Str, out v2Str);
					if(isMatch(c1,c2))
					{
						SetErroeText(c1, c2, "");
					} 
					else
					{
						bErr = true;
					}
				}
			}
			if (bErr == true)
			{
				pbNIC.Image = global::System.Drawing.SystemIcons.Warning.ToBitmap();
			}
		}
		
		/// <summary>
		/// dgvConfig
		/// </summary>
		private void dgvConfig_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			// Sets only the cell's border style, and the grid still does the painting itself.
			// isTop marks the first row of each section and isBtm the row just before one. Header,
			// middle and last rows each have their own pattern for column 0 and for columns 1/3
			// and 2/4.
			int rowIdx = e.RowIndex;
			int colIdx = e.ColumnIndex;
			if (rowIdx < 0 || colIdx < 0)
			{
				return;
			}
			//.........................
			// TOP
			bool isTop = (rowIdx == RowIdx_Loc) || (rowIdx == RowIdx_HVM) || (rowIdx == RowIdx_CPU)
				|| (rowIdx == RowIdx_LPAR) || (rowIdx == RowIdx_MEM) || (rowIdx == RowIdx_DEV) || (rowIdx == RowIdx_MGSTS);
			//.........................
			// BOTTOM
			bool isBtm = (rowIdx == RowIdx_Loc - 1) || (rowIdx == RowIdx_HVM - 1) || (rowIdx == RowIdx_CPU - 1)
				|| (rowIdx == RowIdx_LPAR - 1) || (rowIdx == RowIdx_MEM - 1) || (rowIdx == RowIdx_DEV - 1) || (rowIdx == RowIdx_MGSTS - 1);
			//.........................
			if(IsCMainteSupported)
			{
				// The PATH row starts a section only when IsCMainteSupported is set.
				isTop |= (rowIdx == RowIdx_PATH);
				isBtm |= (rowIdx == RowIdx_PATH - 1);
			}
			//.........................
			// TOP
			if (rowIdx == 0)
			{
				if (colIdx == 0)
				{
					e.AdvancedBorderStyle.Top = none;
					e.AdvancedBorderStyle.Left = none;
					e.AdvancedBorderStyle.Right = Style2;
					e.AdvancedBorderStyle.Bottom = Style2;
				} else if (colIdx == 1 || colIdx == 3) 
				{
					e.AdvancedBorderStyle.Top = Style1;
					e.AdvancedBorderStyle.Left = Style1;
					e.AdvancedBorderStyle.Right = none;
					e.AdvancedBorderStyle.Bottom = Style2;
				}
				else if (colIdx == 2 || colIdx == 4) 
				{
					e.AdvancedBorderStyle.Top = Style1;
					e.AdvancedBorderStyle.Left = none;
					e.AdvancedBorderStyle.Right = Style1;
					e.AdvancedBorderStyle.Bottom = Style2;
				}
			}
			//.........................
			// Middle
			else if (1 <= rowIdx && rowIdx < dgvConfig.Rows.Count - 1)
			{
				if (colIdx == 0)
				{
					if (isTop == true)
					{
						e.AdvancedBorderStyle.Top = Style1;
						e.AdvancedBorderStyle.Left = Style1;
						e.AdvancedBorderStyle.Right = Style2;
						e.AdvancedBorderStyle.Bottom = none;
					} 
					else 
					{
						e.AdvancedBorderStyle.Top = none;
						e.AdvancedBorderStyle.Left = Style1;
						e.AdvancedBorderStyle.Right = Style2;
						e.AdvancedBorderStyle.Bottom = none;
					}
					// The isBtm override only changes column 0 in practice, because the other
					// columns already end with a Style2 bottom.
					if (isBtm == true)
					{
						e.AdvancedBorderStyle.Bottom = Style2;
					}
				} 
				else if (colIdx == 1 || colIdx == 3) 
				{
					if (isTop == true)
					{
						e.AdvancedBorderStyle.Top = Style1;
						e.AdvancedBorderStyle.Left = Style1;
						e.AdvancedBorderStyle.Right = Style2;
						e.AdvancedBorderStyle.Bottom = Style2;
					} 
					else 
					{
						e.AdvancedBorderStyle.Top = Style2;
						e.AdvancedBorderStyle.Left = Style1;
						e.AdvancedBorderStyle.Right = Style2;
						e.AdvancedBorderStyle.Bottom = Style2;
					}
					if (isBtm == true)
					{
						e.AdvancedBorderStyle.Bottom = Style2;
					}
				} 
				else if (colIdx == 2 || colIdx == 4)
				{
					if (isTop == true)
					{
						e.AdvancedBorderStyle.Top = Style1;
						e.AdvancedBorderStyle.Left = Style2;
						e.AdvancedBorderStyle.Right = Style1;
						e.AdvancedBorderStyle.Bottom = Style2;
					} 
					else 
					{
						e.AdvancedBorderStyle.Top = Style2;
						e.AdvancedBorderStyle.Left = Style2;
						e.AdvancedBorderStyle.Right = Style1;
						e.AdvancedBorderStyle.Bottom = Style2;
					}
					if (isBtm == true)
					{
						e.AdvancedBorderStyle.Bottom = Style2;
					}
				}

			}
			//.........................
			// End
			else if (rowIdx == dgvConfig.Rows.Count - 1)
			{
				if (colIdx == 0)
				{
					e.AdvancedBorderStyle.Left = Style1;
					e.AdvancedBorderStyle.Right = Style2;
					e.AdvancedBorderStyle.Bottom = Style2;
					if (isTop == true)
					{
						e.AdvancedBorderStyle.Top = Style1;
					} 
					else 
					{
						e.AdvancedBorderStyle.Top = none;
					}
				} 
				else if (colIdx == 1 || colIdx == 3) 
				{
					e.AdvancedBorderStyle.Left = Style1;
					e.AdvancedBorderStyle.Right = Style2;
					e.AdvancedBorderStyle.Bottom = Style2;
					if (isTop == true)
					{
						e.AdvancedBorderStyle.Top = Style1;
					} 
					else 
					{
						e.AdvancedBorderStyle.Top = Style2;
					}
				}
				else if (colIdx == 2 || colIdx == 4) 
				{
					e.AdvancedBorderStyle.Left = Style2;
					e.AdvancedBorderStyle.Right = Style1;
					e.AdvancedBorderStyle.Bottom = Style2;
					if (isTop == true)
					{
						e.AdvancedBorderStyle.Top = Style1;
					} 
					else 
					{
						e.AdvancedBorderStyle.Top = Style2;
					}
				}
			}
		}
		private void dgvHBA_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			DataGridView dgv = sender as DataGridView;
			if (dgv == null)
			{
				return;
			}
			
			int rowIdx = e.RowIndex;
			int colIdx = e.ColumnIndex;
			if (rowIdx < 0 || colIdx < 0)
			{
				return;
			}
			
			// Column 0 is painted with a white background whatever its row.
			if (colIdx == 0)
			{
				e.CellStyle.BackColor = Color.White;
			}
			
			//.........................
			// show value
			if (cbHbaShowValue.Checked)
			{
				// With values shown, rows work in pairs: even rows open a box with no bottom line
				// and odd rows close it. The row before RowIdx_HBA_SEPA and the last row get a
				// Style9 bottom.
				if (rowIdx % 2 == 0)
				{
					e.AdvancedBorderStyle.Top = Style1;
					e.AdvancedBorderStyle.Left = Style1;
					e.AdvancedBorderStyle.Right = Style1;
					e.AdvancedBorderStyle.Bottom = none;
				}
				else
				{
					e.AdvancedBorderStyle.Top = none;
					e.AdvancedBorderStyle.Left = Style1;
					e.AdvancedBorderStyle.Right = Style1;
					e.AdvancedBorderStyle.Bottom = Style2;
				}
				if (rowIdx == RowIdx_HBA_SEPA - 1)
				{
					e.AdvancedBorderStyle.Bottom = Style9;
				}
				if (rowIdx == dgv.Rows.Count - 1)
				{
					e.AdvancedBorderStyle.Bottom = Style9;
				}
				// For columns from 1, even rows get a Style2 bottom and odd rows a Style2 top.
				// When the row before RowIdx_HBA_SEPA is even, this replaces the Style9 bottom it
				// just got.
				if ((1 <= colIdx))
				{
					if (rowIdx % 2 == 0)
					{
						e.AdvancedBorderStyle.Bottom = Style2;
					}
					else
					{
						e.AdvancedBorderStyle.Top = Style2;
					}
				}
			}
			else
			{
				// With values hidden, each row stands alone. Row 0 and the RowIdx_HBA_SEPA row
				// open a group with a Style1 top, while the row two above the separator and the
				// last row close one with a Style9 bottom.
				if (rowIdx == 0)
				{
					e.AdvancedBorderStyle.Top = Style1;
					e.AdvancedBorderStyle.Left = Style1;
					e.AdvancedBorderStyle.Right = Style2;
					e.AdvancedBorderStyle.Bottom = Style2;
				}
				else if (rowIdx == RowIdx_HBA_SEPA - 2)
				{
					e.AdvancedBorderStyle.Top = Style2;
					e.AdvancedBorderStyle.Left = Style1;
					e.AdvancedBorderStyle.Right = Style2;
					e.AdvancedBorderStyle.Bottom = Style9;
				}
				else if (rowIdx == RowIdx_HBA_SEPA)
				{
					e.AdvancedBorderStyle.Top = Style1;
					e.AdvancedBorderStyle.Left = Style1;
					e.AdvancedBorderStyle.Right = Style2;
					e.AdvancedBorderStyle.Bottom = Style2;
				}
				else if (rowIdx == dgv.Rows.Count - 1)
				{
					e.AdvancedBorderStyle.Top = Style2;
					e.AdvancedBorderStyle.Left = Style1;
					e.AdvancedBorderStyle.Right = Style2;
					e.AdvancedBorderStyle.Bottom = Style9;
				}
				else
				{
					e.AdvancedBorderStyle.Top = Style2;
					e.AdvancedBorderStyle.Left = Style1;
					e.AdvancedBorderStyle.Right = Style2;
					e.AdvancedBorderStyle.Bottom = Style2;
				}
			}
		}
		
		private void dgvNic_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			// Uses the same border scheme as dgvHBA_CellPainting, with cbNicShowValue and
			// RowIdx_NIC_SEPA driving the show-value branch.
			DataGridView dgv = sender as DataGridView;
			if (dgv == null)
			{
				return;
			}
			
			int rowIdx = e.RowIndex;
			int colIdx = e.ColumnIndex;
			if (rowIdx < 0 || colIdx < 0)
			{
				return;
			}
			
			if (colIdx == 0)
			{
				e.CellStyle.BackColor = Color.White;
			}
			
			//.........................
			// show value
			if (cbNicShowValue.Checked)
			{
				if (rowIdx % 2 == 0)
				{
					e.AdvancedBorderStyle.Top = Style1;
					e.AdvancedBorderStyle.Left = Style1;
					e.AdvancedBorderStyle.Right = Style1;
					e.AdvancedBorderStyle.Bottom = none;
				}
				else
				{
					e.AdvancedBorderStyle.Top = none;
					e.AdvancedBorderStyle.Left = Style1;
					e.AdvancedBorderStyle.Right = Style1;
					e.AdvancedBorderStyle.Bottom = Style2;
				}
				if (rowIdx == RowIdx_NIC_SEPA - 1)
				{
					e.AdvancedBorderStyle.Bottom = Style9;
				}
				if (rowIdx == dgv.Rows.Count - 1)
				{
					e.AdvancedBorderStyle.Bottom = Style9;
				}
				if ((1 <= colIdx))
				{
					if (rowIdx % 2 == 0)
					{
						e.AdvancedBorderStyle.Bottom = Style2;
					}
					else
					{
						e.AdvancedBorderStyle.Top = Style2;
					}
				}
			}
			else
			{
				// The pattern here is the same as the hidden-value branch of the HBA grid,
				// including the separator row indexes it compares against.
				if (rowIdx == 0)
				{
					e.AdvancedBorderStyle.Top = Style1;
					e.AdvancedBorderStyle.Left = Style1;
					e.AdvancedBorderStyle.Right = Style2;
					e.AdvancedBorderStyle.Bottom = Style2;
				}
				else if (rowIdx == RowIdx_HBA_SEPA - 2)
				{
					e.AdvancedBorderStyle.Top = Style2;
					e.AdvancedBorderStyle.Left = Style1;
					e.AdvancedBorderStyle.Right = Style2;
					e.AdvancedBorderStyle.Bottom = Style9;
				}
				else if (rowIdx == RowIdx_HBA_SEPA)
				{
					e.AdvancedBorderStyle.Top = Style1;
					e.AdvancedBorderStyle.Left = Style1;
					e.AdvancedBorderStyle.Right = Style2;
					e.AdvancedBorderStyle.Bottom = Style2;
				}
				else if (rowIdx == dgv.Rows.Count - 1)
				{
					e.AdvancedBorderStyle.Top = Style2;
					e.AdvancedBorderStyle.Left = Style1;
					e.AdvancedBorderStyle.Right = Style2;
					e.AdvancedBorderStyle.Bottom = Style9;
				}
				else
				{
					e.AdvancedBorderStyle.Top = Style2;
					e.AdvancedBorderStyle.Left = Style1;
					e.AdvancedBorderStyle.Right = Style2;
					e.AdvancedBorderStyle.Bottom = Style2;
				}
			}
		}
	}
}
