/*
 * Pairs display text with an integer value for list controls. ToString returns the text, so a
 * control that shows the object displays that text.
 */
namespace MELDADEX.RMSPOP.Common
{
    /// <summary>
    /// Summary description for ComboItem.
    /// </summary>
    public class ComboItem
    {
        private string _text;
        private int _itemData;

        /// <summary>
        /// The default item has empty text and value 0.
        /// </summary>
        public ComboItem()
        {
            this._text = "";
            this._itemData = 0;
        }

        public ComboItem(string strCol1, int ID)
        {
            this._text = strCol1;
            this._itemData = ID;
        }

        public string Text
        {
            get { return this._text; }
        }

        /// <summary>
        /// The value can be changed after construction, but the text cannot.
        /// </summary>
        public int ItemData
        {
            get { return this._itemData; }
            set { this._itemData = value; }
        }

        public override string ToString()
        {
            return this._text;
        }
    }
}
