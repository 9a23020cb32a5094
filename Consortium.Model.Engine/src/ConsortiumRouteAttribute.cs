using System;

namespace Consortium.Model.Engine
{
	/// <summary>
	/// Associates a request model with the route of the Consortium API it is sent to, and the
	/// http verbs ("GET|POST") the route answers.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = true, AllowMultiple = true)]
	public sealed class ConsortiumRouteAttribute : Attribute
	{
		public string Route { get; private set; }

		public string Verbs { get; private set; }

		public ConsortiumRouteAttribute(string route) : this(route, string.Empty) { }

		public ConsortiumRouteAttribute(string route, string verbs)
		{
			Route = route;
			Verbs = verbs ?? string.Empty;
		}

		/// <summary>
		/// True when the verb list names the method; an empty verb list answers every method.
		/// </summary>
		public bool HasMethod(string method)
		{
			if (string.IsNullOrEmpty(Verbs))
			{
				return true;
			}

			foreach (string verb in Verbs.Split('|'))
			{
				if (string.Equals(verb.Trim(), method, StringComparison.OrdinalIgnoreCase))
				{
					return true;
				}
			}

			return false;
		}
	}
}
