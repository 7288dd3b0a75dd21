/*
 * A serializable chat message that carries the text, a flag for foreign objects, a sorted
 * int-to-uint array, and the font and colour to draw it with; all state lives in plain fields
 * behind get/set properties.
 */
using System;

using ESFramework;
using ESFramework.Engine.ContractStyle.Stream;

namespace Telrorix.Demos.VideoChat.Core
{
    //聊天
    [Serializable]
    public class TextChatContract : BaseSerializeContract
    {              
        private string text;
        private bool containsForeignObject;
        private ESBasic.Collections.SortedArray<int, uint> localEmotionArray;
        /// <summary>
        /// Set when the object is created, in local time, and no constructor changes it, so only
        /// the setter can replace it.
        /// </summary>
        private DateTime timeSended=DateTime.Now;

        /// <summary>
        /// The first two constructors keep these defaults; the full constructor replaces both with
        /// whatever is passed, null font included.
        /// </summary>
        private System.Drawing.Font font = new System.Drawing.Font("宋体", 9);
        private System.Drawing.Color foreColor = System.Drawing.Color.Black;


        /// <summary>
        /// Leaves text and the array null and the flag false.
        /// </summary>
        public TextChatContract() { }

        public TextChatContract(string _text)
        {
            this.text = _text;
        }

        /// <summary>
        /// No argument is checked, so null text or a null array is stored as given.
        /// </summary>
        public TextChatContract(string _text,bool _containsForeignObject,ESBasic.Collections.SortedArray<int,uint> _ary,System.Drawing.Font _font,System.Drawing.Color _foreColor)
        {
            this.text = _text;
            this.containsForeignObject = _containsForeignObject;
            this.localEmotionArray = _ary;

            this.font = _font;
            this.foreColor = _foreColor;
        }

        public DateTime TimeSended
        {
            get { return timeSended; }
            set { timeSended = value; }
        }

        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        public bool ContainsForeignObject
        {
            get { return containsForeignObject; }
            set { containsForeignObject = value; }
        }

        public ESBasic.Collections.SortedArray<int,uint> LocalEmotionArray
        {
            get { return localEmotionArray; }
            set { localEmotionArray = value; }
        }

        public System.Drawing.Font Font
        {
            get { return font; }
            set { font = value; }
        }

        public System.Drawing.Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; }
        }

    }
}
