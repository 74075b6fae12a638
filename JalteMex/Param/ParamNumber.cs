/*
 * The shared base for numeric parameters, holding the value with an optional lower and upper
 * bound, each given as a comparison string and a limit, and rendering them for tooltips. Validate
 * is the entry point for text input: it reads the text with ParseText, checks it with
 * ValidateLimit, and writes Value only when both succeed. It returns an empty string on success or
 * an error message otherwise.
 */
using System.ComponentModel.DataAnnotations;
using System;
using System.Globalization;

namespace JalteMex.Param;


public class ParamNumber<T> : ParamBase<T> where T : IComparable
{
    public ParamNumber(T aValue, string aSave, string aShort, string aLong, string aHint, T minVal, string minComp,
        T maxVal, string maxComp)
    {
        Value = aValue;
        NameSave = aSave;
        NameShort = aShort;
        NameLong = aLong;
        MinVal = minVal;
        MinComp = minComp;
        MaxVal = maxVal;
        MaxComp = maxComp;
        Hint = aHint;
    }

	public ParamNumber(T aValue, string aSave, string aShort, string aLong, string aHint, ParamLimits<T> paramLim)
	{
		Value = aValue;
		NameSave = aSave;
		NameShort = aShort;
		NameLong = aLong;
		MinVal = paramLim.MinVal;
		MinComp = paramLim.MinComp;
		MaxVal = paramLim.MaxVal;
		MaxComp = paramLim.MaxComp;
		Hint = aHint;
	}

	public ParamNumber(ParamNumber<T> prev)
	{
		Value = prev.Value;
		NameSave = prev.NameSave;
		NameShort = prev.NameShort;
		NameLong = prev.NameLong;
		MinVal = prev.MinVal;
		MinComp = prev.MinComp;
		MaxVal = prev.MaxVal;
		MaxComp = prev.MaxComp;
		Hint = prev.Hint;
	}

    public T MinVal { get; set; }
    public string MinComp { get; set; }
    public T MaxVal { get; set; }
    public string MaxComp { get; set; }

    /// <summary>
    /// Only comparisons that are set are printed: MinComp "&gt;=" with 0 and MaxComp "&lt;" with 10
    /// give "X &gt;= 0, X &lt; 10", only the upper one gives "X &lt; 10", and neither gives an
    /// empty string.
    /// </summary>
    public string Limit => ($"{(MinComp != null ? $"X {MinComp} {MinVal}" : "")}{(MaxComp != null && MinComp != null ? ", " : "")}{(MaxComp != null ? $"X {MaxComp} {MaxVal}" : "")}" );

    public override string ToolTip
    {
        get
        {
            String ret = "";
            ret += Hint;
            // The limit text goes on its own line only when a hint precedes it.
            ret += Limit != "" ? (ret != "" ? "\n" + Limit : Limit) : "";
            return ret;
        }
    }

	/// <summary>
	/// Replaces the bounds without checking the current Value against them.
	/// </summary>
	public void Limits(ParamLimits<T> paramLim)
	{
		MinVal = paramLim.MinVal;
		MinComp = paramLim.MinComp;
		MaxVal = paramLim.MaxVal;
		MaxComp = paramLim.MaxComp;
	}

    public  string Validate(string strValue)
    {
        T val = default(T); //set it to empty value
        if (strValue.Length == 0 || strValue == string.Empty)
        {
            return "Value is required!";
        }
        else
        {
            // Commas become dots first, so "1,5" reads as 1.5; any exception from parsing or
            // conversion, such as bad format or overflow, becomes the format error.
            try
            {
                val = ParseText(strValue);
            }
            catch
            {
                return "Incorrect numeric format!";
            }
        }
        string limVal = ValidateLimit(val);
        if (limVal.Length == 0)
        {
            Value = val;
        }

        return limVal;
    }

    /// <summary>
    /// The text read as Validate reads it; the out-of-limit branches of ParamI and ParamF store it too.
    /// </summary>
    protected static T ParseText(string strValue) =>
        (T)System.Convert.ChangeType(System.Convert.ToDouble(strValue.Replace(",", "."),
            CultureInfo.GetCultureInfo("en-US")), typeof(T));

    /// <summary>
    /// Empty when val meets both comparisons that Limit prints, else a message naming the limit.
    /// </summary>
    public string ValidateLimit(T val)
    {
        return Meets(val, MinComp, MinVal) && Meets(val, MaxComp, MaxVal) ? string.Empty : $"Out of limits: {Limit}";
    }

    /// <summary>
    /// A null or unrecognised comparison counts as met, so a missing bound never rejects; with
    /// "&gt;" and limit 0, a value of 0 gives CompareTo 0 and fails.
    /// </summary>
    private static bool Meets(T val, string comp, T lim) => comp switch
    {
        ">=" => val.CompareTo(lim) >= 0,
        ">" => val.CompareTo(lim) > 0,
        "<=" => val.CompareTo(lim) <= 0,
        "<" => val.CompareTo(lim) < 0,
        _ => true,
    };
}
