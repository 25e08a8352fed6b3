/*
 * Holds the XML-RPC method names that SVPXmlRpc passes to makeUrl as the request query and uses in
 * its error logs.
 */
using System;

namespace ZalroDex.Adapter.SVP.XmlRpc
{
    class SvpXmlRpcMethod
    {
        public const String RPC_METHOD_LOGIN                    = "svp.login";
        public const String RPC_METHOD_LOGOUT                   = "svp.logout";
        public const String RPC_METHOD_PARTITION_INFO_GET       = "partition.info.get";
        public const String RPC_METHOD_PARTITION_KVM_INFO_GET   = "partition.kvm.info.get";
        public const String RPC_METHOD_SVP_HVMSH_EXECUTE        = "svp.hvmsh.execute";
    }
}
