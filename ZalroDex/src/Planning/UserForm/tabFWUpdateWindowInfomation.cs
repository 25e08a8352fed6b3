/*
 * Holds a detail flag and public references to three forms, with no logic of its own.
 */
namespace ZalroDex.Planning.UserForm
{
    public class tabFWUpdateWindowInfomation
    {
        public bool chkDetail = false;

        /// <summary>
        /// These form fields start null until assigned elsewhere.
        /// </summary>
        public ZalroDex.FWUpdate.UserForm.FW_VersionList mfrmFwVerLst;
        public ZalroDex.FWUpdate.UserForm.FW_UpdateHistory mfrmUpdateHist;
        public ZalroDex.FWUpdate.UserForm.FWUpdate_WizMother mformLicense;

    }
}
