/*
 * Holds an integer and a string as a pair of public fields, with no behavior.
 */
namespace ZalroDex.Cloud.Function
{
	public class DandG
	{
		public int D;
		public string G;
	}
}
