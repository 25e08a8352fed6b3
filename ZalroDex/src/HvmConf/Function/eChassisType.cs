/*
 * Numeric codes for chassis kinds; zero stands for an undefined chassis.
 */
namespace ZalroDex.HvmConf.Function
{
    public enum eChassisType
    {
        Unknown  = 0, // æªå®ç¾©
        /// <summary>
        /// These numbers differ from the viewer's ChassisType values (BS320 there is 2).
        /// </summary>
        BS320    = 1,	// ãã£ãã¹ã¿ã¤ãBS320
        BS2000   = 2,	// ãã£ãã¹ã¿ã¤ãBS2000
    };
}
