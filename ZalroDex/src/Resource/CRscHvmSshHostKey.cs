/*
 * Holds one hypervisor SSH host key entry, its number and fingerprint. It converts the entry from
 * the HVM adapter type and on to the viewer's CSshHostKeyData.
 */
namespace ZalroDex.Resource
{
    public class CRscHvmSshHostKey
    {
        public string HvmIp;
        // No
        public string No;
        // FingerPrint
        public string Fingerprint;

        /// <summary>
        /// Stamps the passed HvmIP onto the entry; null input gives null.
        /// </summary>
        static internal CRscHvmSshHostKey ConvertData(string HvmIP, ZalroDex.Adapter.HVM.CHvmSshHostKey o)
        {
            if (o == null)
            {
                return null;
            }
            else
            {
                return new CRscHvmSshHostKey
                {
                    HvmIp = HvmIP,
                    No = o.No,
                    Fingerprint = o.Fingerprint,
                };
            }
        }

        /// <summary>
        /// The viewer record drops HvmIp and spells the field FingerPrint.
        /// </summary>
        static internal ZalroDex.Viewer.Common.CSshHostKeyData ConvertData(CRscHvmSshHostKey o)
        {
            if (o == null)
            {
                return null;
            }
            else
            {
                return new ZalroDex.Viewer.Common.CSshHostKeyData
                {
                    No = o.No,
                    FingerPrint = o.Fingerprint,
                };
            }
        }
    }
}
