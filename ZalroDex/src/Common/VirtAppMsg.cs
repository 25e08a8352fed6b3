/*
 * Turns a processing result into display text: success yields an empty message, and any other
 * result yields its enum name and numeric value. The result itself is returned unchanged, so a
 * caller can return it in the same statement.
 */
namespace ZalroDex.Common
{
    /// <summary>
    /// メッセージ作成クラス
    /// 処理結果からメッセージを作る。メッセージ文言テーブルは無いため、結果の名前と値を表示する。
    /// </summary>
    public class VirtAppMsg
    {
        /// <summary>
        /// 処理結果のメッセージを作る
        /// </summary>
        /// <param name="Result">処理結果</param>
        /// <param name="Msg">メッセージ（成功時は空）</param>
        /// <returns>処理結果（そのまま返す）</returns>
        public VirtResult ReturnMsg(VirtResult Result, out string Msg)
        {
            if (Result == VirtResult.SUCCESS)
            {
                Msg = "";
            }
            else
            {
                Msg = "Result : " + Result.ToString() + " (" + ((int)Result).ToString() + ")";
            }
            return Result;
        }
    }
}
