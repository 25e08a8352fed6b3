namespace ZalroDex.Common
{
    /// <summary>
    /// DandG Class 
    /// </summary>
    public class DandG
    {
        /// <summary>
        /// D部分
        /// </summary>
        public string D;
        /// <summary>
        /// G部分
        /// </summary>
        public string G;
    }
}
