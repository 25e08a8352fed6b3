/*
 * Turns a numeric result code, plus the status text that came with it, into a multi-line message
 * for the operator and returns it through a ref string. Most codes map straight to fixed text,
 * with the raw status text added at the end. Three codes instead read three 16-digit hex fields
 * out of Status.Message. Two of them run a chain of lookup stages: exact matches on the first
 * field, then several masked tables, then a catch-all, stopping at the first stage that writes
 * text. The third runs a shorter chain keyed on digits inside the first field, and any exception
 * leaves the result empty.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ZalroDex.Common;
using System.ServiceProcess;
using System.Text.RegularExpressions;
using ZalroDex.Migration.Common;
using Microsoft.Win32;
using System.IO;

namespace ZalroDex.Migration.UserForm
{
    public partial class FormMigrationMain : Form
    {
        
        /// <summary>
        /// Builds the operator message for a migration or recovery result code. Codes 0x90000003,
        /// 0x90000103 and 0x90000203 are decoded from three hex fields inside Status.Message. The
        /// other codes get fixed text. strMsg is always overwritten, and it is left empty when any
        /// step throws.
        /// </summary>
        private void GetErrorDetaile(uint uiCode, MigrationStatus Status, ref string strMsg)
        {
            // Every branch runs inside this try block, including the fixed-text ones that
            // dereference Status without a check, so no exception reaches the caller. Every path
            // that does not throw leaves strMsg non-empty, because each case of the switch below
            // writes some text before it breaks. An empty string after the call therefore means
            // decoding failed somewhere.
            try
            {
                // Cleared first so that the catch path and any case that assigns nothing still
                // return a defined empty string rather than the caller's old text.
                strMsg = "";
                // Each FORMAT_ string is the advice at the head of a message and ends in \r\n.
                // MESSAGE_DISP_REASON starts with two spaces, so it opens a new indented line
                // after that break. Removing the trailing line break from one of them would join
                // the reason line onto the advice text for every code that uses it.
                const string FORMAT_UI_ERROR = "The unexpected error occurred while executing it.\r\nReboot the program and retry.\r\n";
                // FORMAT_MIGRATION_ERROR heads most internal-error texts in the staged decoder.
                // FORMAT_RECOVER_ERROR is used only in the separate recovery decoder for
                // 0x90000203, for its shared internal-error reasons.
                const string FORMAT_MIGRATION_ERROR = "Unable to perform migration.\r\nCheck the system environment.\r\n";
                const string FORMAT_RECOVER_ERROR = "Unable to perform recover the LPAR.\r\nCheck the system environment.\r\n";
                // The two network heads cannot be swapped. FORMAT_NETWORK_ERROR points at the link
                // between HVM and this computer and goes with the connection-refused reasons and
                // the LPAR-not-found reason of 0x1007002. FORMAT_HVM_NETWORK_ERROR points at the
                // link between the two HVMs and is used for the HVM-to-HVM timeout and in
                // MSG_LPAR_MOVER_REFUSED.
                const string FORMAT_NETWORK_ERROR = "Check the network between HVM and your computer.\r\nConnect the network properly, and retry.\r\n";
                const string FORMAT_HVM_NETWORK_ERROR = "Check the network between source HVM and destination HVM.\r\nConnect the network properly, and retry.\r\n";
                // FORMAT_LPAR_CONFIG and FORMAT_BLADE_CONFIG are usually followed by a "  part:"
                // line naming the item to check. That line is indented with spaces like the reason
                // line that comes after it.
                const string FORMAT_LPAR_CONFIG = "Check the source and destination LPAR configuration.\r\n(You can check the condition by clicking Migration-show config.)\r\n";
                const string FORMAT_BLADE_CONFIG = "Check the source and destination Blade configuration.\r\n";
                // The two version heads differ only in "matched" versus "compatible".
                // FORMAT_VERSION_MATCHED goes with the unsupported-method and unsupported-media
                // reasons. FORMAT_VERSION_COMPATIBLE goes with the two get-blade-information
                // failures.
                const string FORMAT_VERSION_MATCHED = "Check the following:\r\n  1. Is the version of the program and the migration service matched?\r\n  2. Is the version of the HVM(F/W) and the migration service matched?\r\n";
                const string FORMAT_VERSION_COMPATIBLE = "Check the following:\r\n  1. Is the version of the program and the migration service compatible?\r\n  2. Is the version of the HVM(F/W) and the migration service compatible?\r\n";
                // These two constants give most messages one layout: advice lines, an indented
                // "reason:" line, a blank line, then an indented "detail:" line holding the raw
                // Status.Message. MESSAGE_DETAIL begins with two line breaks: the first ends the
                // reason line and the second leaves the blank line. "success" and the two "error
                // information nothing" texts are the only results with no detail part.
                const string MESSAGE_DISP_REASON = "  reason: ";
                const string MESSAGE_DETAIL = "\r\n\r\n  detail:   ";
                // These composed messages are shared by several codes below. Editing one changes
                // the text for every code that uses it.
                const string MSG_INTERNAL_ERROR = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Internal error.";
                // This text serves code3 32 under code1 0x3004, 0x3005, 0x4004 and 0x4005, and
                // under 0x5005, 0x6005 and 0x7005, seven code1 values in all. The fixed text for
                // the outer 0x90000002 group has the same first line but a different reason. A
                // search for one reason string will therefore not find the other.
                const string MSG_USER_TERMINATED = "Migration has been terminated by user operation.\r\n" + MESSAGE_DISP_REASON + "Terminated by user";
                // MSG_FC_HBA_CHANGED is chosen by all four 0x2AB cases for any code2 from 0x1600
                // to 0x16FF. Only 0x2AB3006 and 0x2AB4006 also choose it for code2 40 and 41.
                const string MSG_FC_HBA_CHANGED = "LPAR migration is canceled because FC-HBA status is changed.\r\nExecute LPAR Migration again.\r\n" + MESSAGE_DISP_REASON + "FC-HBA status is changed.";
                // MSG_SOURCE_BOOTING serves code2 51 under 0x2AB3006 and 0x2AB4006. It also serves
                // code2 61 under 0x2AB4006 and under the 0x2AA4006, 0x2AC4006, 0x2AD4006 and
                // 0x2AE4006 group. MSG_SOURCE_DEACTIVATED serves code2 52 under 0x10E3006, and
                // code2 55 under the 0x2003006 and 0x2013006 pairs.
                const string MSG_SOURCE_BOOTING = "LPAR migration is canceled because a source LPAR is booting.\r\nExecute LPAR Migration again.\r\n" + MESSAGE_DISP_REASON + "A source LPAR is booting.";
                const string MSG_SOURCE_DEACTIVATED = "LPAR migration is canceled because a source LPAR is deactivated.\r\nExecute LPAR Migration again.\r\n" + MESSAGE_DISP_REASON + "A source LPAR is deactivated.";
                // MSG_FC_ERROR is the fallback of all four 0x2AB cases once bUpperZero48 holds.
                // Any code2 those cases do not single out is therefore shown as an FC error
                // instead of being passed to later stages.
                const string MSG_FC_ERROR = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Internal error: The HVM detected an FC error.";
                // MSG_DEVICE_BANDWIDTH is used for code2 53 under 0x2AB4006 and 0x2FF4006. Under
                // 0x3004006 the same code2 53 gets a separate memory-bandwidth text written
                // inline. MSG_MEMORY_RENEWING is used for code2 48 under 0x3003006 and 0x3004006.
                const string MSG_DEVICE_BANDWIDTH = "LPAR migration is canceled.\r\nCheck if the available bandwidth in a migration path is enough to transfer device data and then execute LPAR Migration again.\r\n" + MESSAGE_DISP_REASON + "Transferring device data cannot be completed within an LPAR suspension period.";
                const string MSG_MEMORY_RENEWING = "LPAR migration is canceled.\r\nPerform LPAR migration again.\r\n" + MESSAGE_DISP_REASON + "The memory size renewing on a guest OS on a source server blade is exceeding the memory size transferring to a destination server blade.";
                // MSG_WWN_IN_USE is reached in two ways: code1 0x7002002 in the default form, and
                // code2 0xF0A under 0x2AB4006. MSG_ZONING and MSG_SAME_FC_PORT are used only by
                // 0x2AB3007 and 0x2AB4007, for code2 0x205 and 0x300.
                const string MSG_WWN_IN_USE = "Unable to perform migration.\r\nMigration WWNs are being used by another LPAR.\r\nRoll back WWNs assigned to the LPAR and retry.\r\n" + MESSAGE_DISP_REASON + "Migration WWNs are being used by another LPAR.";
                const string MSG_ZONING = "Unable to perform migration.\r\nCheck if the zoning setting is correct to connect the same FC port from source and destination LPAR.\r\n" + MESSAGE_DISP_REASON + "The destination HVM did not find any target FC port.";
                const string MSG_SAME_FC_PORT = "Unable to perform migration.\r\nCheck if the same FC port is connected from source and destination LPAR.\r\n" + MESSAGE_DISP_REASON + "The destination HVM did not find the same FC port.";
                // The handshake text is chosen in the encryption stage, for code1 values that mask
                // to 0x9020304000005 or 0xA020304000004. All these locals are const, so the
                // compiler folds their concatenations and no string is built for them at run time.
                const string MSG_HANDSHAKE = "TLS/SSL handshake failed.\r\n" +
                                             "Confirm the items below.\r\n" +
                                             "  1. Confirm if security strengths on the source and the destination server blades are matched.\r\n" +
                                             "  2. Confirm if migration encryption is supported on the source and the destination server blades.\r\n" +
                                             "If there are no problems with the items above, contact your maintenance personnel.\r\n" +
                                             MESSAGE_DISP_REASON + "TLS/SSL handshake failed.";
                // MSG_LPAR_MOVER_REFUSED is used only in the migration-service-thread stage, for
                // code2 0 with code3 2. It applies to code1 values that reduce to 0x3004, to
                // 0x3005, or to the family from 0x4004 to 0x7005.
                const string MSG_LPAR_MOVER_REFUSED = FORMAT_HVM_NETWORK_ERROR + MESSAGE_DISP_REASON + "Connection refused (LPAR Mover-LPAR Mover)";
                // Checking code2 against this mask is zero only when code2 fits in 32 bits. For
                // example, 0x0000000000001234 passes and 0x0000000100000000 does not.
                const ulong MASK_UPPER32 = 0xFFFFFFFF00000000;
                // A masked result of 0x1500 matches every code2 from 0x1500 to 0x15FF. The low
                // byte is ignored and all higher bits must match exactly.
                const ulong MASK_NOT_LOW8 = 0xFFFFFFFFFFFFFF00;

                // The outer switch chooses how to decode from uiCode alone. Only 0x90000003,
                // 0x90000103 and 0x90000203 look inside Status.Message; every other case just
                // appends it as detail. Each case ends with a break of this switch. The nested
                // stages below use those same breaks once they have text, and control then reaches
                // the end of the try block.
                switch (uiCode)
                {
                    // Zero is the only code reported as success.
                    case 0x00000000:
                        // Status is not read on this path. A zero code with a null Status still
                        // returns "success" instead of the empty string the catch would give.
                        strMsg = "success";
                        break;
                    // The three labels in each group differ only in the third hex digit from the
                    // right (0, 1 or 2), and all three share one message. The later groups,
                    // including the 0x9000000F one, follow the same pattern.
                    case 0x90000000:
                    case 0x90000100:
                    case 0x90000200:
                        // Status is dereferenced here without a null check. A null Status throws,
                        // and the catch returns an empty string. A null Message is appended as
                        // empty text.
                        strMsg = "Check the installation environment.\r\n" + MESSAGE_DISP_REASON + "The file etc. necessary for execution are not found.(MMC,MMS)"
                            + MESSAGE_DETAIL + Status.Message;
                        break;
                    case 0x90000001:
                    case 0x90000101:
                    case 0x90000201:
                        // Status.Message is appended as raw text here and is not parsed. Any codes
                        // it holds reach the operator only as detail, not as a decoded reason.
                        strMsg = "Check the installation environment.\r\n( You can check the condition by clicking Setting-Option-Migration Service.)\r\n" + MESSAGE_DISP_REASON + "no response from the migration service."
                            + MESSAGE_DETAIL + Status.Message;
                        break;
                    case 0x90000002:
                    case 0x90000102:
                    case 0x90000202:
                        strMsg = "Migration has been terminated by user operation.\r\n" + MESSAGE_DISP_REASON + "The migration serviece terminated by user."
                            + MESSAGE_DETAIL + Status.Message;
                        break;
                    // Only the middle variant of this code is listed. 0x90000004 and 0x90000204
                    // match no case and reach the default, which reports them as an unknown error
                    // code with their hex value.
                    case 0x90000104:
                        strMsg = "The source LPAR is activated.\r\nPlease shutdown the specified LPAR, and retry.\r\n" + MESSAGE_DISP_REASON + "could not accept a migration with activated LPAR."
                            + MESSAGE_DETAIL + Status.Message;
                        break;
                    // Like the groups above, this one appends Status.Message without a check. A
                    // null Status here ends in the catch and an empty string, not in the "error
                    // information nothing" text that the parsed codes give.
                    case 0x9000000F:
                    case 0x9000010F:
                    case 0x9000020F:
                        strMsg = "Reboot the program and retry.\r\n" + MESSAGE_DISP_REASON + "unknown error"
                            + MESSAGE_DETAIL + Status.Message;
                        break;
                    // 0x90000003 and 0x90000103 share the full staged decoder that follows.
                    // 0x90000203 has its own shorter decoder further down, with different tables
                    // and its own catch-all.
                    case 0x90000003:
                    case 0x90000103:
                    {
                        // Unlike the fixed-text cases above, this branch checks for a missing
                        // Status or Message before parsing it.
                        if (object.ReferenceEquals(Status, null) || Status.Message == null)
                        {
                            // No detail is appended because there is no Message to show. This text
                            // and its copy in the recovery decoder are the only parsed-path
                            // results without a "detail:" line.
                            strMsg = FORMAT_UI_ERROR + MESSAGE_DISP_REASON + "error information nothing.";
                            // This break leaves the outer switch, so none of the parsing below
                            // runs when Message is missing.
                            break;
                        }
                        // Status.Message layout assumed: code1 is 16 hex digits at offset 3, code2
                        // is 16 at offset 19, and code3 is 16 at offset 37, with two unread
                        // characters between code2 and code3. A message shorter than 53 characters
                        // makes Substring throw. The catch then returns an empty string instead of
                        // the "invalid error code" text.
                        string strCode1 = Status.Message.Substring(3, 16);
                        // The offsets are fixed and are not found by searching for separators. A
                        // Message whose prefix is one character longer or shorter shifts all three
                        // fields. The parse below then sees different characters, and nothing else
                        // checks the layout.
                        string strCode2 = Status.Message.Substring(19, 16);
                        string strCode3 = Status.Message.Substring(37, 16);
                        // The fields are parsed with NumberStyles.HexNumber. It accepts hex digits
                        // with optional leading or trailing white space, but no "0x" prefix and no
                        // sign. Sixteen hex digits always fit in a ulong, so overflow cannot make
                        // the parse fail; only a character that is neither a hex digit nor allowed
                        // white space can. For example, "000000000000ABCD" parses to 0xABCD, while
                        // "00000000000-ABCD" fails.
                        ulong ui64code1;
                        ulong ui64code2;
                        ulong ui64code3;
                        // All three fields must parse as hex. If any one fails, the raw substrings
                        // are shown as they are and no decoding is tried.
                        if (!ulong.TryParse(strCode1, System.Globalization.NumberStyles.HexNumber, null, out ui64code1)
                            || !ulong.TryParse(strCode2, System.Globalization.NumberStyles.HexNumber, null, out ui64code2)
                            || !ulong.TryParse(strCode3, System.Globalization.NumberStyles.HexNumber, null, out ui64code3))
                        {
                            // This text uses the raw strings, not numbers, so the operator sees
                            // exactly which characters were received. The trailing "h" marks each
                            // one as hexadecimal.
                            strMsg = FORMAT_UI_ERROR + MESSAGE_DISP_REASON + "invalid error code. "
                                + "code1=" + strCode1 + "h, "
                                + "code2=" + strCode2 + "h, "
                                + "code3=" + strCode3 + "h"
                                + MESSAGE_DETAIL + Status.Message;
                            // Decoding stops here, and no stage runs on fields that failed to
                            // parse. One bad character in any of the three fields is enough to
                            // hide every specific message.
                            break;
                        }
                        // strDetail is built once and appended to every message this decoder
                        // writes after a successful parse. Whichever stage writes the text, it
                        // ends with the blank line and the full raw Message.
                        string strDetail = MESSAGE_DETAIL + Status.Message;
                        // The plain form of most codes is code2 == 0 and code3 == 1. Many code1
                        // values below are recognised only in that form.
                        bool bDefaultCode = (ui64code2 == 0 && ui64code3 == 1);
                        // Holds when code2 fits in 32 bits and code3 is 48. Values such as code2 =
                        // 0x1605 or 0x205 qualify; code2 = 0x100000000 does not.
                        bool bUpperZero48 = ((ui64code2 & MASK_UPPER32) == 0 && ui64code3 == 48);
                        // Decoding runs in stages: exact code1, then encryption, VF NIC, LPAR
                        // definition, migration service thread, and finally a catch-all. Each
                        // stage runs only if no earlier stage set this flag. The order therefore
                        // decides which message wins when a code matches more than one stage.
                        bool bErrDetaile = false;

                        // Stage 1 matches the full 64-bit code1 exactly. If a case's code2/code3
                        // condition fails, the flag stays false, and later masked stages may still
                        // match the same code1.
                        switch (ui64code1)
                        {
                            // Every stage-1 case follows one rule: test its code2/code3 condition,
                            // set the flag and the text together only when that holds, then break.
                            // Later stages run only while the flag is false. Text set without the
                            // flag could be overwritten by a later stage. A flag set without text
                            // would stop decoding with strMsg still empty.
                            case 0x101:
                                if (bDefaultCode)
                                {
                                    bErrDetaile = true;
                                    strMsg = "Restart Migration Service by clicking Restart button in Option window.\r\n" + MESSAGE_DISP_REASON + "Connection refused (MMC-MMS)" + strDetail;
                                }
                                break;
                            // 0x301 and 0x401 carry the same "Connection refused (MMC-MMS)" reason
                            // as 0x101. Their advice is the general migration text, not the
                            // restart hint, so putting them under 0x101 would change what the
                            // operator is told to do.
                            case 0x301:
                            case 0x401:
                                if (bDefaultCode)
                                {
                                    bErrDetaile = true;
                                    strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Connection refused (MMC-MMS)" + strDetail;
                                }
                                break;
                            case 0x501:
                                if (bDefaultCode)
                                {
                                    bErrDetaile = true;
                                    strMsg = "Check the following:\r\n  1. Is the power switch of the HVM turned on?\r\n  2. Is the network between HVM and your computer connected?\r\n"
                                        + MESSAGE_DISP_REASON + "The specified blade is not found." + strDetail;
                                }
                                break;
                            case 0x601:
                                if (bDefaultCode)
                                {
                                    bErrDetaile = true;
                                    strMsg = "Check the installation environment.\r\n" + MESSAGE_DISP_REASON + "MMS version is mismatched (MMC,MMS)" + strDetail;
                                }
                                break;
                            // Only the code3 values listed inside are claimed. Any other code3,
                            // including 1 and 2, falls through to the migration-service-thread
                            // stage, which handles 0x3004 with code3 1 or 2.
                            case 0x3004:
                                // Only code2 0 is considered for this code1, and any other code2
                                // leaves the flag false. The thread stage also requires code2 0
                                // for 0x3004, and so does the final OpenSSL check. Such values
                                // therefore end in the catch-all.
                                if (ui64code2 == 0)
                                {
                                    bErrDetaile = true;
                                    switch (ui64code3)
                                    {
                                        case 3:
                                            strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Internal error: There is not enough resource for this operation." + strDetail;
                                            break;
                                        case 4:
                                            strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Internal error: The LPAR Mover could not get MAC/WWNs in the source blade." + strDetail;
                                            break;
                                        case 5:
                                            strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Internal error: The LPAR Mover could not set MAC/WWNs in the source blade." + strDetail;
                                            break;
                                        case 6:
                                            strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Internal error: The LPAR Mover could not get device states in the source blade." + strDetail;
                                            break;
                                        case 7:
                                            strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Internal error: The LPAR Mover could not get memory contents in the source blade." + strDetail;
                                            break;
                                        case 15:
                                            strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Internal error: The LPAR Mover could not get an error code in the source blade." + strDetail;
                                            break;
                                        case 17:
                                            strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Internal error: The LPAR Mover received a corrupted packet in the source blade." + strDetail;
                                            break;
                                        case 20:
                                            strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Internal error: The LPAR Mover could not create migration files." + strDetail;
                                            break;
                                        case 22:
                                            strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Internal error: The LPAR Mover could not get the RTC time." + strDetail;
                                            break;
                                        case 32:
                                            // code3 32 maps to MSG_USER_TERMINATED in each of the
                                            // 0x3004, 0x3005, 0x4004 and 0x4005 tables, and in the
                                            // 0x5005 family below. If that meaning changes, these
                                            // entries have to change together.
                                            strMsg = MSG_USER_TERMINATED + strDetail;
                                            break;
                                        case 49:
                                            // Code3 49 is recognised only under 0x3004. Under
                                            // 0x3005 or 0x4004 the same value reaches the default,
                                            // which clears the flag, and no later stage takes it,
                                            // so it ends in the catch-all.
                                            strMsg = FORMAT_HVM_NETWORK_ERROR + MESSAGE_DISP_REASON + "Connection timeout (Source HVM - Destination HVM)." + strDetail;
                                            break;
                                        case 51:
                                            strMsg = "LPAR migration is canceled because a USB is attached to the specified LPAR.\r\n"
                                                + "Detach the USB device and then migrate the LPAR.\r\n"
                                                + MESSAGE_DISP_REASON + "a USB is attached." + strDetail;
                                            break;
                                        // Code3 0x221 and 0x222 are not in this table. The VF NIC
                                        // stage accepts only code1 values that reduce to 0x3005,
                                        // so it does not take them for 0x3004 either. For 0x3004
                                        // they end in the catch-all.
                                        case 0x201:
                                            strMsg = "LPAR migration has been canceled because OS Type isn't supported on the destination HVM.\r\n"
                                                + "Update the HVM firmware on the destination server blade to a version supporting OS Type.\r\n"
                                                + MESSAGE_DISP_REASON + "OS Type isn't supported on the destination HVM." + strDetail;
                                            break;
                                        case 0x220:
                                            strMsg = "LPAR migration has been canceled because VF NIC isn't supported on the destination HVM.\r\n"
                                                + "Update the HVM firmware on the destination server blade to any version supporting VF NIC.\r\n"
                                                + MESSAGE_DISP_REASON + "VF NIC isn't supported on the destination HVM." + strDetail;
                                            break;
                                        case 0x226:
                                            strMsg = "LPAR migration in Concurrent Maintenance mode cannot be applied to an LPAR to which VF NICs are assigned.\r\n"
                                                + "Apply LPAR migration in Shutdown mode to the LPAR.\r\n"
                                                + MESSAGE_DISP_REASON + "VF NICs are assigned to the LPAR." + strDetail;
                                            break;
                                        case 0x230:
                                            strMsg = "LPAR migration has been canceled because Guest NUMA isn't supported on the destination HVM.\r\n"
                                                + "Update the HVM firmware on the destination server blade to a version supporting Guest NUMA.\r\n"
                                                + MESSAGE_DISP_REASON + "Guest NUMA isn't supported." + strDetail;
                                            break;
                                        case 0x240:
                                            strMsg = "LPAR migration has been canceled because MWAIT which is an option for guest idle mode isn't supported on the destination HVM.\r\n"
                                                + "Update the HVM firmware on the destination server blade to a version supporting MWAIT.\r\n"
                                                + MESSAGE_DISP_REASON + "MWAIT isn't supported." + strDetail;
                                            break;
                                        case 0x270:
                                            strMsg = "LPAR migration has been canceled because 16Gb FC adapters aren't supported on the destination HVM.\r\n"
                                                + "Update the HVM firmware on the destination server blade to a version supporting 16Gb FC adapters.\r\n"
                                                + MESSAGE_DISP_REASON + "16Gb FC adapters aren't supported." + strDetail;
                                            break;
                                        case 0x271:
                                            strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Internal error: The LPAR Mover could not get the number of shared FC assignments." + strDetail;
                                            break;
                                        case 0x272:
                                            strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Internal error: The LPAR Mover could not get the shared FC assignment parameters." + strDetail;
                                            break;
                                        case 0x273:
                                            strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Internal error: The LPAR Mover failed the 16Gb FC adapters assignment check." + strDetail;
                                            break;
                                        case 0x27F:
                                            strMsg = "LPAR migration in Concurrent Maintenance mode cannot be applied to an LPAR to which ports on 16Gb FC adapters are assigned.\r\n"
                                                + "Apply LPAR migration in Shutdown mode to the LPAR.\r\n"
                                                + MESSAGE_DISP_REASON + "ports on 16Gb FC adapters are assigned to the LPAR." + strDetail;
                                            break;
                                        // Resetting the flag hands unlisted code3 values on to the
                                        // later stages.
                                        default:
                                            bErrDetaile = false;
                                            break;
                                    }
                                }
                                break;
                            // 0x3005 repeats much of the 0x3004 table with destination-blade
                            // wording, but the two tables differ. Code3 8, 13 and 18 appear only
                            // here. Code3 7, 20, 49, 51, 0x201, 0x220, 0x226, 0x230, 0x240, 0x270
                            // and 0x27F appear only under 0x3004. A code3 listed in one table
                            // falls to the later stages under the other code1.
                            case 0x3005:
                                if (ui64code2 == 0)
                                {
                                    bErrDetaile = true;
                                    switch (ui64code3)
                                    {
                                        case 3:
                                            strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Internal error: There is not enough resource for this operation." + strDetail;
                                            break;
                                        case 4:
                                            strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Internal error: The LPAR Mover could not get MAC/WWNs in the destination blade." + strDetail;
                                            break;
                                        case 5:
                                            strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Internal error: The LPAR Mover could not set MAC/WWNs in the destination blade." + strDetail;
                                            break;
                                        case 6:
                                            strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Internal error: The LPAR Mover could not set device states in the destination blade." + strDetail;
                                            break;
                                        case 8:
                                            strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Internal error: The LPAR Mover could not set the RTC time in the destination blade." + strDetail;
                                            break;
                                        case 13:
                                            strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Internal error: The LPAR Mover could not pre-activate in the destination blade." + strDetail;
                                            break;
                                        case 15:
                                            strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Internal error: The LPAR Mover could not get an error code in the destination blade." + strDetail;
                                            break;
                                        case 17:
                                            strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Internal error: The LPAR Mover received a corrupted packet in the destination blade." + strDetail;
                                            break;
                                        case 18:
                                            strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Internal error: The LPAR Mover could not get internal data." + strDetail;
                                            break;
                                        case 22:
                                            strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Internal error: The LPAR Mover could not get the RTC time." + strDetail;
                                            break;
                                        case 32:
                                            strMsg = MSG_USER_TERMINATED + strDetail;
                                            break;
                                        case 0x271:
                                            strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Internal error: The LPAR Mover could not get the number of shared FC assignments." + strDetail;
                                            break;
                                        case 0x272:
                                            strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Internal error: The LPAR Mover could not get the shared FC assignment parameters." + strDetail;
                                            break;
                                        case 0x273:
                                            strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Internal error: The LPAR Mover failed the 16Gb FC adapters assignment check." + strDetail;
                                            break;
                                        default:
                                            // For 0x3005 this reset matters most for code3 0x221
                                            // and 0x222. Once the flag is cleared, the encryption
                                            // stage declines them because it needs code3 0x301,
                                            // and the VF NIC stage then writes its message.
                                            bErrDetaile = false;
                                            break;
                                    }
                                }
                                break;
                            // Only six code3 values are listed for 0x4004. Code3 2 with code2 0 is
                            // left to the thread stage, which gives MSG_LPAR_MOVER_REFUSED. Code3
                            // 1 is taken by no stage for this code1, unlike under 0x3004, so it
                            // ends in the catch-all.
                            case 0x4004:
                                if (ui64code2 == 0)
                                {
                                    bErrDetaile = true;
                                    switch (ui64code3)
                                    {
                                        case 6:
                                            strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Internal error: The LPAR Mover could not get device states in the source blade." + strDetail;
                                            break;
                                        case 7:
                                            strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Internal error: The LPAR Mover could not get memory contents in the source blade." + strDetail;
                                            break;
                                        case 15:
                                            strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Internal error: The LPAR Mover could not get an error code in the source blade." + strDetail;
                                            break;
                                        case 17:
                                            strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Internal error: The LPAR Mover received a corrupted packet in the source blade." + strDetail;
                                            break;
                                        case 22:
                                            strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Internal error: The LPAR Mover could not get the RTC time." + strDetail;
                                            break;
                                        case 32:
                                            strMsg = MSG_USER_TERMINATED + strDetail;
                                            break;
                                        default:
                                            bErrDetaile = false;
                                            break;
                                    }
                                }
                                break;
                            // 0x4005 is the only table with code3 9, 14, 19 and 53. Like 0x4004,
                            // it has no entries for code3 3, 4 and 5, and for this code1 those end
                            // in the catch-all.
                            case 0x4005:
                                if (ui64code2 == 0)
                                {
                                    bErrDetaile = true;
                                    switch (ui64code3)
                                    {
                                        case 6:
                                            strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "IInternal error: The LPAR Mover could not set device states in the destination blade." + strDetail;
                                            break;
                                        case 7:
                                            strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Internal error: The LPAR Mover could not set memory contents in the destination blade." + strDetail;
                                            break;
                                        case 9:
                                            strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Internal error: The LPAR Mover could not set the TSC difference in the destination blade." + strDetail;
                                            break;
                                        case 14:
                                            strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Internal error: The LPAR Mover could not get the power state in the destination blade." + strDetail;
                                            break;
                                        case 15:
                                            strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Internal error: The LPAR Mover could not get an error code in the destination blade." + strDetail;
                                            break;
                                        case 17:
                                            strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Internal error: The LPAR Mover received a corrupted packet in the destination blade." + strDetail;
                                            break;
                                        case 19:
                                            strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Internal error: Failed in a pre-activation process." + strDetail;
                                            break;
                                        case 32:
                                            strMsg = MSG_USER_TERMINATED + strDetail;
                                            break;
                                        case 53:
                                            strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Internal error: Cannot find physical NIC port." + strDetail;
                                            break;
                                        default:
                                            bErrDetaile = false;
                                            break;
                                    }
                                }
                                break;
                            // The 0x5004/0x6004/0x7004 family is claimed here only for code3 17.
                            // With code3 2 the same code1 reaches the thread stage and gets the
                            // LPAR Mover refusal message.
                            case 0x5004:
                            case 0x6004:
                            case 0x7004:
                                if (ui64code2 == 0 && ui64code3 == 17)
                                {
                                    bErrDetaile = true;
                                    // 0x5004, 0x6004 and 0x7004 share this source-blade
                                    // corrupted-packet text with code3 17 under 0x3004 and 0x4004.
                                    // The 0x5005 group below uses the destination-blade wording.
                                    strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Internal error: The LPAR Mover received a corrupted packet in the source blade." + strDetail;
                                }
                                break;
                            // For the 0x5005 family, code3 17 and 32 are claimed here. Code3 2
                            // with code2 0 still passes to the thread stage, as it does for the
                            // 0x5004 family.
                            case 0x5005:
                            case 0x6005:
                            case 0x7005:
                                if (ui64code2 == 0 && ui64code3 == 17)
                                {
                                    bErrDetaile = true;
                                    strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Internal error: The LPAR Mover received a corrupted packet in the destination blade." + strDetail;
                                }
                                else if (ui64code2 == 0 && ui64code3 == 32)
                                {
                                    bErrDetaile = true;
                                    strMsg = MSG_USER_TERMINATED + strDetail;
                                }
                                break;
                            case 0x100805:
                                if (bDefaultCode)
                                {
                                    bErrDetaile = true;
                                    strMsg = "Check resource necessary for activate the destination LPAR.\r\n  part:     enough resource to activate\r\n"
                                        + MESSAGE_DISP_REASON + "The specified LPAR had been moved, but The Migration Service could not allocate enough resource to activate." + strDetail;
                                }
                                break;
                            case 0xF00C03:
                                if (bDefaultCode)
                                {
                                    bErrDetaile = true;
                                    strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Internal error: Migration Path is not specified." + strDetail;
                                }
                                break;
                            // Six code1 values share MSG_INTERNAL_ERROR in the default form.
                            // 0xF00D03 differs by one digit from 0xF00C03 above, which has its own
                            // path-not-specified text. It differs by a leading 2 from 0x2F00D03
                            // below, which reports an invalid path. When editing these labels,
                            // check that each value stays with its message.
                            case 0xF00D03:
                            case 0xF00E03:
                            case 0x1F00D03:
                            case 0x3F00D03:
                            case 0x5F00D03:
                            case 0x6F00D03:
                                if (bDefaultCode)
                                {
                                    bErrDetaile = true;
                                    strMsg = MSG_INTERNAL_ERROR + strDetail;
                                }
                                break;
                            case 0x1001002:
                                if (bDefaultCode)
                                {
                                    bErrDetaile = true;
                                    strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Connection refused or internal error" + strDetail;
                                }
                                break;
                            case 0x1002002:
                                if (bDefaultCode)
                                {
                                    bErrDetaile = true;
                                    strMsg = "Check the state of source HVM(Blade).\r\n" + MESSAGE_DISP_REASON + "Connection refused (MMS-Blade)" + strDetail;
                                }
                                break;
                            // The labels from 0x2001008002 to 0x2004008002 exceed 32 bits. They
                            // fit in this switch because ui64code1 is a ulong, and at this stage
                            // every label is compared with all 64 bits, with no mask.
                            case 0x1006002:
                            case 0x1006502:
                            case 0x2001008002:
                            case 0x2003008002:
                            case 0x2004008002:
                                if (bDefaultCode)
                                {
                                    bErrDetaile = true;
                                    strMsg = FORMAT_NETWORK_ERROR + MESSAGE_DISP_REASON + "Connection refused (MMS-Blade)" + strDetail;
                                }
                                break;
                            case 0x1007002:
                                if (bDefaultCode)
                                {
                                    bErrDetaile = true;
                                    strMsg = FORMAT_NETWORK_ERROR + MESSAGE_DISP_REASON + "The specified LPAR is not found." + strDetail;
                                }
                                break;
                            // Four pairs differ only by a 5 in the third hex digit from the right:
                            // 0x100A002/0x100A502, 0x200A002/0x200A502, 0x300A002/0x300A502 and
                            // 0x400A002/0x400A502. In the first three pairs, the text names the
                            // source blade for the value without the 5 and the destination blade
                            // for the value with it. The 0x400A pair also splits source and
                            // destination, in the wording of its configuration-file messages.
                            case 0x100A002:
                                if (bDefaultCode)
                                {
                                    bErrDetaile = true;
                                    strMsg = "Check Migration Path specified for source HVM.\r\n" + MESSAGE_DISP_REASON + "Invalid Migration Path was specified (Source Blade)." + strDetail;
                                }
                                break;
                            case 0x100A502:
                                if (bDefaultCode)
                                {
                                    bErrDetaile = true;
                                    strMsg = "Check Migration Path specified for destination HVM.\r\n" + MESSAGE_DISP_REASON + "Invalid Migration Path was specified (Destination Blade)." + strDetail;
                                }
                                break;
                            // These NVRAM and Flash Rom cases need code3 48 instead of the default
                            // form, and code2 must be exactly 0. With code3 48 and a non-zero
                            // code2, no later stage matches these code1 values, so the input ends
                            // in the catch-all.
                            case 0x1093006:
                            case 0x1093007:
                            case 0x1094006:
                                if (ui64code2 == 0 && ui64code3 == 48)
                                {
                                    bErrDetaile = true;
                                    strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Internal error: The HVM could not get the device(NVRAM) information." + strDetail;
                                }
                                break;
                            case 0x10B3006:
                            case 0x10B3007:
                            case 0x10B4006:
                                if (ui64code2 == 0 && ui64code3 == 48)
                                {
                                    bErrDetaile = true;
                                    strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Internal error: The HVM could not get the device(VFC Flash Rom) information." + strDetail;
                                }
                                break;
                            case 0x10E3006:
                                // Requires code2 to be exactly 52, not the usual zero.
                                if (ui64code2 == 52 && ui64code3 == 48)
                                {
                                    bErrDetaile = true;
                                    strMsg = MSG_SOURCE_DEACTIVATED + strDetail;
                                }
                                break;
                            case 0x2001002:
                            case 0x1005008002:
                                if (bDefaultCode)
                                {
                                    bErrDetaile = true;
                                    strMsg = FORMAT_VERSION_MATCHED + MESSAGE_DISP_REASON + "The specified method is not supported." + strDetail;
                                }
                                break;
                            case 0x2002002:
                                if (bDefaultCode)
                                {
                                    bErrDetaile = true;
                                    strMsg = "Check the state of destination HVM(Blade).\r\n" + MESSAGE_DISP_REASON + "Connection refused (MMS-Blade)" + strDetail;
                                }
                                break;
                            // The 0x2003006/0x2004006 and 0x2003007/0x2004007 pairs are the only
                            // cases that test the 0x15xx range. Worked example with code3 48:
                            // code2 0x15A2 masks to 0x1500 and gives the guest-OS text. Code2
                            // 0x1600 masks to 0x1600, fits in 32 bits, and becomes
                            // MSG_INTERNAL_ERROR. Code2 55 is special only in the 3006 pair.
                            case 0x2003006:
                            case 0x2004006:
                                // Tests run in this order: code2 55 first, then the 0x15xx range,
                                // then any code2 that fits in 32 bits, which is shown as an
                                // internal error. Larger code2 values set nothing and fall to the
                                // later stages.
                                if (ui64code3 == 48)
                                {
                                    if (ui64code2 == 55)
                                    {
                                        bErrDetaile = true;
                                        strMsg = MSG_SOURCE_DEACTIVATED + strDetail;
                                    }
                                    else if ((ui64code2 & MASK_NOT_LOW8) == 0x1500)
                                    {
                                        bErrDetaile = true;
                                        strMsg = "LPAR migration is canceled because any of shutdown, reboot and others is operated on a guest OS.\r\nExecute LPAR Migration again.\r\n"
                                            + MESSAGE_DISP_REASON + "Any of shutdown, reboot and others is operated on a guest OS." + strDetail;
                                    }
                                    else if ((ui64code2 & MASK_UPPER32) == 0)
                                    {
                                        bErrDetaile = true;
                                        strMsg = MSG_INTERNAL_ERROR + strDetail;
                                    }
                                }
                                break;
                            case 0x2003007:
                            case 0x2004007:
                                if (ui64code3 == 48)
                                {
                                    if ((ui64code2 & MASK_NOT_LOW8) == 0x1500)
                                    {
                                        bErrDetaile = true;
                                        strMsg = "LPAR migration is canceled because any of shutdown, reboot and others is operated on a guest OS.\r\nExecute LPAR Migration again.\r\n"
                                            + MESSAGE_DISP_REASON + "Any of shutdown, reboot and others is operated on a guest OS." + strDetail;
                                    }
                                    else if ((ui64code2 & MASK_UPPER32) == 0)
                                    {
                                        bErrDetaile = true;
                                        strMsg = MSG_INTERNAL_ERROR + strDetail;
                                    }
                                }
                                break;
                            case 0x200A002:
                                if (bDefaultCode)
                                {
                                    bErrDetaile = true;
                                    strMsg = FORMAT_VERSION_COMPATIBLE + MESSAGE_DISP_REASON + "Get blade information failed (Source Blade)." + strDetail;
                                }
                                break;
                            case 0x200A502:
                                if (bDefaultCode)
                                {
                                    bErrDetaile = true;
                                    strMsg = FORMAT_VERSION_COMPATIBLE + MESSAGE_DISP_REASON + "Get blade information failed (Destination Blade)." + strDetail;
                                }
                                break;
                            // For 0x2013006/0x2014006 with code3 48: code2 54 gives the rebooting
                            // text and 55 the deactivated text. Code2 0x1234 gives
                            // MSG_INTERNAL_ERROR, and 0x100000000 gives nothing here. No later
                            // stage lists these code1 values, so that last input ends in the
                            // catch-all.
                            case 0x2013006:
                            case 0x2014006:
                                if (ui64code3 == 48)
                                {
                                    // Checked before the generic internal-error test. Otherwise 54
                                    // and 55, which both fit in 32 bits, would be reported as
                                    // internal errors.
                                    if (ui64code2 == 54)
                                    {
                                        bErrDetaile = true;
                                        strMsg = "LPAR migration is canceled because a source LPAR is rebooting.\r\nExecute LPAR Migration again.\r\n"
                                            + MESSAGE_DISP_REASON + "A source LPAR is rebooting." + strDetail;
                                    }
                                    else if (ui64code2 == 55)
                                    {
                                        bErrDetaile = true;
                                        strMsg = MSG_SOURCE_DEACTIVATED + strDetail;
                                    }
                                    else if ((ui64code2 & MASK_UPPER32) == 0)
                                    {
                                        bErrDetaile = true;
                                        strMsg = MSG_INTERNAL_ERROR + strDetail;
                                    }
                                }
                                break;
                            // This long list shares one rule: only code2 that fits in 32 bits with
                            // code3 48 is shown as an internal error. Other combinations go on to
                            // the later stages.
                            case 0x2013007: case 0x2014007:
                            case 0x2023006: case 0x2023007: case 0x2024006: case 0x2024007:
                            case 0x2033006: case 0x2033007: case 0x2034006: case 0x2034007:
                            case 0x2043006: case 0x2043007: case 0x2044006: case 0x2044007:
                            case 0x2053006: case 0x2053007: case 0x2054006: case 0x2054007:
                            case 0x2143006: case 0x2143007: case 0x2144006: case 0x2144007:
                            case 0x2153006: case 0x2153007: case 0x2154006: case 0x2154007:
                            case 0x2163006: case 0x2163007: case 0x2164006: case 0x2164007:
                            case 0x2173006: case 0x2173007: case 0x2174006: case 0x2174007:
                            case 0x2183006: case 0x2183007: case 0x2184006: case 0x2184007:
                            case 0x2193006: case 0x2193007: case 0x2194006: case 0x2194007:
                            case 0x21A3006: case 0x21A3007: case 0x21A4006: case 0x21A4007:
                            case 0x21B3006: case 0x21B3007: case 0x21B4006: case 0x21B4007:
                            case 0x21C3006: case 0x21C3007: case 0x21C4006: case 0x21C4007:
                            case 0x21D3006: case 0x21D3007: case 0x21D4006: case 0x21D4007:
                            case 0x21E3006: case 0x21E3007: case 0x21E4006: case 0x21E4007:
                            case 0x21F3006: case 0x21F3007: case 0x21F4006: case 0x21F4007:
                            case 0x2203006: case 0x2203007: case 0x2204006: case 0x2204007:
                            case 0x2213006: case 0x2213007: case 0x2214006: case 0x2214007:
                            case 0x2223006: case 0x2223007: case 0x2224006: case 0x2224007:
                            case 0x2233006: case 0x2233007: case 0x2234006: case 0x2234007:
                            case 0x2243006: case 0x2243007: case 0x2244006: case 0x2244007:
                            case 0x2A03006: case 0x2A03007: case 0x2A04006: case 0x2A04007:
                            case 0x2A13006: case 0x2A13007: case 0x2A14006: case 0x2A14007:
                            case 0x2A23006: case 0x2A23007: case 0x2A24006: case 0x2A24007:
                            case 0x2A33006: case 0x2A33007: case 0x2A34006: case 0x2A34007:
                            case 0x2A43006: case 0x2A43007: case 0x2A44006: case 0x2A44007:
                            case 0x2A53006: case 0x2A53007: case 0x2A54006: case 0x2A54007:
                            case 0x2A63006: case 0x2A63007: case 0x2A64006: case 0x2A64007:
                            case 0x2A73006: case 0x2A73007: case 0x2A74006: case 0x2A74007:
                            case 0x2A83006: case 0x2A83007: case 0x2A84006: case 0x2A84007:
                            case 0x2A93006: case 0x2A93007: case 0x2A94006: case 0x2A94007:
                            // The 0x2AA4006, 0x2AC4006, 0x2AD4006 and 0x2AE4006 variants are
                            // missing here on purpose. They have their own case below, which also
                            // recognises code2 61.
                            case 0x2AA3006: case 0x2AA3007: case 0x2AA4007:
                            case 0x2AC3006: case 0x2AC3007: case 0x2AC4007:
                            case 0x2AD3006: case 0x2AD3007: case 0x2AD4007:
                            case 0x2AE3006: case 0x2AE3007: case 0x2AE4007:
                            case 0x2B03006: case 0x2B03007: case 0x2B04006: case 0x2B04007:
                            case 0x2B13006: case 0x2B13007: case 0x2B14006: case 0x2B14007:
                            case 0x2B23006: case 0x2B23007: case 0x2B24006: case 0x2B24007:
                            case 0x2B33006: case 0x2B33007: case 0x2B34006: case 0x2B34007:
                            case 0x2B43006: case 0x2B43007: case 0x2B44006: case 0x2B44007:
                            case 0x2B53006: case 0x2B53007: case 0x2B54006: case 0x2B54007:
                            case 0x2B63006: case 0x2B63007: case 0x2B64006: case 0x2B64007:
                            case 0x2B73006: case 0x2B73007: case 0x2B74006: case 0x2B74007:
                            case 0x2E13006: case 0x2E13007: case 0x2E14006: case 0x2E14007:
                            case 0x2E23006: case 0x2E23007: case 0x2E24006: case 0x2E24007:
                            case 0x2E33006: case 0x2E33007: case 0x2E34006: case 0x2E34007:
                            // C# rejects duplicate case labels, so each code1 value can sit in
                            // only one case of this switch. To handle one of these values
                            // separately, it has to be removed from this list. That is why
                            // 0x2FF4006 is absent from this row and 0x3003006 and 0x3004006 from
                            // the next: each has its own case further down.
                            case 0x2FF3006: case 0x2FF3007: case 0x2FF4007:
                            case 0x3003007: case 0x3004007:
                            case 0x4003006: case 0x4003007: case 0x4004006: case 0x4004007:
                                // bUpperZero48 combines both conditions. A code3 other than 48, or
                                // a code2 above 0xFFFFFFFF, leaves the flag false. None of the
                                // code1 values in this list appears in a later stage, so such
                                // inputs reach the catch-all.
                                if (bUpperZero48)
                                {
                                    bErrDetaile = true;
                                    strMsg = MSG_INTERNAL_ERROR + strDetail;
                                }
                                break;
                            // With code3 48, code2 61 selects MSG_SOURCE_BOOTING for these four
                            // values. The number is decimal, so it arrives as the hex field
                            // "000000000000003D". A field reading "0000000000000061" is 97 and
                            // gets MSG_INTERNAL_ERROR instead.
                            case 0x2AA4006:
                            case 0x2AC4006:
                            case 0x2AD4006:
                            case 0x2AE4006:
                                if (ui64code3 == 48)
                                {
                                    if (ui64code2 == 61)
                                    {
                                        bErrDetaile = true;
                                        strMsg = MSG_SOURCE_BOOTING + strDetail;
                                    }
                                    else if ((ui64code2 & MASK_UPPER32) == 0)
                                    {
                                        bErrDetaile = true;
                                        strMsg = MSG_INTERNAL_ERROR + strDetail;
                                    }
                                }
                                break;
                            // Worked example for this case with code3 48. Code2 0x1634 masks to
                            // 0x1600 and gives the HBA-change text; 41 gives the same text. Code2
                            // 51 gives MSG_SOURCE_BOOTING, 0x505 the Migration WWN text, and 0x206
                            // falls to MSG_FC_ERROR. Once bUpperZero48 holds, none of the four
                            // 0x2AB cases leaves the flag false.
                            case 0x2AB3006:
                                if (bUpperZero48)
                                {
                                    bErrDetaile = true;
                                    // Any code2 in 0x1600–0x16FF counts as an FC-HBA status
                                    // change. It is tested before the exact values. This break
                                    // leaves the whole code1 switch, and the flag is already set.
                                    if ((ui64code2 & MASK_NOT_LOW8) == 0x1600)
                                    {
                                        strMsg = MSG_FC_HBA_CHANGED + strDetail;
                                        break;
                                    }
                                    // The labels mix number bases: 40, 41 and 51 are decimal,
                                    // while 0x505 is hex, that is 1285.
                                    switch (ui64code2)
                                    {
                                        case 40:
                                        case 41:
                                            strMsg = MSG_FC_HBA_CHANGED + strDetail;
                                            break;
                                        case 51:
                                            strMsg = MSG_SOURCE_BOOTING + strDetail;
                                            break;
                                        case 0x505:
                                            strMsg = "Unable to perform migration.\r\nCheck if the security setting for SAN is correct to access storage from source server blade with Migration WWN.\r\n"
                                                + MESSAGE_DISP_REASON + "The target FC port did not accept the Migration WWN." + strDetail;
                                            break;
                                        // Every other code2 that reaches this point is reported as
                                        // a generic FC error, so this case always produces a
                                        // message.
                                        default:
                                            strMsg = MSG_FC_ERROR + strDetail;
                                            break;
                                    }
                                }
                                break;
                            case 0x2AB3007:
                                if (bUpperZero48)
                                {
                                    bErrDetaile = true;
                                    // Here, unlike 0x2AB3006, codes 40 and 41 are not treated as
                                    // an HBA change. They end up as a generic FC error.
                                    if ((ui64code2 & MASK_NOT_LOW8) == 0x1600)
                                    {
                                        strMsg = MSG_FC_HBA_CHANGED + strDetail;
                                    }
                                    else if (ui64code2 == 0x205)
                                    {
                                        strMsg = MSG_ZONING + strDetail;
                                    }
                                    else if (ui64code2 == 0x300)
                                    {
                                        strMsg = MSG_SAME_FC_PORT + strDetail;
                                    }
                                    else
                                    {
                                        strMsg = MSG_FC_ERROR + strDetail;
                                    }
                                }
                                break;
                            case 0x2AB4006:
                                if (bUpperZero48)
                                {
                                    bErrDetaile = true;
                                    // Same ordering as 0x2AB3006: the 0x16xx range first, then the
                                    // exact values, with every remaining code2 reported as an FC
                                    // error.
                                    if ((ui64code2 & MASK_NOT_LOW8) == 0x1600)
                                    {
                                        strMsg = MSG_FC_HBA_CHANGED + strDetail;
                                        break;
                                    }
                                    switch (ui64code2)
                                    {
                                        case 40:
                                        case 41:
                                            strMsg = MSG_FC_HBA_CHANGED + strDetail;
                                            break;
                                        case 51:
                                        case 61:
                                            strMsg = MSG_SOURCE_BOOTING + strDetail;
                                            break;
                                        // Code2 53 here gives the device-data bandwidth text, as
                                        // it does under 0x2FF4006. Under 0x3004006 the same code2
                                        // 53 gets the memory-data text. The meaning of a code2
                                        // value therefore depends on the code1 it comes with.
                                        case 53:
                                            strMsg = MSG_DEVICE_BANDWIDTH + strDetail;
                                            break;
                                        case 56:
                                            strMsg = "Unable to perform migration.\r\n" + MESSAGE_DISP_REASON + "LPARs configuring a cluster are not supported." + strDetail;
                                            break;
                                        case 57:
                                            strMsg = "LPAR migration is canceled because a timeout for accessing to a SAN occurs.\r\nExecute LPAR Migration again.\r\n"
                                                + MESSAGE_DISP_REASON + "SAN access timeout (Migration WWN)." + strDetail;
                                            break;
                                        case 0x505:
                                            strMsg = "Unable to perform migration.\r\nCheck if the security setting for SAN is correct to access from source server blade with Migration WWN to storage.\r\n"
                                                + MESSAGE_DISP_REASON + "The target FC port did not accept the Migration WWN." + strDetail;
                                            break;
                                        // 0xF0A, which is 3850, is recognised only under
                                        // 0x2AB4006. Under the other three 0x2AB cases it falls to
                                        // MSG_FC_ERROR.
                                        case 0xF0A:
                                            strMsg = MSG_WWN_IN_USE + strDetail;
                                            break;
                                        default:
                                            strMsg = MSG_FC_ERROR + strDetail;
                                            break;
                                    }
                                }
                                break;
                            // 0x2AB4007 is the only one of the four that gives code2 57 the vfcWWN
                            // wording. 0x2AB4006 gives 57 the Migration WWN wording, and the two
                            // 0x2AB3xxx cases report 57 as MSG_FC_ERROR.
                            case 0x2AB4007:
                                if (bUpperZero48)
                                {
                                    bErrDetaile = true;
                                    if ((ui64code2 & MASK_NOT_LOW8) == 0x1600)
                                    {
                                        strMsg = MSG_FC_HBA_CHANGED + strDetail;
                                    }
                                    else if (ui64code2 == 57)
                                    {
                                        strMsg = "LPAR migration is canceled because a timeout for accessing to a SAN occurs.\r\nExecute LPAR Migration again.\r\n"
                                            + MESSAGE_DISP_REASON + "SAN access timeout (vfcWWN)." + strDetail;
                                    }
                                    else if (ui64code2 == 0x205)
                                    {
                                        strMsg = MSG_ZONING + strDetail;
                                    }
                                    else if (ui64code2 == 0x300)
                                    {
                                        strMsg = MSG_SAME_FC_PORT + strDetail;
                                    }
                                    else
                                    {
                                        strMsg = MSG_FC_ERROR + strDetail;
                                    }
                                }
                                break;
                            case 0x2F00D03:
                                if (bDefaultCode)
                                {
                                    bErrDetaile = true;
                                    strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Internal error: Invalid Migration Path was specified." + strDetail;
                                }
                                break;
                            // This case has the same shape as 0x2013006, with one special value.
                            // Code2 53 with code3 48 gives MSG_DEVICE_BANDWIDTH, and any other
                            // code2 that fits in 32 bits gives MSG_INTERNAL_ERROR. A larger code2
                            // ends in the catch-all.
                            case 0x2FF4006:
                                if (ui64code3 == 48)
                                {
                                    if (ui64code2 == 53)
                                    {
                                        bErrDetaile = true;
                                        strMsg = MSG_DEVICE_BANDWIDTH + strDetail;
                                    }
                                    else if ((ui64code2 & MASK_UPPER32) == 0)
                                    {
                                        bErrDetaile = true;
                                        strMsg = MSG_INTERNAL_ERROR + strDetail;
                                    }
                                }
                                break;
                            case 0x3001002:
                                if (bDefaultCode)
                                {
                                    bErrDetaile = true;
                                    strMsg = "Check the installation environment.\r\n" + MESSAGE_DISP_REASON + "A syntax error occurs when the MMS read a configuration file (mg_mng.conf)." + strDetail;
                                }
                                break;
                            case 0x3002002:
                                if (bDefaultCode)
                                {
                                    bErrDetaile = true;
                                    // The busy-blade text is shared with code1 0xF00303 in the
                                    // thread stage and with recovery reason 0x01 in the 0x90000203
                                    // decoder. Each copy is written out in full, so changing one
                                    // does not change the others.
                                    strMsg = "Migration is being performed on the server blade.\r\nWait until the end of the migration, and retry.\r\n"
                                        + MESSAGE_DISP_REASON + "The specified blade is busy." + strDetail;
                                }
                                break;
                            case 0x3003006:
                                if (bUpperZero48)
                                {
                                    bErrDetaile = true;
                                    // In this case code2 48 has its own message. Every other code2
                                    // that fits in 32 bits is an internal error.
                                    if (ui64code2 == 48)
                                    {
                                        strMsg = MSG_MEMORY_RENEWING + strDetail;
                                    }
                                    else
                                    {
                                        strMsg = MSG_INTERNAL_ERROR + strDetail;
                                    }
                                }
                                break;
                            // 0x3004006 adds code2 53 to the 0x3003006 rule. bUpperZero48 is
                            // checked first, so the memory-renewing text needs the pair code2 48,
                            // code3 48. Code2 48 with code3 1 claims nothing and ends in the
                            // catch-all.
                            case 0x3004006:
                                if (bUpperZero48)
                                {
                                    bErrDetaile = true;
                                    if (ui64code2 == 48)
                                    {
                                        strMsg = MSG_MEMORY_RENEWING + strDetail;
                                    }
                                    else if (ui64code2 == 53)
                                    {
                                        strMsg = "LPAR migration is canceled.\r\nCheck if an available bandwidth in a migration path is enough to transfer memory data and then execute LPAR Migration again.\r\n"
                                            + MESSAGE_DISP_REASON + "Transferring memory data could not be completed within an LPAR suspension period." + strDetail;
                                    }
                                    else
                                    {
                                        strMsg = MSG_INTERNAL_ERROR + strDetail;
                                    }
                                }
                                break;
                            case 0x300A002:
                                if (bDefaultCode)
                                {
                                    bErrDetaile = true;
                                    strMsg = FORMAT_BLADE_CONFIG + "  part:     Migration Path (NIC)\r\n" + MESSAGE_DISP_REASON + "The specified NIC was not found (Source Blade)." + strDetail;
                                }
                                break;
                            case 0x300A502:
                                if (bDefaultCode)
                                {
                                    bErrDetaile = true;
                                    strMsg = FORMAT_BLADE_CONFIG + "  part:     Migration Path (NIC)\r\n" + MESSAGE_DISP_REASON + "The specified NIC was not found (Destination Blade)." + strDetail;
                                }
                                break;
                            case 0x3504006:
                            case 0x3504007:
                                // Needs code2 exactly 47 together with code3 48.
                                if (ui64code2 == 47 && ui64code3 == 48)
                                {
                                    bErrDetaile = true;
                                    strMsg = "Someone canceled LPAR migration.\r\n" + MESSAGE_DISP_REASON + "User Cancel." + strDetail;
                                }
                                break;
                            case 0x4001002:
                                if (bDefaultCode)
                                {
                                    bErrDetaile = true;
                                    strMsg = "Check the installation environment.\r\n" + MESSAGE_DISP_REASON
                                        + "This LPAR Migration was canceled because the MMS has already assigned every reserved IP to NIC adapter for other migration. Please wait until another migration is completed." + strDetail;
                                }
                                break;
                            case 0x4002002:
                                if (bDefaultCode)
                                {
                                    bErrDetaile = true;
                                    strMsg = "Wait until another operation is completed, and retry.\r\n" + MESSAGE_DISP_REASON + "The specified blade is busy." + strDetail;
                                }
                                break;
                            case 0x400A002:
                                if (bDefaultCode)
                                {
                                    bErrDetaile = true;
                                    strMsg = "Check the installation environment.\r\n" + MESSAGE_DISP_REASON + "Invalid Migration Path of source blade in configuration file (mg_mng.conf)." + strDetail;
                                }
                                break;
                            case 0x400A502:
                                if (bDefaultCode)
                                {
                                    bErrDetaile = true;
                                    strMsg = "Check the installation environment.\r\n" + MESSAGE_DISP_REASON + "Invalid Migration Path of destination blade in configuration file (mg_mng.conf)." + strDetail;
                                }
                                break;
                            case 0x4F00D03:
                                if (bDefaultCode)
                                {
                                    bErrDetaile = true;
                                    strMsg = FORMAT_BLADE_CONFIG + "  part:     Migration Path\r\n" + MESSAGE_DISP_REASON + "The specified Migration Path collides with the Management Path Settings." + strDetail;
                                }
                                break;
                            case 0x5002002:
                                if (bDefaultCode)
                                {
                                    bErrDetaile = true;
                                    strMsg = "Check the source and destination LPAR configuration.\r\n  part:     LPAR No.\r\n" + MESSAGE_DISP_REASON + "The specified LPAR is invalid." + strDetail;
                                }
                                break;
                            case 0x500B002:
                                if (bDefaultCode)
                                {
                                    bErrDetaile = true;
                                    strMsg = "Check the specified migration path of source and destination HVM.\r\n(You can check the condition by clicking Migration-show config.)\r\n  part:     Migration Path\r\n"
                                        + MESSAGE_DISP_REASON + "Can not assign the same IP for the source and the destination." + strDetail;
                                }
                                break;
                            case 0x6002002:
                                if (bDefaultCode)
                                {
                                    bErrDetaile = true;
                                    strMsg = "Execute Recovery for the LPAR, and retry.\r\n" + MESSAGE_DISP_REASON + "The specified LPAR requires to be recovered." + strDetail;
                                }
                                break;
                            case 0x6004002:
                                if (bDefaultCode)
                                {
                                    bErrDetaile = true;
                                    strMsg = "Check if a source HVM is connected to a network.\r\nConnect the source HVM to a network and retry.\r\n"
                                        + MESSAGE_DISP_REASON + "Connection refused (MMS-Source HVM)." + strDetail;
                                }
                                break;
                            case 0x7002002:
                                if (bDefaultCode)
                                {
                                    bErrDetaile = true;
                                    strMsg = MSG_WWN_IN_USE + strDetail;
                                }
                                break;
                            case 0x7004002:
                                if (bDefaultCode)
                                {
                                    bErrDetaile = true;
                                    strMsg = "Check if a destination HVM is connected to a network.\r\nConnect the destination HVM to a network and retry.\r\n"
                                        + MESSAGE_DISP_REASON + "Connection refused (MMS-Destination HVM)." + strDetail;
                                }
                                break;
                            case 0xFF002002:
                                if (bDefaultCode)
                                {
                                    bErrDetaile = true;
                                    strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Internal error: Cannnot Inhibit LPAR Operation." + strDetail;
                                }
                                break;
                            // The 0x10xx008002 labels differ only in the two hex digits just above
                            // 0x008002, from 0x1001008002 to 0x1011008002. 0x1009008002 to
                            // 0x100D008002 have no case in any stage and end in the catch-all.
                            // 0x1005008002 is handled above, together with 0x2001002.
                            case 0x1001008002:
                                if (bDefaultCode)
                                {
                                    bErrDetaile = true;
                                    strMsg = FORMAT_BLADE_CONFIG + "  part:     HVM version\r\n" + MESSAGE_DISP_REASON + "The HVM version is mismatched between the source and the destination." + strDetail;
                                }
                                break;
                            case 0x1002008002:
                                if (bDefaultCode)
                                {
                                    bErrDetaile = true;
                                    strMsg = FORMAT_BLADE_CONFIG + "  part:     HVM(migration) version\r\n" + MESSAGE_DISP_REASON + "The migration version is mismatched between the source and the destination." + strDetail;
                                }
                                break;
                            case 0x1003008002:
                                if (bDefaultCode)
                                {
                                    bErrDetaile = true;
                                    strMsg = FORMAT_BLADE_CONFIG + "  part:     type of blade\r\n" + MESSAGE_DISP_REASON + "The type of blade is mismatched between the source and the destination." + strDetail;
                                }
                                break;
                            case 0x1004008002:
                                if (bDefaultCode)
                                {
                                    bErrDetaile = true;
                                    strMsg = FORMAT_LPAR_CONFIG + "  part:     Dedicated devices\r\n" + MESSAGE_DISP_REASON + "The source LPAR has some dedicated devices." + strDetail;
                                }
                                break;
                            case 0x1006008002:
                                if (bDefaultCode)
                                {
                                    bErrDetaile = true;
                                    strMsg = FORMAT_BLADE_CONFIG + "  part:     type of chipset\r\n" + MESSAGE_DISP_REASON + "The type of chipset on the destination blade is different from the source chipset." + strDetail;
                                }
                                break;
                            case 0x1007008002:
                                if (bDefaultCode)
                                {
                                    bErrDetaile = true;
                                    // This is the one stage-1 text that gives two reasons with its
                                    // own "reason1:" and "reason2:" labels instead of
                                    // MESSAGE_DISP_REASON. The first VF NIC message further down
                                    // does the same.
                                    strMsg = FORMAT_BLADE_CONFIG + "  part:     device configuration or EFI Version\r\n"
                                        + "  reason1: could not attach the shared FC in the destination blade because there is not FC Card on the slot, which is on the same location in the source blade, in the destination blade.\r\n"
                                        + "  reason2: EFI Version is mismatched." + strDetail;
                                }
                                break;
                            case 0x1008008002:
                                if (bDefaultCode)
                                {
                                    bErrDetaile = true;
                                    strMsg = "Please execute Update, and retry\r\n" + MESSAGE_DISP_REASON + "The destination HVM has not supported a LPAR Migration with a processor group." + strDetail;
                                }
                                break;
                            case 0x100E008002:
                                if (bDefaultCode)
                                {
                                    bErrDetaile = true;
                                    strMsg = FORMAT_BLADE_CONFIG + "  part:     CPUIDs\r\n" + MESSAGE_DISP_REASON + "The CPUIDs on the destination blade is different from the source CPUIDs." + strDetail;
                                }
                                break;
                            case 0x100F008002:
                                if (bDefaultCode)
                                {
                                    bErrDetaile = true;
                                    strMsg = FORMAT_BLADE_CONFIG + "  part:     CPUIDs (AES-NI, PCLMULQDQ)\r\n" + MESSAGE_DISP_REASON + "The CPUIDs on the destination blade is different from the source CPUIDs." + strDetail;
                                }
                                break;
                            case 0x1010008002:
                                if (bDefaultCode)
                                {
                                    bErrDetaile = true;
                                    strMsg = FORMAT_BLADE_CONFIG + "  part:     CPUIDs (Frequency)\r\n" + MESSAGE_DISP_REASON + "The CPUIDs on the destination blade is different from the source CPUIDs." + strDetail;
                                }
                                break;
                            case 0x1011008002:
                                if (bDefaultCode)
                                {
                                    bErrDetaile = true;
                                    strMsg = FORMAT_BLADE_CONFIG + "  part:     HBA Version\r\n" + MESSAGE_DISP_REASON + "This FibreChannel F/W version does not support Concurrent Maintenance." + strDetail;
                                }
                                break;
                            case 0x2002008002:
                                if (bDefaultCode)
                                {
                                    bErrDetaile = true;
                                    strMsg = FORMAT_LPAR_CONFIG + "  part:     LPAR status\r\n" + MESSAGE_DISP_REASON + "could not accept a migration with a corrupted LPAR." + strDetail;
                                }
                                break;
                            case 0x60000001003002:
                                // Only an exact code2 of 1 is accepted, which is narrower than
                                // bDefaultCode. Anything else goes on to the masked
                                // LPAR-definition stage, where 0x60000000003002 with code3 1 gives
                                // a generic message.
                                if (ui64code2 == 1 && ui64code3 == 1)
                                {
                                    bErrDetaile = true;
                                    strMsg = FORMAT_LPAR_CONFIG + "  part:     VC\r\n" + MESSAGE_DISP_REASON
                                        + "Unable to define the LPAR because the Virtual-Console on the specified LPAR has an unexpected condition." + strDetail;
                                }
                                break;
                            // Like 0x60000001003002, this case needs an exact code2, here 2. With
                            // another code2 and code3 1, it reduces to 0x60000000003002 in the
                            // LPAR-definition stage and gets the generic attribute text.
                            case 0x60000004003002:
                                if (ui64code2 == 2 && ui64code3 == 1)
                                {
                                    bErrDetaile = true;
                                    strMsg = FORMAT_LPAR_CONFIG + "  part:     VC\r\n" + MESSAGE_DISP_REASON
                                        + "Unable to define the LPAR because the Virtual-Console on the specified blade not empty." + strDetail;
                                }
                                break;
                            case 0x70000001003002:
                                // Here code2 is not checked, so any code2 with code3 1 matches.
                                if (ui64code3 == 1)
                                {
                                    bErrDetaile = true;
                                    strMsg = "Check the destination HVM(Blade) configuration.\r\n  part:     Processor Group\r\n" + MESSAGE_DISP_REASON
                                        + "could not define a LPAR because the specified processor group has not been defined." + strDetail;
                                }
                                break;
                            // This case does not check code2 either. With a code3 other than 1,
                            // the LPAR-definition stage reduces it to 0x70000000003002, which has
                            // no case. No later stage matches it, so it ends in the catch-all.
                            case 0x70000002003002:
                                if (ui64code3 == 1)
                                {
                                    bErrDetaile = true;
                                    strMsg = "Check the state of destination HVM(Blade), and retry.\r\n  part:   Processor Group\r\n" + MESSAGE_DISP_REASON
                                        + "could not define a LPAR because the specified processor group is busy." + strDetail;
                                }
                                break;
                            // The three 0x8000000x003002 cases look only at code3, and code2 may
                            // hold anything. With another code3 they reduce to 0x80000000003002,
                            // which has no case in the LPAR-definition stage either.
                            case 0x80000001003002:
                                if (ui64code3 == 1)
                                {
                                    bErrDetaile = true;
                                    strMsg = FORMAT_LPAR_CONFIG + "  part:     processors\r\n" + MESSAGE_DISP_REASON
                                        + "The destination LPAR will not be activated because there is not enough CPUs in the destination blade." + strDetail;
                                }
                                break;
                            case 0x80000002003002:
                                if (ui64code3 == 1)
                                {
                                    bErrDetaile = true;
                                    strMsg = FORMAT_LPAR_CONFIG + "  part:     memory\r\n" + MESSAGE_DISP_REASON
                                        + "The destination LPAR will not be activated because there is not enough memory in the destination blade." + strDetail;
                                }
                                break;
                            case 0x80000003003002:
                                if (ui64code3 == 1)
                                {
                                    bErrDetaile = true;
                                    strMsg = FORMAT_LPAR_CONFIG + "  part:     memory\r\n" + MESSAGE_DISP_REASON
                                        + "The destination LPAR will not be activated because there is not enough memory in the destination blade to be due to memory fragmentation." + strDetail;
                                }
                                break;
                            case 0x80000004003002:
                                // Only the exact code2 0x20000B is recognised. Other values fall
                                // through to the masked stage below.
                                if (ui64code2 == 0x20000B && ui64code3 == 1)
                                {
                                    bErrDetaile = true;
                                    strMsg = "Check the configuration for destination LPAR.\r\n(You can check the condition by clicking Migration-show config.)\r\n  part:     Number of activated LPAR\r\n"
                                        + MESSAGE_DISP_REASON + "LPAR can not be activated because the maximum number of activatable LPARs are activated." + strDetail;
                                }
                                break;
                            // With a code3 other than 1, this code1 reduces to 0xF0000000003002 in
                            // the LPAR-definition stage. That value has no case, so the input ends
                            // in the catch-all.
                            case 0xFFFFFFFF003002:
                                if (ui64code3 == 1)
                                {
                                    bErrDetaile = true;
                                    strMsg = FORMAT_NETWORK_ERROR + MESSAGE_DISP_REASON + "Connection refused (MMS-Blade)." + strDetail;
                                }
                                break;
                            // Any code1 with no exact case lands here with the flag still false.
                            // This is how every code1 that stage 1 does not list reaches the
                            // masked tables below.
                            default:
                                break;
                        }
                        // Stage 1 gave a message, so all remaining stages are skipped.
                        if (bErrDetaile)
                        {
                            // This break belongs to the outer uiCode switch, not to the code1
                            // switch that just ended. Control goes straight to the end of the try
                            // block, keeping the stage-1 text.
                            break;
                        }

                        /* encrypted communication */
                        if (ui64code2 == 0 && ui64code3 == 0x301)
                        {
                            // The flag is raised before the lookup and cleared in the default, so
                            // an unlisted code1 with code3 0x301 still moves on. Code3 0x301
                            // selects this table and 0x300 selects the OpenSSL-context check near
                            // the end, so the two never overlap.
                            bErrDetaile = true;
                            // Bits 8–15 of code1 are ignored here, so one case covers all 256
                            // values of that byte. For example, 0x7010101000A04 masks to
                            // 0x7010101000004.
                            switch (ui64code1 & 0xFFFFFFFFFFFF00FF)
                            {
                                // The mask keeps the low byte, so each label's last two digits
                                // must match exactly; all labels but one end in 04. Only the byte
                                // above them is free.
                                case 0x5020201000004:
                                    strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Internal error. The OpenSSL session failed to be initialized as a result of a specification error of an encription suite." + strDetail;
                                    break;
                                case 0x5020202000004:
                                    strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Internal error. The OpenSSL session failed to be initialized as a result of a specification error of a TCP socket for telecommunication." + strDetail;
                                    break;
                                case 0x7010101000004:
                                    strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Internal error. The OpenSSL session failed to be initialized as a result of a specification error of a structure." + strDetail;
                                    break;
                                case 0x7010105000004:
                                    strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Internal error. The OpenSSL session failed to be initialized as a result of a specification error of a socket discriptor." + strDetail;
                                    break;
                                case 0x7010106000004:
                                    strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Internal error. The OpenSSL session failed to be initialized as a result of a specification error of the layer for chain inspection." + strDetail;
                                    break;
                                case 0x7010402000004:
                                    strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Internal error. The OpenSSL session failed to be initialized as a result that the context structure has not been initialized." + strDetail;
                                    break;
                                case 0x7010403000004:
                                    strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Internal error. The Open SSL session failed to be initialized as a result of a specification error of a security strength." + strDetail;
                                    break;
                                case 0x7010404000004:
                                    strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Internal error. The Open SSL session failed to be initialized as a result of a specification error of an option for certification verification." + strDetail;
                                    break;
                                case 0x7020207000004:
                                    strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Internal error. The Open SSL session failed to be initialized as a result of an SSL initialization error." + strDetail;
                                    break;
                                case 0x7020208000004:
                                    strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Internal error. The Open SSL session failed to be initialized as a result of a specification error of a session cache." + strDetail;
                                    break;
                                // 0x9020304000005 is the only label in this table whose low byte
                                // is 05. An input of 0x9020304000004 therefore reaches the
                                // default, finds no later match, and ends in the catch-all.
                                case 0x9020304000005:
                                case 0xA020304000004:
                                    strMsg = MSG_HANDSHAKE + strDetail;
                                    break;
                                case 0xA010101000004:
                                    strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Internal error owing to a problem of a handshake parameter: an SSL structure." + strDetail;
                                    break;
                                case 0xA010102000004:
                                case 0xA020305000004:
                                    strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Internal error owing to a problem of a handshake parameter: a socket timeout." + strDetail;
                                    break;
                                // The mask clears bits 8–15, which are already zero in this label.
                                // Inputs such as 0xFFFFFFFF00AB04 with code3 0x301 therefore also
                                // select it.
                                case 0xFFFFFFFF000004:
                                    strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Internal error. The LPAR Mover thread could not allocate the SSL structure to part of the memory area on the HVM." + strDetail;
                                    break;
                                // An unlisted code1 clears the flag so the later stages still get
                                // a chance.
                                default:
                                    bErrDetaile = false;
                                    break;
                            }
                        }
                        // This is the same early exit as after stage 1. Only a message from the
                        // encryption table arrives here with the flag set.
                        if (bErrDetaile)
                        {
                            break;
                        }

                        /* VF NIC */
                        if ((ui64code1 & 0xFFFFFF0000FFFFFF) == 0x3005 && ui64code2 == 0 && ui64code3 == 0x222)
                        {
                            // Worked trace for code1 0x3005, code2 0, code3 0x222. Stage 1 sets
                            // the flag for 0x3005, finds no 0x222 entry and clears it. The
                            // encryption stage declines because it needs code3 0x301. Here the
                            // mask leaves 0x3005 and this text is written. Code1 0x1234003005 also
                            // reaches it, since bits 24–39 are cleared.
                            strMsg = "The settings necessary to use VF NIC on the devices on the destination server blade aren't configured.\r\n"
                                + "Confirm the settings on the devices on the destination server blade.\r\n"
                                + "  reason1: SR-IOV isn't set to \"Enabled\" on the device.\r\n"
                                + "  reason2: The SR-IOV enabled device is set to dedicated mode." + strDetail;
                            // This stage writes its text and leaves the outer switch directly
                            // without raising bErrDetaile. Nothing after it reads the flag for
                            // these two checks.
                            break;
                        }
                        // Wider than the previous test: bits 24–47 are ignored, so 0xABCDEF003005
                        // also matches. code3 0x221 tells this case apart from the SR-IOV one
                        // above.
                        if ((ui64code1 & 0xFFFF000000FFFFFF) == 0x3005 && ui64code2 == 0 && ui64code3 == 0x221)
                        {
                            strMsg = "There aren't the same VF NICs on the destination server blade.\r\n"
                                + "Match the device configurations between the source and destination server blade.\r\n"
                                + MESSAGE_DISP_REASON + "There aren't the same VF NICs." + strDetail;
                            break;
                        }

                        /* destination LPAR definition */
                        switch (ui64code1 & 0xFFF0000000FFFFFF)
                        {
                            // The LPAR name, processor and memory reasons are valid only with
                            // code3 1. With any other code3, nothing is set and decoding
                            // continues.
                            case 0x10000000003002:
                                // The mask keeps the top three hex digits and the low six. Each
                                // case label therefore picks a kind by the digit in bits 52–55 and
                                // requires low bits 0x003002. For example, 0x10ABCDEF003002
                                // reduces to 0x10000000003002, and the digits in between are
                                // ignored.
                                if (ui64code3 != 1)
                                {
                                    // This break leaves only the LPAR-definition switch. The flag
                                    // check after it is still false, so the thread stage runs
                                    // next.
                                    break;
                                }
                                switch (ui64code2)
                                {
                                    // Every listed code2 has low 16 bits 0xFFFF and differs only
                                    // above them. That is why the default can use the low 16 bits
                                    // as a test for the whole family.
                                    case 0x1FFFF:
                                        bErrDetaile = true;
                                        strMsg = FORMAT_LPAR_CONFIG + "  part:     LPAR Name\r\n" + MESSAGE_DISP_REASON
                                            + "Unable to define the LPAR because the specified LPAR is the same LPAR name in the destination blade." + strDetail;
                                        break;
                                    case 0x2FFFF:
                                        bErrDetaile = true;
                                        strMsg = FORMAT_LPAR_CONFIG + "  part:     processors\r\n" + MESSAGE_DISP_REASON
                                            + "Unable to define the LPAR because there are not free processors in the destination blade." + strDetail;
                                        break;
                                    case 0x4FFFF:
                                        bErrDetaile = true;
                                        strMsg = FORMAT_LPAR_CONFIG + "  part:     memory\r\n" + MESSAGE_DISP_REASON
                                            + "Unable to define the LPAR because there is not enough memory in the destination blade." + strDetail;
                                        break;
                                    case 0xAFFFF:
                                        bErrDetaile = true;
                                        strMsg = FORMAT_LPAR_CONFIG + "  part:     LPAR Name\r\n" + MESSAGE_DISP_REASON
                                            + "Unable to define a LPAR because the name of the specified LPAR is 'NO_NAME'." + strDetail;
                                        break;
                                    case 0xBFFFF:
                                        bErrDetaile = true;
                                        strMsg = FORMAT_LPAR_CONFIG + "  part:     VNIC Device Type\r\n" + MESSAGE_DISP_REASON
                                            + "Unable to define a LPAR because there have not accepted VNIC device type in the destination blade." + strDetail;
                                        break;
                                    default:
                                        // Bits 16–31 of code2 are ignored. Any code2 whose low 16
                                        // bits are 0xFFFF and whose top 32 bits are zero, apart
                                        // from the values listed above, gets the generic message.
                                        // For example, 0x7FFFF matches and 0x12340 does not.
                                        if ((ui64code2 & 0xFFFFFFFF0000FFFF) == 0xFFFF)
                                        {
                                            bErrDetaile = true;
                                            strMsg = FORMAT_LPAR_CONFIG + MESSAGE_DISP_REASON
                                                + "Unable to define the LPAR because the specified LPAR has an unexpected condition." + strDetail;
                                        }
                                        break;
                                }
                                break;
                            // The USB reason accepts any code2 and requires only code3 1. With
                            // other code3 values, decoding goes on.
                            case 0x20000000003002:
                                if (ui64code3 == 1)
                                {
                                    bErrDetaile = true;
                                    strMsg = FORMAT_LPAR_CONFIG + MESSAGE_DISP_REASON
                                        + "Unable to define a USB port on the LPAR because the specified USB has an unexpected condition." + strDetail;
                                }
                                break;
                            case 0x30000000003002:
                            {
                                // strCode2 is split by hex-digit position. Digits 0–7 are the VNIC
                                // id, 8–11 the reason code and 12–15 the VNIC number. For example,
                                // "0000000A00020003" gives id 10, code 2, number 3, which produces
                                // the VLAN message. code3 is not checked in this case.
                                string strVnicId = strCode2.Substring(0, 8);
                                string strVnicCode = strCode2.Substring(8, 4);
                                string strVnicNum = strCode2.Substring(12, 4);
                                uint uiVnicCode;
                                uint uiVnicId;
                                uint uiVnicNum;
                                // If a field cannot be parsed, it is set to uint.MaxValue. A
                                // 4-digit field cannot otherwise reach that value, so it safely
                                // marks a failed parse.
                                if (!uint.TryParse(strVnicCode, System.Globalization.NumberStyles.HexNumber, null, out uiVnicCode))
                                {
                                    uiVnicCode = uint.MaxValue;
                                }
                                if (!uint.TryParse(strVnicId, System.Globalization.NumberStyles.HexNumber, null, out uiVnicId))
                                {
                                    uiVnicId = uint.MaxValue;
                                }
                                if (!uint.TryParse(strVnicNum, System.Globalization.NumberStyles.HexNumber, null, out uiVnicNum))
                                {
                                    uiVnicNum = uint.MaxValue;
                                }
                                // Id and number are printed in decimal by ToString, not in the hex
                                // form they were read in. A field that failed to parse prints as
                                // 4294967295, and an id field reading "FFFFFFFF" prints the same.
                                switch (uiVnicCode)
                                {
                                    case 1:
                                        bErrDetaile = true;
                                        strMsg = FORMAT_LPAR_CONFIG + "  part:     VNIC\r\n          (VNICID=" + uiVnicId.ToString()
                                            + ", VNICNum=" + uiVnicNum.ToString() + ")\r\n"
                                            + MESSAGE_DISP_REASON + "There is not enough VNIC device to define a LPAR." + strDetail;
                                        break;
                                    case 2:
                                        bErrDetaile = true;
                                        strMsg = FORMAT_LPAR_CONFIG + "  part:     VLAN\r\n          (VNICID=" + uiVnicId.ToString()
                                            + ", VNICNum=" + uiVnicNum.ToString() + ")\r\n"
                                            + MESSAGE_DISP_REASON + "Unable to define a VNIC(VNICID) on the LPAR because the specified VNIC has VLAN tags which are not acceptable in the destination blade." + strDetail;
                                        break;
                                    // An unparsed reason code produces no message, and decoding
                                    // continues to the thread stage.
                                    case uint.MaxValue:
                                        break;
                                    // Any other reason code, such as 0x0007, claims the code with
                                    // the generic VNIC text. Only an unparsable reason field lets
                                    // decoding continue.
                                    default:
                                        bErrDetaile = true;
                                        strMsg = FORMAT_LPAR_CONFIG + "  part:     VNIC\r\n          (VNICID=" + uiVnicId.ToString()
                                            + ", VNICNum=" + uiVnicNum.ToString() + ")\r\n"
                                            + MESSAGE_DISP_REASON + "Unable to define the LPAR because the specified VNIC(VNICID) has an unexpected condition." + strDetail;
                                        break;
                                }
                                break;
                            }
                            case 0x40000000003002:
                            {
                                // strCode2 layout for shared FC: digits 4–5 are the PCI bus, 6–7
                                // the packed device/function byte, and 8–15 the FC code. The FC
                                // code spans the port in digits 8–11 and the slot in digits 12–15.
                                // Digits 0–3 are not read.
                                string strBus = strCode2.Substring(4, 2);
                                string strDevFunc = strCode2.Substring(6, 2);
                                string strFcCode = strCode2.Substring(8, 8);
                                string strPort = strCode2.Substring(8, 4);
                                string strSlot = strCode2.Substring(12, 4);
                                uint uiFcCode;
                                ushort usBusNumber;
                                ushort usPortNumber;
                                ushort usSlotNumber;
                                byte byDevFunc;
                                // Fields that fail to parse are set to all ones. These values show
                                // up in the message as they are.
                                if (!uint.TryParse(strFcCode, System.Globalization.NumberStyles.HexNumber, null, out uiFcCode))
                                {
                                    uiFcCode = uint.MaxValue;
                                }
                                if (!ushort.TryParse(strBus, System.Globalization.NumberStyles.HexNumber, null, out usBusNumber))
                                {
                                    usBusNumber = 0xFFFF;
                                }
                                if (!ushort.TryParse(strPort, System.Globalization.NumberStyles.HexNumber, null, out usPortNumber))
                                {
                                    usPortNumber = 0xFFFF;
                                }
                                if (!ushort.TryParse(strSlot, System.Globalization.NumberStyles.HexNumber, null, out usSlotNumber))
                                {
                                    usSlotNumber = 0xFFFF;
                                }
                                // If parsing fails, byDevFunc is left at 0, so device 0 and
                                // function 0 are shown.
                                byte.TryParse(strDevFunc, System.Globalization.NumberStyles.HexNumber, null, out byDevFunc);
                                // The device number is in bits 7–3 and the function in bits 2–0.
                                // For example, 0x1A gives device 3 and function 2.
                                byte byDevNumber = (byte)((byDevFunc & 0xF8) >> 3);
                                byte byFuncNumber = (byte)(byDevFunc & 0x07);

                                // This case always claims the code, whatever code3 and the parse
                                // results are.
                                bErrDetaile = true;
                                // An FC code of zero means no shared FC device at that
                                // bus/dev/func. Any other value, including a failed parse, is
                                // reported as a lack of VfcIDs on the given slot and port.
                                if (uiFcCode == 0)
                                {
                                    // Worked example: the code2 field "0000031A00000000" gives bus
                                    // 3, device 3, function 2 and FC code 0, so this branch
                                    // reports the missing device. "0000031A00020001" gives FC code
                                    // 0x20001, port 2 and slot 1, so the other branch reports slot
                                    // 1, port 2. All numbers are printed in decimal, so a bus of
                                    // 0x1F shows as 31.
                                    strMsg = FORMAT_LPAR_CONFIG + "  part:     shared FC\r\n          (Bus#=" + usBusNumber.ToString()
                                        + ", Dev#=" + byDevNumber.ToString()
                                        + ", Func#=" + byFuncNumber.ToString() + ")\r\n"
                                        + MESSAGE_DISP_REASON + "The destination blade does not have an installed shared FC device (Bus, Dev, Func) to define a LPAR." + strDetail;
                                }
                                else
                                {
                                    // A failed FC code parse sets uint.MaxValue, which is
                                    // non-zero, so such input always lands here. Slot and port
                                    // then show 65535 if their own parses also failed.
                                    strMsg = FORMAT_LPAR_CONFIG + "  part:     shared FC\r\n          (Destination Slot=" + usSlotNumber.ToString()
                                        + ", Destination Port=" + usPortNumber.ToString()
                                        + ", Bus#=" + usBusNumber.ToString()
                                        + ", Dev#=" + byDevNumber.ToString()
                                        + ", Func#=" + byFuncNumber.ToString() + ")\r\n"
                                        + MESSAGE_DISP_REASON + "There is not enough VfcID on the shared FC device (Destination Slot and Port, Bus, Dev, Func) to define a LPAR." + strDetail;
                                }
                                break;
                            }
                            case 0x50000000003002:
                            {
                                // Same digit split as the VNIC case: id, then a 4-digit code, then
                                // number. Only code 3 is recognised, and any other code continues
                                // to the next stage.
                                string strPromVnicId = strCode2.Substring(0, 8);
                                string strPromCode = strCode2.Substring(8, 4);
                                string strPromVnicNum = strCode2.Substring(12, 4);
                                uint uiPromCode;
                                uint uiPromVnicId;
                                uint uiPromVnicNum;
                                if (!uint.TryParse(strPromCode, System.Globalization.NumberStyles.HexNumber, null, out uiPromCode))
                                {
                                    uiPromCode = uint.MaxValue;
                                }
                                if (!uint.TryParse(strPromVnicId, System.Globalization.NumberStyles.HexNumber, null, out uiPromVnicId))
                                {
                                    uiPromVnicId = uint.MaxValue;
                                }
                                if (!uint.TryParse(strPromVnicNum, System.Globalization.NumberStyles.HexNumber, null, out uiPromVnicNum))
                                {
                                    uiPromVnicNum = uint.MaxValue;
                                }
                                // Worked example: "0000000500030002" gives id 5, code 3 and number
                                // 2, so this text is written. "0000000500040002" has code 4, sets
                                // nothing, and continues to the thread stage.
                                if (uiPromCode == 3)
                                {
                                    bErrDetaile = true;
                                    strMsg = FORMAT_LPAR_CONFIG + "  part:     Promiscuous\r\n          (VNICID=" + uiPromVnicId.ToString()
                                        + ", VNICNum=" + uiPromVnicNum.ToString() + ")\r\n"
                                        + MESSAGE_DISP_REASON + "Unable to define a VNIC(VNICID) to a promiscuous mode because this mode is not acceptable in the destination blade." + strDetail;
                                }
                                break;
                            }
                            // This case also receives 0x60000001003002 and 0x60000004003002 when
                            // their exact code2 tests in stage 1 fail. The mask clears the digit
                            // that tells them apart.
                            case 0x60000000003002:
                                if (ui64code3 == 1)
                                {
                                    bErrDetaile = true;
                                    strMsg = FORMAT_LPAR_CONFIG + MESSAGE_DISP_REASON
                                        + "Unable to define the LPAR because some attribute of the specified LPAR has an unexpected condition." + strDetail;
                                }
                                break;
                            default:
                                break;
                        }
                        // The thread stage runs only if no LPAR-definition case wrote text. Three
                        // kinds of input leave the flag false here: the VNIC case with no parsed
                        // reason, the promiscuous case with another code, and cases whose code3
                        // test failed.
                        if (bErrDetaile)
                        {
                            break;
                        }

                        /* migration service thread */
                        switch (ui64code1 & 0xFF000000FFFFFFFF)
                        {
                            // The mask keeps the top byte and the low 32 bits and clears bits
                            // 32–55. Code1 0x0000123400000103 therefore reduces to 0x103 and is
                            // handled like it. Exact values that stage 1 declined, such as 0x3004
                            // with code3 1, arrive here unchanged.
                            case 0x103:
                            case 0x203:
                            case 0x303:
                            case 0x403:
                            case 0x503:
                            case 0x603:
                            case 0x703:
                            case 0x903:
                            case 0xA03:
                            case 0xF00403:
                            case 0xF00603:
                            case 0xF00703:
                            case 0xF00803:
                                // These thirteen labels share one generic text and need the
                                // default form. Other code2/code3 pairs go on to the final checks.
                                if (bDefaultCode)
                                {
                                    bErrDetaile = true;
                                    strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Internal error" + strDetail;
                                }
                                break;
                            case 0x803:
                                // code3 must be one of the three largest 64-bit values,
                                // 0xFFFFFFFFFFFFFFFD through 0xFFFFFFFFFFFFFFFF.
                                if (ui64code2 == 0 && ui64code3 >= 0xFFFFFFFFFFFFFFFD)
                                {
                                    bErrDetaile = true;
                                    strMsg = FORMAT_BLADE_CONFIG + "  part:     enough resource to activate\r\n" + MESSAGE_DISP_REASON
                                        + "Internal error: The MMS thread could not activate the destination LPAR. (The MMS thread could not allocate enough resource to activate)" + strDetail;
                                }
                                break;
                            case 0xB03:
                                if (bDefaultCode)
                                {
                                    bErrDetaile = true;
                                    strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Internal error: The MMS thread could not delete the specified LPAR." + strDetail;
                                }
                                break;
                            case 0x3004:
                            case 0x3005:
                                // These are reached for 0x3004/0x3005 with code3 1 or 2, which
                                // stage 1 leaves unclaimed because its code3 tables do not list
                                // them.
                                if (ui64code2 == 0 && ui64code3 == 1)
                                {
                                    bErrDetaile = true;
                                    strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON + "Internal error occurred in initializing the LPAR Mover thread." + strDetail;
                                }
                                else if (ui64code2 == 0 && ui64code3 == 2)
                                {
                                    bErrDetaile = true;
                                    strMsg = MSG_LPAR_MOVER_REFUSED + strDetail;
                                }
                                break;
                            // 0x4002 and 0xF00A03 give the same MMS-Blade refusal text that stage
                            // 1 gives 0x1006002 and its group. Here too it applies only in the
                            // default form.
                            case 0x4002:
                            case 0xF00A03:
                                if (bDefaultCode)
                                {
                                    bErrDetaile = true;
                                    strMsg = FORMAT_NETWORK_ERROR + MESSAGE_DISP_REASON + "Connection refused (MMS-Blade)" + strDetail;
                                }
                                break;
                            // Only code3 2 with code2 0 is handled for this family here. Stage 1
                            // already took code3 17 for the 0x5004 family and 17 and 32 for the
                            // 0x5005 family. It also handled 0x4004 and 0x4005 through their own
                            // tables.
                            case 0x4004:
                            case 0x4005:
                            case 0x5004:
                            case 0x5005:
                            case 0x6004:
                            case 0x6005:
                            case 0x7004:
                            case 0x7005:
                                if (ui64code2 == 0 && ui64code3 == 2)
                                {
                                    bErrDetaile = true;
                                    strMsg = MSG_LPAR_MOVER_REFUSED + strDetail;
                                }
                                break;
                            // The three 0xF00x03 cases here each need code2 0 with one exact
                            // code3: 0x104, 0x105 or 0x101. The default form does not apply to
                            // them.
                            case 0xF00103:
                                if (ui64code2 == 0 && ui64code3 == 0x104)
                                {
                                    bErrDetaile = true;
                                    strMsg = FORMAT_VERSION_MATCHED + MESSAGE_DISP_REASON + "The specified method is not supported." + strDetail;
                                }
                                break;
                            case 0xF00203:
                                if (ui64code2 == 0 && ui64code3 == 0x105)
                                {
                                    bErrDetaile = true;
                                    strMsg = FORMAT_VERSION_MATCHED + MESSAGE_DISP_REASON + "The specified media is not supported." + strDetail;
                                }
                                break;
                            case 0xF00303:
                                if (ui64code2 == 0 && ui64code3 == 0x101)
                                {
                                    bErrDetaile = true;
                                    strMsg = "Migration is being performed on the server blade.\r\nWait until the end of the migration, and retry.\r\n"
                                        + MESSAGE_DISP_REASON + "The specified blade is busy." + strDetail;
                                }
                                break;
                            case 0xF00903:
                                if (bDefaultCode)
                                {
                                    bErrDetaile = true;
                                    // This activated-LPAR text is the same as the fixed text for
                                    // outer code 0x90000104, written out again instead of shared.
                                    // Both copies have to be edited together.
                                    strMsg = "The source LPAR is activated.\r\nPlease shutdown the specified LPAR, and retry.\r\n"
                                        + MESSAGE_DISP_REASON + "could not accept a migration with activated LPAR." + strDetail;
                                }
                                break;
                            case 0xF00B03:
                                if (bDefaultCode)
                                {
                                    bErrDetaile = true;
                                    strMsg = FORMAT_LPAR_CONFIG + "  part:      memory\r\n"
                                        + MESSAGE_DISP_REASON + "There is not enough memory to activate the specified LPAR." + strDetail;
                                }
                                break;
                            // 0xF0A003 and 0xF00A03 above are different values made of the same
                            // digits in a different order. The first gives the deactivated-LPAR
                            // text, the second the MMS-Blade refusal text.
                            case 0xF0A003:
                                if (bDefaultCode)
                                {
                                    bErrDetaile = true;
                                    strMsg = "The source LPAR is deactivated.\r\nPlease activate the specified LPAR, and retry.\r\n"
                                        + MESSAGE_DISP_REASON + "Deactivated LPAR can not perform Concurrent Maintenance." + strDetail;
                                }
                                break;
                            // Unlisted values leave the flag false for the last two checks.
                            default:
                                break;
                        }
                        if (bErrDetaile)
                        {
                            break;
                        }

                        // Last specific check. Bits 8–15 and 32–55 of code1 are ignored, so code1
                        // must reduce to 4 with code2 0 and code3 0x300. For example,
                        // 0x0012340000000A04 matches.
                        if ((ui64code1 & 0xFF000000FFFF00FF) == 4 && ui64code2 == 0 && ui64code3 == 0x300)
                        {
                            // Worked trace for code1 0x3004, code2 0, code3 0x300. Stage 1 sets
                            // the flag for 0x3004, finds no 0x300 entry and clears it. No later
                            // stage lists code3 0x300 for it. Here 0x3004 masks to 4, so this text
                            // is written.
                            strMsg = FORMAT_MIGRATION_ERROR + MESSAGE_DISP_REASON
                                + "Internal error. The context for OpenSSL failed to be initilized as a result of lack of memory area and so on." + strDetail;
                            // Like the VF NIC checks, this one leaves the outer switch directly
                            // without touching the flag.
                            break;
                        }

                        // Catch-all for this code. It always assigns a message showing the three
                        // raw fields, so a parsed message never ends without text.
                        strMsg = "Other error occurred.\r\n"
                                + "Confirm the content of detail.\r\n"
                                + MESSAGE_DISP_REASON + "Other errors. "
                                + "code1=" + strCode1 + "h, "
                                + "code2=" + strCode2 + "h, "
                                + "code3=" + strCode3 + "h"
                                + strDetail;
                        // The raw code strings are shown, not the parsed numbers. Leading zeros
                        // and any white space the parse accepted appear exactly as received.
                        break;
                    }
                    // Recovery codes have their own decoder: exact connection-refused codes first,
                    // then a reason table keyed on digits taken from code1, then the same
                    // catch-all text. None of the masked stages of the other decoder run for this
                    // code.
                    case 0x90000203:
                    {
                        // The null check and the 53-character minimum repeat those of the other
                        // parsed branch. Changing the layout rules in one branch does not change
                        // them in the other.
                        if (object.ReferenceEquals(Status, null) || Status.Message == null)
                        {
                            strMsg = FORMAT_UI_ERROR + MESSAGE_DISP_REASON + "error information nothing.";
                            break;
                        }
                        // The three code fields use the same layout and length rule as above. A
                        // short Message throws, and the catch returns an empty string.
                        string strCode1 = Status.Message.Substring(3, 16);
                        string strCode2 = Status.Message.Substring(19, 16);
                        string strCode3 = Status.Message.Substring(37, 16);
                        // This substring sits inside code1's digits: characters 5–10 are code1's
                        // hex digits 2–7. Its value is therefore (code1 >> 32) & 0xFFFFFF. For
                        // example, code1 0x0000001500001110 gives 0x15.
                        string strLineErr = Status.Message.Substring(5, 6);
                        ulong ui64code1;
                        ulong ui64code2;
                        ulong ui64code3;
                        ulong ui64LineErr;
                        // ui64LineErr is parsed along with the three codes, and a failure in it
                        // alone also gives the invalid-error-code text. That text lists only the
                        // three code fields, not the six characters of the reason.
                        if (!ulong.TryParse(strCode1, System.Globalization.NumberStyles.HexNumber, null, out ui64code1)
                            || !ulong.TryParse(strCode2, System.Globalization.NumberStyles.HexNumber, null, out ui64code2)
                            || !ulong.TryParse(strCode3, System.Globalization.NumberStyles.HexNumber, null, out ui64code3)
                            || !ulong.TryParse(strLineErr, System.Globalization.NumberStyles.HexNumber, null, out ui64LineErr))
                        {
                            strMsg = FORMAT_UI_ERROR + MESSAGE_DISP_REASON + "invalid error code. "
                                + "code1=" + strCode1 + "h, "
                                + "code2=" + strCode2 + "h, "
                                + "code3=" + strCode3 + "h"
                                + MESSAGE_DETAIL + Status.Message;
                            // As in the other decoder, a parse failure stops decoding before any
                            // table is consulted.
                            break;
                        }
                        string strDetail = MESSAGE_DETAIL + Status.Message;
                        bool bDefaultCode = (ui64code2 == 0 && ui64code3 == 1);
                        bool bErrDetaile = false;

                        // The connection-refused codes are recognised only in the plain code2 0 /
                        // code3 1 form, and code1 must match exactly.
                        if (bDefaultCode)
                        {
                            // Code1 must match exactly here, so 0x0000001500001010 is not treated
                            // as a connection-refused code. The mask is used only in the reason
                            // test below.
                            switch (ui64code1)
                            {
                                // 0x1010 and 0x3010 share one text, and 0x2010 has another. These
                                // codes end in 0x010, while the reason-table codes below end in
                                // 0x110.
                                case 0x00000010:
                                    bErrDetaile = true;
                                    strMsg = FORMAT_NETWORK_ERROR + MESSAGE_DISP_REASON + "Connection refused (MMC-MMS)" + strDetail;
                                    break;
                                case 0x00001010:
                                case 0x00003010:
                                    bErrDetaile = true;
                                    strMsg = FORMAT_NETWORK_ERROR + MESSAGE_DISP_REASON + "Connection refused (MMS-Specified blade)" + strDetail;
                                    break;
                                case 0x00002010:
                                    bErrDetaile = true;
                                    strMsg = FORMAT_NETWORK_ERROR + MESSAGE_DISP_REASON + "Connection refused (MMS-Blade)" + strDetail;
                                    break;
                            }
                        }
                        // Only a connection-refused code can have set the flag at this point, and
                        // this exit skips the reason table.
                        if (bErrDetaile)
                        {
                            break;
                        }

                        // Bits 32–55 of code1 are ignored, and those bits are where the per-line
                        // reason is read from. The code1 values 0x1110 and 0x3110 then select the
                        // recovery-reason table.
                        if (bDefaultCode && ((ui64code1 & 0xFF000000FFFFFFFF) == 0x1110 || (ui64code1 & 0xFF000000FFFFFFFF) == 0x3110))
                        {
                            // Worked trace: the code1 field "0000002300001110" with code2 0 and
                            // code3 1 reduces to 0x1110. The reason field is "000023", giving 0x23
                            // and the destination-file text. The table does not check which of
                            // 0x1110 and 0x3110 matched, so both give the same text for a given
                            // reason.
                            bErrDetaile = true;
                            switch (ui64LineErr)
                            {
                                // Reasons are compared as hex numbers. A field of "000011" is 0x11
                                // and joins the internal-error group, while "00000B", decimal 11,
                                // is unlisted and ends in the catch-all.
                                case 0x01:
                                    strMsg = "Migration is being performed on the server blade.\r\nWait until the end of the migration, and retry.\r\n"
                                        + MESSAGE_DISP_REASON + "The specified blade is busy." + strDetail;
                                    break;
                                case 0x02:
                                    strMsg = "The specified LPAR need not recover.\r\nPlease execute to \"Update\".\r\n"
                                        + MESSAGE_DISP_REASON + "The specified LPAR was not failed." + strDetail;
                                    break;
                                case 0x03:
                                case 0x11:
                                case 0x12:
                                case 0x13:
                                case 0x14:
                                case 0x15:
                                case 0x22:
                                case 0x24:
                                case 0x25:
                                case 0x26:
                                case 0x28:
                                case 0x2A:
                                    // Twelve reason values share this generic recovery text. 0x16
                                    // and 0x23 get the file-loading texts, and 0x21 and 0x27 get
                                    // the activated-LPAR text.
                                    strMsg = FORMAT_RECOVER_ERROR + MESSAGE_DISP_REASON + "Internal error" + strDetail;
                                    break;
                                case 0x16:
                                    strMsg = "Loading recovery files failed.\r\nHardware failures may have occurred.\r\n"
                                        + "So execute recovery procedure again after executing operation for detecting problem.\r\n"
                                        + MESSAGE_DISP_REASON + "Getting \"migration information\" file on the source LPAR has failed." + strDetail;
                                    break;
                                case 0x21:
                                case 0x27:
                                    strMsg = "The source LPAR is activated.\r\nPlease shutdown the specified LPAR, and retry.\r\n"
                                        + MESSAGE_DISP_REASON + "could not recover the specified LPAR from a failed-migration state because of activated LPAR." + strDetail;
                                    break;
                                case 0x23:
                                    strMsg = "Loading recovery files failed.\r\nHardware failures may have occurred.\r\n"
                                        + "So execute recovery procedure again after executing operation for detecting problem.\r\n"
                                        + MESSAGE_DISP_REASON + "Getting \"migration information\" file on the destination LPAR has failed." + strDetail;
                                    break;
                                case 0x29:
                                    strMsg = "Please retry.\r\n"
                                        + MESSAGE_DISP_REASON + "The specified LPAR was not recover from a failed-migration state, and try again." + strDetail;
                                    break;
                                default:
                                    // An unlisted reason clears the flag so the catch-all message
                                    // below is used.
                                    bErrDetaile = false;
                                    break;
                            }
                        }
                        if (bErrDetaile)
                        {
                            break;
                        }

                        // This text is reached by recovery codes not in the default form, by codes
                        // with another code1, and by unlisted reasons. The reason field is not
                        // printed on its own, but its digits are part of the code1 string shown.
                        strMsg = "Other error occurred.\r\n"
                                + "Confirm the content of detail.\r\n"
                                + MESSAGE_DISP_REASON + "Other errors. "
                                + "code1=" + strCode1 + "h, "
                                + "code2=" + strCode2 + "h, "
                                + "code3=" + strCode3 + "h"
                                + strDetail;
                        break;
                    }
                    default:
                        // uiCode is printed as lowercase hex without leading zeros. For example,
                        // 0x90000005 prints as "90000005h". Status is dereferenced without a
                        // check, so a null Status leads to the catch and an empty message.
                        strMsg = FORMAT_UI_ERROR
                            + MESSAGE_DISP_REASON + "unknown error code. "
                            + "code=" + System.Convert.ToString((long)uiCode, 16) + "h"
                            + MESSAGE_DETAIL + Status.Message;
                        break;
                }
            }
            catch (Exception e)
            {
                // Any exception, including a Substring out of range or a null Status, is logged.
                // The caller then gets an empty message instead of an error.
                VirtLog.ExceptionTrace(e, "FormMigrationMain::GetErrorDetaile()");
                // Clearing here keeps the result empty on failure, wherever in the try block the
                // exception arose. The caller never sees text from a half-finished decode.
                strMsg = "";
            }
        }
    }
}
