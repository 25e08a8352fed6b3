/*
 * Maps eErrLevel to LogLevel: info to Info, warn to Warning, err to Error. Any other value also
 * yields Error.
 */
using ZalroDex.Common;

namespace ZalroDex.Common
{
	public static class VirteErrLevelExtension
	{
		public static LogLevel ToLogLevel(this eErrLevel MLevel)
		{
			switch (MLevel)
			{
				case eErrLevel.info:
				{
					return LogLevel.Info;
				}
				case eErrLevel.warn:
				{
					return LogLevel.Warning;
				}
				case eErrLevel.err:
				{
					return LogLevel.Error;
				}
			}
			return LogLevel.Error;
		}
	}
}
