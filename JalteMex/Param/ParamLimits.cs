namespace JalteMex.Param
{
	/// <summary>
	/// Lower and upper limits of a numeric setting; a null comparison sets no bound on that side.
	/// </summary>
	public class ParamLimits<T>
	{
		public T MinVal { get; set; }
		public string MinComp { get; set; }
		public T MaxVal { get; set; }
		public string MaxComp { get; set; }
	}
}
