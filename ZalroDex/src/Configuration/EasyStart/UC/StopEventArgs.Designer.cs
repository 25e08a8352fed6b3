namespace ZalroDex.Configuration.EasyStart.UC {
    public class StopEventArgs : System.EventArgs
    {
        private System.Collections.Generic.List<string> selectedHvmIp_;//レポート抑止対象IPリスト
        public StopEventArgs(System.Collections.Generic.List<string> ipList)
        {
            selectedHvmIp_ = ipList;
        }
        public System.Collections.Generic.List<string> SelectedHvmIp {
            get { return selectedHvmIp_; }
        }
    }
}//end of namespace UC
