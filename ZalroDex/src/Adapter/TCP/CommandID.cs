/*
 * Gives each request and response ID the value of the matching CloudRequest command constant, so
 * casting to int yields that CloudRequest code. IMAGE_UPLOAD uses the logical VGA snapshot value.
 */
namespace ZalroDex.Adapter.TCP
{
    /// <summary>
    /// リモートLPAR制御サービスの要求/応答ID (CloudRequest の COMMAND_* と同じ値)
    /// </summary>
    public enum CommandID
    {
        UNKNOWN = CloudRequest.COMMAND_UNKNOWN,
        LOGIN = CloudRequest.COMMAND_LOGIN,
        LOGOUT = CloudRequest.COMMAND_LOGOUT,
        LPAR_GETINFO = CloudRequest.COMMAND_LPAR_INFO_LIST,
        LPAR_POWER_ON = CloudRequest.COMMAND_LPAR_POWER_ON,
        LPAR_POWER_OFF = CloudRequest.COMMAND_LPAR_POWER_OFF,
        LPAR_NMI_ISSUE = CloudRequest.COMMAND_LPAR_NMI_ISSUE,
        LPAR_DUMP_SAVE = CloudRequest.COMMAND_LPAR_DUMP_SAVE,
        IMAGE_UPLOAD = CloudRequest.COMMAND_LOGICAL_VGA_SNAPSHOT,
    }
}
