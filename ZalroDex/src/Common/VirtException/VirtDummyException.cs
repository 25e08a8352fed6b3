using System;

namespace ZalroDex.Common.VirtException
{
    /// <summary>
    /// Thrown only to leave a processing block whose error has already been reported and logged;
    /// it carries no information of its own.
    /// </summary>
    public class VirtDummyException : Exception
    {
        public VirtDummyException(string msg) : base(msg) { }
    }
}
