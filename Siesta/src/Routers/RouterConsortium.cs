/*
 * Builds a request's route from the first ConsortiumRouteAttribute on its type, inherited ones
 * included, that accepts the method's name, filling in parameters via RouteUtility; it returns
 * null when none matches.
 */
using Consortium.Model.Engine;
using Siesta.Utility;
using System;
using System.Reflection;

namespace Siesta.Routers
{
	public class RouterConsortium : ISiestaRouter
	{
		public string GetRoute(object request, RestMethod method)
		{
			TypeInfo typeInfo = request.GetType().GetTypeInfo();
			string route = null;
			foreach (Attribute attribute in typeInfo.GetCustomAttributes(typeof(ConsortiumRouteAttribute), true))
			{
				ConsortiumRouteAttribute attr = (ConsortiumRouteAttribute)attribute;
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
