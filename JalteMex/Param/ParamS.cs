/*
 * A string parameter whose Text and generated Value property stay equal: the Text setter writes
 * Value, and the getter reads it back.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace JalteMex.Param
{
	public partial class ParamS : ParamBase<string>
	{
		public ParamS(string aValue, string aSave, string aShort, string aLong, string aHint)
		{
			Value = aValue;
			NameLong = aLong;
            NameShort = aShort;
            NameSave = aSave;
			Hint = aHint;
            // aValue must be non-null, because Value.ToString() is called on it here.
            Text = Value.ToString();
        }
        public ParamS(ParamS prev)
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
                // The shown text mirrors Value, which each assignment to Text sets.
                text = Value.ToString();
                return text;
            }
            set
            {
                // Value is set before the notification, so listeners reading Text already see the
                // new string.
                Value = value;
                this.SetProperty(ref text, value);
            }
        }

        [ObservableProperty] private string value;
	}
}
