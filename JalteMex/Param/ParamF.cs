/*
 * A double parameter whose Text is validated on each assignment. The CustomValidation attribute
 * runs ValidateMe, which lets ParamNumber.Validate parse and limit-check the text and, on failure,
 * still moves Value to a marker or to the parsed number.
 */
using System;
using System.ComponentModel.DataAnnotations;


namespace JalteMex.Param
{
	public class ParamF : ParamNumber<Double>
	{       
        public ParamF(double aValue, string aSave, string aShort, string aLong, string aHint, double minVal,
            string minComp,
            double maxVal, string maxComp) : base(aValue, aSave, aShort, aLong, aHint, minVal, minComp, maxVal, maxComp)
        {
            Text = Value.ToString();
        }

		public ParamF(double aValue, string aSave, string aShort, string aLong, string aHint, ParamLimits<double> paramLim)
			: base(aValue, aSave, aShort, aLong, aHint, paramLim)
		{
			Text = Value.ToString();
		}

		public ParamF(ParamF prev) : base(prev)
        {
            Text = prev.Text;
        }

      
        private string text;
        [CustomValidation(typeof(ParamF), "ValidateMe")]
        public string Text
        {
            get
            {
                // The shown text is always Value's string in the current culture, so after an
                // unparseable entry it reads back NaN's string.
                text = Value.ToString();
                return text;
            }
            set
            {
                // Passing true makes the toolkit validate Text on assignment, which calls
                // ValidateMe with this instance as the context object.
                this.SetProperty(ref text, value, true);
            }
        }


        public static ValidationResult ValidateMe(string val, ValidationContext context)
        {
            ParamF pf = (ParamF)context.ObjectInstance;
            if(pf != null)
            {

            // An empty result means the text parsed and met the limits, and Validate has already
            // stored it in Value.
            string err = pf.Validate(val);
                if (err == string.Empty)
                    return ValidationResult.Success;
                else
                {
                    // Unparseable text sets Value to NaN; in-format text that fails the limits is
                    // still stored in Value; empty text keeps Value.
                    if (err == "Incorrect numeric format!")
                        pf.Value = double.NaN;
                    else if (val.Length > 0)
                        pf.Value = ParseText(val);
                    return new ValidationResult(err);
                }
            }
            return ValidationResult.Success;
        }
    }
}
