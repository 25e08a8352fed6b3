/*
 * Exception types for adapter errors; AdapterException is the shared base, so both derived kinds
 * can be caught together.
 */
namespace ZalroDex.Common
{
    using System;

    internal class AdapterException : Exception
    {
        public AdapterException(string msg) : base(msg)
        {
        }
    }

    internal class AdapterInternalException : AdapterException
    {
        public AdapterInternalException(string msg) : base(msg)
        {
        }
    }

    internal class AdapterInvalidDataException : AdapterException
    {
        public AdapterInvalidDataException(string msg) : base(msg)
        {
        }
    }
}
