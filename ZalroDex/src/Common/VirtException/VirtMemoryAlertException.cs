/*
 * Exception that carries only a message, passed unchanged to System.Exception.
 */
using System;

namespace ZalroDex.Common.VirtException
{
    public class VirtMemoryAlertException : System.Exception
    {
        public VirtMemoryAlertException(string msg)
            : base(msg)
        {
        }
    }
}
