namespace ZalroDex.Planning.UserForm {
	// 更新対象
	public enum eUpdateType {
		/// <summary>
		/// Values are explicit, so new members must take fresh numbers rather than reuse these.
		/// </summary>
		Profile		= 0,												// プロファイルノード
		Viewer		= 1,												// ビューワノード
		Migration	= 2,												// 移行ノード
		LparConfig	= 3												// ハードLPAR画面ノード
	};
}
