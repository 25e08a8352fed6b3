/*
 * Wraps an arbitrary object with a text label, and ToString returns that label so list controls
 * such as a combo box display it.
 */
namespace ZalroDex.Common
{
    /// <summary>
    /// 형태 정보 저장하는 combo 아이템 클래스
    /// </summary>
    public class comboBoxItem
    {
        public string label;
        public object item;
        private comboBoxItem() { }
        public comboBoxItem(string _label, object _item)
        {
            label = _label;
            item = _item;
        }
        public override string ToString()
        {
            return label;
        }
    }
}
