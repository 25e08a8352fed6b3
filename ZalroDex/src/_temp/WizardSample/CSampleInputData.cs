/*
 * Holds two text values that serve as the sample wizard's input data.
 */
namespace ZalroDex._temp.WizardSample
{
    public partial class CSampleInputData
    {
        public string Text1 = null;
        public string Text2 = null;
    }
}
