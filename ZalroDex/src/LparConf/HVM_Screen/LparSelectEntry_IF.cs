/*
 * Plain public-field record for one selectable entry, with no validation or behaviour.
 */
namespace ZalroDex.LparConf.HVM_Screen
{
    public class LparSelectEntry_IF
    {
        public bool Select = false;
        public string Name;
        /// <summary>
        /// Starts at -1, not zero, before any number is set.
        /// </summary>
        public int Number = -1;
        public string Status = "*";
        public string LparSta = "";
        public string LparTimeZone = "";
    }
}
