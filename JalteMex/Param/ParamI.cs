/*
 * An int parameter built like ParamF: assigning Text validates it through ValidateMe. In-limit
 * text is accepted via ParamNumber.Validate; otherwise a marker or the out-of-limit number is
 * stored while the error is reported.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace JalteMex.Param
{
	public class ParamI : ParamNumber<int>
	{
        public ParamI(int aValue, string aSave, string aShort, string aLong, string aHint, int minVal, string minComp,
            int maxVal, string maxComp) : base(aValue, aSave, aShort, aLong, aHint, minVal, minComp, maxVal, maxComp)
        {
            Text = Value.ToString();
        }

		public ParamI(int aValue, string aSave, string aShort, string aLong, string hint, ParamLimits<int> paramLim) : base(aValue, aSave, aShort, aLong, hint, paramLim)
		{
			Text = Value.ToString();
		}

        public ParamI(ParamI prev) : base (prev)
        {
		    Text = prev.Text;
        }
        private string text;
        [CustomValidation(typeof(ParamI), "ValidateMe")]
        public string Text
        {
            get
            {
                text = Value.ToString();
                return text;
            }
            set
            {
                // The true argument asks the toolkit to run the validation attributes on Text,
                // here ValidateMe.
                this.SetProperty(ref text, value, true);
            }
        }

        public static ValidationResult ValidateMe(string val, ValidationContext context)
        {
            ParamI pi = (ParamI)context.ObjectInstance;
            if(pi != null)
            {
                // Text is read as a double and converted to int with rounding to even, so "2.5"
                // becomes 2 and "3.5" becomes 4; numbers outside the int range fail conversion and
                // are reported as a format error.
                string err = pi.Validate(val);
                if (err == string.Empty)
                    return ValidationResult.Success;
                else
                {
                    // Unparseable text leaves Value at int.MinValue as a marker; parseable text
                    // outside the limits is stored anyway; empty text keeps Value.
                    if (err == "Incorrect numeric format!")
                        pi.Value = int.MinValue;
                    else if (val.Length > 0)
                        pi.Value = ParseText(val);
                    return new ValidationResult(err);
                }
            }
            else
                return ValidationResult.Success;
        }
    }
}
