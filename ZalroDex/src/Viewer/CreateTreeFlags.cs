namespace ZalroDex.Viewer {
	//----------------------------------------------------------------------------//
	//	生成フラグ
	//----------------------------------------------------------------------------//
	public enum CreateTreeFlags {
		/// <summary>
		/// 未指定
		/// </summary>
		None				= 0,
		/// <summary>
		/// LPAR表示の有無
		/// </summary>
		ShowLpar			= 0x01,
		/// <summary>
		/// 全パラメータ設定
		/// </summary>
		AllConfig		    = 0x02,
		/// <summary>
		/// 運用中情報を含める
		/// </summary>
		Monitor			    = 0x04,
		/// <summary>
		/// チェック結果を含める
		/// </summary>
		SaveCheck	        = 0x08,
		/// <summary>
		/// 更新失敗フラグを含める
		/// </summary>
		UpdateFail			= 0x10,
		/// <summary>
		/// ハードウェアフォルダ追加の有無
		/// </summary>
		MergeUndef          = 0x20,
		/// <summary>
		/// デフォルトLPARのみ
		/// </summary>
		DefLparOnly      = 0x40,
		/// <summary>
		/// Each flag holds one distinct bit so values can be combined with OR; a new flag needs the
		/// next free bit, 0x100.
		/// </summary>
		SaveSelect		= 0x80,

		/// <summary>
		/// Use from Profile
		/// </summary>
		Profile             = (AllConfig | Monitor | SaveCheck | UpdateFail),
	}
}
