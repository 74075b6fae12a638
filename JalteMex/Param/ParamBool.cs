/*
 * Boolean parameters that pair a bool Value with a display Text, along with the save, short and
 * long names and the hint. ParamB shows Value's own string, ParamOn and ParamWet show fixed On/Off
 * and Wet/Dry words, and ParamTFString shows two strings the caller supplies. Each type has a copy
 * constructor that takes every field from another instance. Each Text getter derives the shown
 * text from Value rather than returning what the setter stored, so assigning Text raises a change
 * notification but never changes Value.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace JalteMex.Param
{
	public partial class ParamB : ParamBase<bool>
	{
		public ParamB(bool aValue, string aSave, string aShort, string aLong, string aHint)
		{
			Value = aValue;
			NameLong = aLong;
            NameShort = aShort;
            NameSave = aSave;
			Hint = aHint;
            Text = Value.ToString();
        }
        public ParamB(ParamB prev)
        {
            Value = prev.Value;
            NameLong = prev.NameLong;
            NameShort = prev.NameShort;
            NameSave = prev.NameSave;
            Hint = prev.Hint;
            Text = prev.Text;
        }
        private string text;
        public string Text
        {
            get
            {
                // Each read overwrites the backing field with Value's string, so a string passed
                // to the setter is replaced on the next read.
                text = Value.ToString();
                return text;
            }
            set
            {
                this.SetProperty(ref text, value);
            }
        }

        /// <summary>
        /// The toolkit generates the observable Value property from this field.
        /// </summary>
        [ObservableProperty] private bool value;
	}

	public class ParamOn : ParamBase<bool>
	{
		public ParamOn(bool aValue, string aSave, string aShort, string aLong, string aHint)
		{
			Value = aValue;
			NameLong = aLong;
            NameShort = aShort;
            NameSave = aSave;
			Hint = aHint;
            Text = Value ? "On" : "Off";
		}
        public ParamOn(ParamOn prev)
        {
            Value = prev.Value;
            NameLong = prev.NameLong;
            NameShort = prev.NameShort;
            NameSave = prev.NameSave;
            Hint = prev.Hint;
            Text = prev.Text;
        }
        private string text;
        public string Text
        {
            // The text field is never read here; the word always follows Value, so true gives
            // "On".
            get => Value ? "On" : "Off";
            set
            {
                this.SetProperty(ref text, value);
            }
        }
	}

	public class ParamWet : ParamBase<bool>
	{
		public ParamWet(bool aValue, string aSave, string aShort, string aLong, string aHint)
		{
			Value = aValue;
			NameLong = aLong;
            NameShort = aShort;
            NameSave = aSave;
			Hint = aHint;
            Text = Value ? "Wet" : "Dry";
        }
        public ParamWet(ParamWet prev)
        {
            Value = prev.Value;
            NameLong = prev.NameLong;
            NameShort = prev.NameShort;
            NameSave = prev.NameSave;
            Hint = prev.Hint;
            Text = prev.Text;
        }
        private string text;
        public string Text
        {
            get => Value ? "Wet" : "Dry";
            set
            {
                this.SetProperty(ref text, value);
            }
        }
	}

	public class ParamTFString : ParamBase<bool>
	{
        private string text;
		public ParamTFString(bool aValue, string aSave, string aShort, string aLong, string aHint, string trueString, string falseString)
		{
			Value = aValue;
			NameLong = aLong;
            NameShort = aShort;
            NameSave = aSave;
			Hint = aHint;
            _TrueString = trueString;
            _FalseString = falseString;
            // Both strings must be assigned before this line, since the choice reads them; with
            // Value false and falseString "Low", Text is set to "Low".
            Text = Value ? _TrueString : _FalseString;
		}

        public ParamTFString(ParamTFString prev)
        {
            Value = prev.Value;
            NameLong = prev.NameLong;
            NameShort = prev.NameShort;
            NameSave = prev.NameSave;
            Hint = prev.Hint;
            // Copying both strings lets the copy show the same words; its Text then follows the
            // copied Value.
            _TrueString = prev._TrueString;
            _FalseString = prev._FalseString;
            Text = prev.Text;
        }
        private readonly string _TrueString;
        private readonly string _FalseString;
        public string Text
        {
            get => Value ? _TrueString : _FalseString;
            set
            {
                this.SetProperty(ref text, value);
            }
        }
	}

}
