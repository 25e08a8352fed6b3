/*
 * Two LPAR build modes, with InitialConfig as 0 and Normal as 1.
 */
namespace ZalroDex.LparConf {
	public enum eMakeLparMode {
		// ハードLPARの「新規作成」、「設定情報取込み」で
		// HVM設定値を引き継ぐ処理以外のすべてを新規作成する。
		InitialConfig,

		// HVM設定値を引き継ぐ処理とLPARにプロセッサを１CPUで構成する実装
		Normal,
	}
}
