/*
 * Exception type that carries only a message, passed to Exception.
 */
using System;

namespace ZalroDex.Common.VirtException
{
	internal class VirtInvalidArgException:Exception
	{
		public VirtInvalidArgException(string msg) : base(msg) {}
	}
}
