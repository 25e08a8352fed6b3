/*
 * Field-only holders for a chassis and a blade; CHA_SN starts as "UnKnown" and LOCATION as -1
 * until assigned.
 */
namespace ZalroDex.Adapter.HVM
{
    public class CChassis
    {
        public string ID;
        public string TYPE;
        public string SVP_IP;
        public string CHA_SN = "UnKnown";
        public int MAX_BLADE_CNT;
    }
    public class CBlade
    {
        public string BLADE_SN;
        public int LOCATION = -1;
        public string TYPE;
        public string NUMA;
    }
}
