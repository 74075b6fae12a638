using CommunityToolkit.Mvvm.ComponentModel;

namespace JalteMex.Param
{
	/// <summary>
	/// Base of every setting parameter: the value, its names and its hint.
	/// </summary>
	public partial class ParamBase<T> : ObservableValidator
	{
		[ObservableProperty] private T value;

		public string NameLong { get; set; }
		public string NameShort { get; set; }
		public string NameSave { get; set; }
		public string Hint { get; set; }

		public virtual string ToolTip => Hint;
	}
}
