/*
 * Parses an HVM firmware version string such as "17-70(17-70)" or "17-70" once, in the
 * constructor, and keeps the two-digit parts before and after the first hyphen as text (VV, RR)
 * and as numbers. FmtType records whether that parse succeeded. isSupported and isCliIpSupport
 * only read this stored state, so any string the constructor could not classify gives false from
 * both.
 */
using System;
using System.Text.RegularExpressions;

namespace ZalroDex.Common
{
    /// <summary>
    /// 管理対象のHVMのF/Wバージョンを扱うクラス
    /// </summary>
    public class FwVerMngHVM
    {
        public VerFmtType   FmtType         = VerFmtType.Unknown;       // Fw Version Format
        public string       FwVer           = "";                       // F/Wのバージョン
        public string       VV              = "";                       // バージョンメジャーを文字列化(XXと2桁の0埋め)
        public string       RR              = "";                       // バージョンマインナーを文字列化(XXと2桁の0埋め)

        /// <summary>
        /// Remains int.MinValue unless the constructor classifies the string as Type1.
        /// </summary>
        private int         iVV             = int.MinValue;             // バージョンメジャーを数値化(変換不能な場合はint.MinValue)
        private int         iRR             = int.MinValue;             // バージョンマインナーを数値化(変換不能な場合はint.MinValue)
        private Regex       Regex_Type1     = new Regex(@"\d\d-\d\d\(\d\d-\d\d\)");
        private Regex       Regex_Type1x    = new Regex(@"\d\d-\d\d");

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FwVerMngHVM(string FwVer)
        {
            try
            {
                this.FwVer = FwVer;
                this.FmtType = VerFmtType.Unknown;
                // A null FwVer makes IsMatch throw ArgumentNullException; the catch below logs it
                // and FmtType stays Unknown.
                if (Regex_Type1.IsMatch(FwVer) || Regex_Type1x.IsMatch(FwVer))
                {
                    // Characters 0-1 and 3-4 are the digit pairs either side of the hyphen, e.g.
                    // "08-12(08-12)" gives VV "08" and RR "12".
                    string sVV = FwVer.Substring(0, 2);
                    string sRR = FwVer.Substring(3, 2);
                    int iVVValue;
                    if (int.TryParse(sVV, out iVVValue) &&
                        int.TryParse(sRR, out iVVValue))
                    {
                        // Type1 is set only after both two-character parts parse as integers.
                        FmtType = VerFmtType.Type1;
                        VV = sVV;
                        RR = sRR;
                        iVV = int.Parse(VV);
                        iRR = int.Parse(RR);
                    }
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "FwVer:" + FwVer);
                FmtType = VerFmtType.Unknown;
            }
        }

        /// <summary>
        /// F/Wバージョンが、管理可能か否かを返す
        /// </summary>
        /// <returns>true : 対応</returns>
        public bool isSupported()
        {
            // True whenever FmtType is anything other than Unknown, which after the constructor
            // means Type1.
            if (this.FmtType == VerFmtType.Unknown)
                return false;
            else
                return true;
        }

        /// <summary>
        /// CLIへのIP送信に対応しているか否かを返す。
        /// </summary>
        /// <returns>true : 対応</returns>
        public bool isCliIpSupport()
        {
            try
            {
                switch (this.FmtType)
                {
                    case VerFmtType.Type1:
                        // CLIへのIP送信対応有無
                        int iVV = int.Parse(VV);
                        int iRR = int.Parse(RR);

                        // Only the first digit of VV picks the branch: '0' (00-09) and the digits
                        // 2 to 8 fall through to false, and '9' (90-99) is always true.
                        switch (this.VV[0])
                        {
                            case '0': // v0.8v.XX-XX(XX-XX)
                                break;
                            case '1': // v1.7v.XX-XX(XX-XX)以降
                                // A leading '1' needs 17-70 or later: "17-70" and "18-00" give
                                // true, while "17-69" and "16-99" give false.
                                if ((iVV == 17) && (iRR >= 70))
                                    return true;
                                else if (iVV > 17)
                                    return true;
                                break;
                            case '9': // v9.7v.XX-XX(XX-XX)以降
                                return true;
                        }
                        break;
                    case VerFmtType.Unknown:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Logs the failure and falls through to false, so a parse error reads as no CLI IP
                // support.
                VirtLog.ExceptionTrace(ex, "FwVer:" + FwVer);
            }
            return false;
        }
    }
}
