// Stand-in for the outside SVPCLI component (the SVP command-line session SVPAdapter drives): it sends the
// commands to the SVP stand-in of stubs/SVPCLI and reads its XML answers; it stays here because it returns
// ZalroDex's own types.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using ZalroDex.Common;
using SvpStandIn;

namespace ZalroDex.Adapter.SVP
{
    /// <summary>
    /// SVP CLI session. Stands in for the outside SVPCLI component (not in the tree): the commands
    /// go to the SVP stand-in of stubs/SVPCLI (SvpStandIn.SvpCliDevice), whose XML answers are read
    /// into the SVP.XML classes here.
    /// </summary>
    public class SVPCLI : IDisposable
    {
        private string svpIp;
        private string userName;
        private string pass;
        private int timeout;
        /// <summary>
        /// session holds the token that Login returns, and Execute and Exit send it back. Exit sets
        /// it to null only after a successful logout, so any command sent after that goes out with
        /// a null session.
        /// </summary>
        private string session;

        /// <summary>Events of the last refused command.</summary>
        public List<Event> evList = new List<Event>();

        /// <summary>
        /// The constructor only stores the settings. Nothing is sent to the SVP until CLILogin is
        /// called.
        /// </summary>
        public SVPCLI(string SVPip, string UserName, string Pass, int Timeout)
        {
            svpIp = SVPip;
            userName = UserName;
            pass = Pass;
            timeout = Timeout;
        }

        public void setTimeout(int Timeout)
        {
            timeout = Timeout;
        }

        /// <summary>ログイン</summary>
        public VirtResult CLILogin(ref VirtErrInfo Err)
        {
            // An unreachable SVP returns CONNECT_ERROR with the address in Err. Any other nonzero
            // code counts as refused credentials and returns LOGIN_ERROR with the user name in
            // Err.
            int rc = SvpCliDevice.Login(svpIp, userName, pass, out session);
            if (rc == SvpCliDevice.ERR_UNREACHABLE)
            {
                Err = VirtErrInfo.InvalidParam1("SVP", svpIp);
                VirtLog.SvpATrace(LogLevel.Error, "SVP CLI connect failed: {0}", svpIp);
                return VirtResult.CONNECT_ERROR;
            }
            if (rc != SvpCliDevice.OK)
            {
                Err = VirtErrInfo.InvalidParam1("UserID", userName);
                VirtLog.SvpATrace(LogLevel.Error, "SVP CLI login failed: {0} user:{1}", svpIp, userName);
                return VirtResult.LOGIN_ERROR;
            }
            Err = VirtErrInfo.Success;
            return VirtResult.SUCCESS;
        }

        /// <summary>ログアウト</summary>
        public VirtResult Exit(ref VirtErrInfo Err)
        {
            // A failed logout keeps session as it is, so a later Exit sends the same token again.
            int rc = SvpCliDevice.Exit(svpIp, session);
            if (rc != SvpCliDevice.OK)
            {
                Err = VirtErrInfo.InvalidParam1("SVP", svpIp);
                return VirtResult.CONNECT_ERROR;
            }
            session = null;
            Err = VirtErrInfo.Success;
            return VirtResult.SUCCESS;
        }

        /// <summary>Runs a command without an answer; a refusal gives its event in ev.</summary>
        public VirtResult execCLI(string cmd, ref VirtErrInfo Err, ref Event ev)
        {
            string output;
            // On a refusal, Execute fills evList, and only its first event is copied out. ev keeps
            // the caller's value when the command succeeds or when no event could be read.
            VirtResult ret = Execute(cmd, false, ref Err, out output);
            if (ret.isError() && evList.Count > 0)
            {
                ev = evList[0];
            }
            return ret;
        }

        /// <summary>Runs a "show" command and reads its XML answer into outXML (isArray: the answer lists modules/managers).</summary>
        public VirtResult execCLIofXML<T>(ref T outXML, string cmd, bool isArray, ref VirtErrInfo Err, out Event ev) where T : class
        {
            // Unlike execCLI, ev is reset here, so after a success the caller always gets null.
            ev = null;
            string output;
            VirtResult ret = Execute(cmd, isArray, ref Err, out output);
            if (ret.isError())
            {
                if (evList.Count > 0) ev = evList[0];
                return ret;
            }
            // If the answer does not fit T, XmlSerializer throws InvalidOperationException. That
            // becomes INVALID_DATA, with outXML set to null and the raw answer in Err.
            try
            {
                XmlSerializer ser = new XmlSerializer(typeof(T));
                using (StringReader sr = new StringReader(output))
                {
                    outXML = (T)ser.Deserialize(sr);
                }
            }
            catch (InvalidOperationException ex)
            {
                VirtLog.ExceptionTrace(ex, "SVP CLI answer: " + output);
                Err = VirtErrInfo.InvalidParam1(cmd, output);
                outXML = null;
                return VirtResult.INVALID_DATA;
            }
            return VirtResult.SUCCESS;
        }

        private VirtResult Execute(string cmd, bool isArray, ref VirtErrInfo Err, out string output)
        {
            // evList is replaced, not cleared, so a list a caller took from an earlier call keeps
            // its old events.
            evList = new List<Event>();
            int rc = SvpCliDevice.Execute(svpIp, session, cmd, out output);
            VirtLog.SvpATrace(LogLevel.Info, "SVP CLI {0} [{1}] RC:{2}", svpIp, cmd, rc);
            // Only a nonzero code other than unreachable has its output read as event XML. On OK
            // the output is passed back for execCLIofXML to deserialize.
            if (rc == SvpCliDevice.OK)
            {
                Err = VirtErrInfo.Success;
                return VirtResult.SUCCESS;
            }
            if (rc == SvpCliDevice.ERR_UNREACHABLE)
            {
                Err = VirtErrInfo.InvalidParam1("SVP", svpIp);
                return VirtResult.CONNECT_ERROR;
            }
            ReadEvents(output, isArray, cmd);
            // Err carries the first event's message, or the raw output when no event could be
            // read.
            Err = VirtErrInfo.InvalidParam1(cmd, evList.Count > 0 ? evList[0].EvMessage : output);
            // ERR_SESSION maps to NOT_LOGIN, and every other refusal maps to SVP_ERROR_RESPONSE.
            return rc == SvpCliDevice.ERR_SESSION ? VirtResult.NOT_LOGIN : VirtResult.SVP_ERROR_RESPONSE;
        }

        /// <summary>The event XML of a refused command into evList.</summary>
        private void ReadEvents(string output, bool isArray, string cmd)
        {
            try
            {
                // The command decides the event layout. Array answers to commands starting with
                // CMD_SHOW_INFO_BSM list managers, and other array answers list management
                // modules, each with one event.
                if (isArray && cmd.StartsWith(SvpCliCmd.CMD_SHOW_INFO_BSM))
                {
                    var evs = Deserialize<XML.EVENT_ManagerArray.Events>(output);
                    foreach (var m in evs.ManagerArray) AddEvent(m.Event.Number, m.Event.Code, m.Event.Message);
                }
                else if (isArray)
                {
                    var evs = Deserialize<XML.EVENT_MgmtModuleArray.Events>(output);
                    foreach (var m in evs.MgmtModuleArray) AddEvent(m.Event.Number, m.Event.Code, m.Event.Message);
                }
                else
                {
                    var evs = Deserialize<XML.EVENT.Events>(output);
                    // The elements are tried in a fixed order: Partition, System, Chassis, Blade,
                    // HVM. Only the first non-null one gives an event, so a single answer adds at
                    // most one event.
                    XML.EVENT.Event e = evs.Partition != null ? evs.Partition.Event
                        : evs.System != null ? evs.System.Event
                        : evs.Chassis != null ? evs.Chassis.Event
                        : evs.Blade != null ? evs.Blade.Event
                        : evs.HVM != null ? evs.HVM.Event : null;
                    if (e != null) AddEvent(e.Number, e.Code, e.Message);
                }
            }
            catch (InvalidOperationException ex)
            {
                // When the output is not event XML, Deserialize throws before anything is added.
                // The exception is only logged, evList stays empty, and Execute then puts the raw
                // output into Err.
                VirtLog.ExceptionTrace(ex, "SVP CLI event: " + output);
            }
        }

        private static T Deserialize<T>(string xml)
        {
            using (StringReader sr = new StringReader(xml))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(sr);
            }
        }

        /// <summary>
        /// The SVP's Code value is stored as EvType, and every event read here is marked with
        /// isTrustData set to true.
        /// </summary>
        private void AddEvent(string number, string type, string message)
        {
            Event ev = new Event();
            ev.EvNumber = number;
            ev.EvType = type;
            ev.EvMessage = message;
            ev.isTrustData = true;
            evList.Add(ev);
        }

        /// <summary>
        /// Only evList is reset. The address, credentials and session stay as they are, so the
        /// object can still send commands after Dispose.
        /// </summary>
        public void Dispose()
        {
            // The session stays open on the SVP until Exit, as SVPAdapter.Dispose expects.
            evList = new List<Event>();
        }
    }
}
