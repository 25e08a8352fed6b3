/*
 * Copies the FwName and Version strings of a CHvmFwVerData into a new CFwVerInfo.
 */
using System;
using ZalroDex.Viewer.Common;

namespace ZalroDex.HvmConf
{
    public class CFwVerInfo
    {
        public string FwName;
        public string Version;

        internal static CFwVerInfo ConvertData(CHvmFwVerData Input)
        {
            // A null input gives null rather than an empty object, so callers must null-check the
            // result.
            if (Input == null)
            {
                return null;
            }

            return new CFwVerInfo()
            {
                FwName  = Input.FwName,
                Version = Input.Version,
            };
        }
    }
}
