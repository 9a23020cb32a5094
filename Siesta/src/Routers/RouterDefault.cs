using Consortium.Model.Engine;
using Siesta.Utility;
using System;
using System.Reflection;

namespace Siesta.Routers
{
	public class RouterDefault : ISiestaRouter
	{
		/// <summary>
		/// Uses the route of the first RestRouteAttribute that lists this method, or that lists no
		/// verbs and so answers every method; it returns null when none does.
		/// </summary>
		public string GetRoute(object request, RestMethod method)
		{
			TypeInfo typeInfo = request.GetType().GetTypeInfo();
			string route = null;
			foreach (Attribute attribute in typeInfo.GetCustomAttributes(typeof(RestRouteAttribute), true))
			{
				RestRouteAttribute attr = (RestRouteAttribute)attribute;
				if (attr.HasMethod(method.ToString()))
				{
					route = attr.Route;
					break;
				}
			}

			if (route == null)
			{
				return null;
			}

			return RouteUtility.MapParmaters(route, method, request, true);
		}
	}
}
