/*
 * Turns firmware-update results into history entries: a CFwUpdateEventData record starts with
 * every text field set to "-" and is filled by the caller, then
 * SetFWupdateData(CFwUpdateEventData) copies each field into a CVirtEventHistoryFwUpdate. The
 * level passed through SetCommonData is read back as EvenLevel in GetDetailMessage. That level
 * picks "Normal End" or "Error End" and decides whether the retry count and detail text are added.
 */
using System;
using System.Linq;
using System.Text;

namespace ZalroDex.Common
{
    public class CVirtEventHistoryFwUpdate : VirtEventHistoryEntry
    {
        public string Result;
        public string HVM_ID;
        public string HVM_IP;
        public string FWVerSelection;
        public string FWVerAfter;
        public string FWVerAfterAlt;
        public string FWVerBefore;
        public string FWVerBeforeAlt;
        public string Chassis_ID;
        public string Chassis_Type;
        public string Chassis_SN;
        public string Partition;
        public string BladeType;
        public string BladeSN;
        public string HVM_Model;
        public int RetryCount;
        public string ResultDetail;
        public DateTime ExecuteTime;

        public CVirtEventHistoryFwUpdate()
        {

        }

        /// <summary>
        /// Forwards all three values unchanged to the base entry's SetCommonData.
        /// </summary>
        public override void SetCommonData(DateTime Time, FunctionType Type, HistoryLevel Level)
        {
            base.SetCommonData(Time, Type, Level);
        }

        public void SetFWupdateData(
            string _SelectHVM, 
            string SelectFWVer,
            string ActFWVer,
            string AltFWVer,
            string _Stataus)
        {

        }

        /// <summary>
        /// Copies every field of WriteData one by one, so later changes to the WriteData object's
        /// fields do not reach this entry. WriteData must not be null, or the first read throws
        /// NullReferenceException.
        /// </summary>
        public void SetFWupdateData(CFwUpdateEventData WriteData)
        {
            this.Result = WriteData.Result;
            this.HVM_ID = WriteData.HVM_ID;
            this.HVM_IP = WriteData.HVM_IP;

            this.FWVerSelection = WriteData.FWVerSelection;
            this.FWVerAfter = WriteData.FWVerAfter;
            this.FWVerAfterAlt = WriteData.FWVerAfterAlt;
            this.FWVerBefore = WriteData.FWVerBefore;
            this.FWVerBeforeAlt = WriteData.FWVerBeforeAlt;

            this.Chassis_ID = WriteData.Chassis_ID;
            this.Partition = WriteData.Partition;
            this.Chassis_Type = WriteData.Chassis_Type;
            this.Chassis_SN = WriteData.Chassis_SN;
            this.BladeType = WriteData.BladeType;
            this.BladeSN = WriteData.BladeSN;
            this.HVM_Model = WriteData.HVM_Model;
            this.RetryCount = WriteData.RetryCount;
            this.ResultDetail = WriteData.ResultDetail;
            this.ExecuteTime = WriteData.ExecuteTime;
        }
        /// <summary>
        /// Information adds the retry count only when it is above zero. Warning does the same and
        /// adds ResultDetail only when it is non-empty. Error and any other level always add both,
        /// even a zero count or a "-" detail. Example: Warning, RetryCount 2, ResultDetail
        /// "timeout" gives "Normal End - Retry Count : 2", a line break, then ",  Detail Error
        /// Information : timeout" and a final line break.
        /// </summary>
        public override string GetDetailMessage()
        {
            StringBuilder sb = new StringBuilder();

            switch(this.EvenLevel)
            {
                case HistoryLevel.Information:
                    sb.Append("Normal End");
                    if(RetryCount > 0)
                        sb.AppendLine("" +" - Retry Count : " + RetryCount.ToString());
                    break;
                case HistoryLevel.Warning:
                    sb.Append("Normal End");
                    if (RetryCount > 0)
                        sb.AppendLine("" + " - Retry Count : " + RetryCount.ToString());
                    if( !string.IsNullOrEmpty( ResultDetail ))
                        sb.AppendLine(",  Detail Error Information : " + ResultDetail);
                    break;
                case HistoryLevel.Error:
                // Any level not listed above is reported as an error, with both retry count and
                // detail always present.
                default:
                    sb.Append("Error End");
                    sb.AppendLine("" + " - Retry Count : " + RetryCount.ToString());
                    sb.AppendLine(",  Detail Error Information : " + ResultDetail);
                    break;
            }
            string ld = sb.ToString();
            return ld;
        }
    }
    #region 通知データ管理
    /// <summary>
    /// Holds one update result; fields the caller never sets still read "-" once copied into a
    /// history entry, never null.
    /// </summary>
    public class CFwUpdateEventData
    {
        public int RetryCount = 0;
        public string Result            = "-";
        public string HVM_ID            = "-";
        public string HVM_IP            = "-";
        public string FWVerSelection    = "-";
        public string FWVerAfter        = "-";
        public string FWVerAfterAlt     = "-";
        public string FWVerBefore       = "-";
        public string FWVerBeforeAlt    = "-";

        public string Chassis_ID        = "-";
        public string Chassis_Type      = "-";
        public string Chassis_SN        = "-";
        public string Partition         = "-";
        public string BladeType         = "-";
        public string BladeSN           = "-";
        public string HVM_Model         = "-";
 
        public string ResultDetail      = "-";
        /// <summary>
        /// Year 1, January 1 equals DateTime.MinValue, so an unset execution time can be spotted by
        /// comparing against it.
        /// </summary>
        public DateTime ExecuteTime     = new DateTime(1,1,1);
    }
    #endregion
}
