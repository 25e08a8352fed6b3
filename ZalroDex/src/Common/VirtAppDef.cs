using System;
using System.Windows.Forms;

namespace ZalroDex.Common
{
  /// <summary>
  /// A class to provide the specific definition for Virtage
  /// </summary>
  class VirtAppDef
  {
    #region Constant Namespace MISC

    // Whole
    /// <summary>
    /// Mode Name : Application name
    /// </summary>
    public const string DEF_STR_APPLICATION_NAME = "Virtage Navigator";
    /// <summary>
    /// Mode Name : Virtage name
    /// </summary>
    public const string DEF_STR_VIRTAGE_NAME = "Virtage";
    /// <summary>
    /// Label : Agree button
    /// </summary>
    public const string DEF_STR_STMSG_AGREE_YES = "了承します(&Y)";
    /// <summary>
    /// Label : Agree button
    /// </summary>
    public const string DEF_STR_STMSG_AGREE_NO = "了承しません(&N)";
    /// <summary>
    /// Title : Intro page
    /// </summary>
    public const string DEF_STR_STMSG_INTRO = "体験版のご説明";
    /// <summary>
    /// Message(S) : Intro page
    /// </summary>
    public const string DEF_STR_STMSG_INFO =
      "\r\n" +
      "・Virtage Navigator体験版をご利用いただきありがとうございます．\r\n" +
      "\r\n" +
      "・このVirtage Navigator体験版は，現在ご使用中のPC上にVirtageプラットフォーム模擬環境を作成することで，Virtageプラットフォームが無い環境でも，ツールとしてのVirtage Navigatorの機能・動作を理解していただくことを目的に作成されたものです．\r\n" +
      "\r\n" +
      "・本体験版は，ツールのデモンストレーション等を主な目的としています．そのため，製品版と比較した場合，一部の機能に制限があります．\r\n" +
      "\r\n" +
      "・本体験版では，実際のBladeSymphony上に構築されたVirtageプラットフォームを操作対象にすることはできません．\r\n" +
      "\r\n" +
      "・製品版Virtage Navigatorは，Virtageプラットフォームを稼動させるためのBladeSymphonyと共に提供されます．したがって，製品版Virtage Navigatorをご利用の際は，BladeSymphony環境が構築されていることが前提となります．\r\n" +
      "\r\n" +
      "・上記事項をご理解の上，ご利用いただきますようお願い申し上げます．";

    #endregion Constant Namespace MISC

    #region Constant Namespace FormCompareVew

    /// <summary>
    /// ツールメニューでの「各種比較」メニュー名
    /// </summary>
    public const string TITLE_FORM_COMPAREVIEW = "Configuration Comparison";

    #endregion Constant Namespace FormCompareVew

    #region Constant Namespace FormControlView

    /// <summary>
    /// 【C.2.3.1】対象一覧のタイトル(Migration用)
    /// </summary>
    public const string TITLE_MENU_GETTECHINFO_MIG = "Get Technical Information for Migration";
    /// <summary>
    /// 【C.2.3.1】対象一覧のスパン(Migration用)
    /// </summary>
    public const string STR_FORMAT_GETTECHINFO_MIG_TARGETS = "{0} (IP Address: {1})";

    #endregion Constant Namespace FormControlView
  }
}
