namespace Consortium.Client.Core
{
	/// <summary>
	/// Typed values handed back to the view model below, as the arguments of its OnEarlyReturn or
	/// OnReturn method whose parameters take them.
	/// </summary>
	public abstract class Params
	{
		protected Params(params object[] values)
		{
			Values = values;
		}

		public object[] Values { get; private set; }
	}

	public class Params<T> : Params
	{
		public Params(T value) : base(value) { }
	}

	public class Params<T1, T2> : Params
	{
		public Params(T1 value1, T2 value2) : base(value1, value2) { }
	}
}
