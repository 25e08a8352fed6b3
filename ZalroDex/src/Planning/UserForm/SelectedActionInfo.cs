namespace ZalroDex.Planning.UserForm
{
    /// <summary>
    /// 選択中のサイジングアクション（現在の名前と直前の名前）
    /// </summary>
    public class SelectedActionInfo
    {
        /// <summary>選択中のアクション名</summary>
        public string strActionName = "";

        /// <summary>直前に選択していたアクション名</summary>
        public string oldActionName = "";
    }
}
