/*
 * Nested types for the form: a record joining physical HBA port, vfc ID and logical HBA port data,
 * a command kind, and two status enums.
 */
using System.Windows.Forms;
using ZalroDex.Common.UserForm;
using ZalroDex.Viewer.Common;

namespace ZalroDex.Migration.UserForm
{
    public partial class FormMigrationRegistWWN : Form, IFormPrgBar
    {
        /// <summary>
        /// Groups three port data objects as one unit; reference fields start null until assigned.
        /// </summary>
        private class CHbaPortGridData
        {
            public bool isGridAdded;
            public CPhyHBAPortData PHbaPort;
            public CVfcIdData VfcIdData;
            public CLogHBAPortData LHbaPort;
        }

        enum Cmd_type
        {
            Add,
            Deleate,
            ChangeNickname,
        }

        #region " Status ENUM宣言 "

        /// <summary>
        /// HostVirtualMode状態
        /// </summary>
        public enum HVMStatus
        {
            /// <summary>
            /// NORMAL is value zero, so an unassigned HVMStatus reads as NORMAL.
            /// </summary>
            NORMAL,
            DISCONNECT,
            NOSUPPORT,
            UPDATEFAIL
        }


        /// <summary>
        /// ステータス
        /// </summary>
        public enum RegisteredStatus
        {
            /// <summary>
            /// NotRegistered is value zero and so the default.
            /// </summary>
            NotRegistered,
            Registered,
            Unknown,
            Deleted,
        }
        #endregion
    }
}
