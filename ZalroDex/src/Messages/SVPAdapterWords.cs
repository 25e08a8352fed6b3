/*
 * Supplies Japanese labels for adapter commands, one public static string per command. They are
 * grouped as information queries, then partition power actions, then setting and clearing
 * operations.
 */
namespace ZalroDex.Messages {
	using System;


	/// <summary>
	///   SVPアダプタ処理名の文字列
	/// </summary>
	internal class SVPAdapterWords {
		
		/// <summary>
		/// These fields are static but neither readonly nor const, so any code in the assembly can
		/// replace a label, and later reads see the new text.
		/// </summary>
		public static System.String MSG_CMD_SHOW_INFO_CHASSIS = "Chassis情報取得";

		public static System.String MSG_CMD_SHOW_INFO_BLADE = "Blade情報取得";

		public static System.String MSG_CMD_SHOW_MGMTLAN_PARTITION = "BMC管理LAN情報取得";

		public static System.String MSG_CMD_SHOW_VERSION_MGMTMODULE = "SVP Version情報取得";

		public static System.String MSG_CMD_SHOW_VERSION_BLADE = "BMC/BIOSEFI Version情報取得";

		public static System.String MSG_CMD_SHOW_INFO_PARTITION = "Partition Version情報取得";

		public static System.String MSG_CMD_SHOW_INFO_BSM = "BSM情報取得";

		public static System.String MSG_CMD_SHOW_KVM_PARTITION = "KVM情報取得";

		public static System.String MSG_CMD_SHOW_VERSION_HVM = "HVM Version情報取得";

		public static System.String MSG_CMD_SHOW_LICENSE_HVM = "HVM License情報取得";

		/// <summary>
		/// Power on, power off and reset each have their own label.
		/// </summary>
		public static System.String MSG_CMD_POWERON_PARTITION = "Blade電源ON";

		public static System.String MSG_CMD_POWEROFF_PARTITION = "Blade電源OFF";

		public static System.String MSG_CMD_RESET_PARTITION = "Blade電源RESET";

		/// <summary>
		/// From here on the labels name settings written to the target, plus one deletion of an
		/// initial settings file.
		/// </summary>
		public static System.String MSG_CMD_SET_MGMTLAN_HVM = "HVM管理LAN設定";

		public static System.String MSG_CMD_SET_OUTPUT_MODE = "XMLモード設定";

		public static System.String MSG_CMD_SET_INFO_PARTITION = "OSモード設定";

		public static System.String MSG_CMD_SET_INFO_HVM = "HVMシステム設定";

		public static System.String MSG_CMD_SET_CLIIP_HVM = "CLIサーバ設定";

		public static System.String MSG_CMD_SET_LPARACT_HVM = "LPAR ACT抑止設定";

		public static System.String MSG_CMD_CLEAR_INITPARAM_HVM = "初期設定ファイル削除";

		public static System.String MSG_CMD_SET_BIOSEFI_SETUP_HVM = "BIOS/EFI必須情報設定";

		public static System.String MSG_CMD_SET_HYPER_THREAD_HVM = "HyperThread設定";

		public static System.String MSG_CMD_SET_NUMA_AWARE_HVM = "NUMA設定";
	}
}
