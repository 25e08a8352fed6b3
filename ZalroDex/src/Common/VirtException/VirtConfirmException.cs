/*
 * Exception type that carries only a message, passed on to Exception.
 */
using System;

namespace ZalroDex.Common.VirtException
{
    public class VirtConfirmException : Exception
    {
        public VirtConfirmException(string msg) : base(msg) { }
    }
}
