// Stand-in for the Java chart library that 001 (Com.CalmeLia.Charts) binds, the com.calmelia.charts classes. It is a
// renderer and is not rebuilt: each object keeps what the app sets and gives it back, a getter of an object the app
// has not set makes one of the class it returns, lists keep what is added and removed, and nothing is drawn. It
// checks no licence key and unlocks nothing. The host loads it (JNIEnv.Load) as a device has the app's Java libraries.
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;

namespace CalmeLiaCharts
{
	public sealed class ChartLibrary : IJavaLibrary
	{
		/// <summary>An instance of a chart class: its class, its constructor's arguments and its properties.</summary>
		sealed class JavaObject
		{
			public string ClassName;
			public object[] Arguments;
			public readonly Dictionary<string, object> Properties = new Dictionary<string, object> ();
			public readonly List<object> Items = new List<object> ();
		}

		readonly Dictionary<string, JavaObject> m_constants = new Dictionary<string, JavaObject> ();

		public bool HasClass (string className) => className.StartsWith ("com/calmelia/charts/");

		public object New (string className, string signature, object[] args) => new JavaObject { ClassName = className, Arguments = args };

		public string ClassOf (object instance) => (instance as JavaObject)?.ClassName;

		/// <summary>An enum constant, the same object each time it is read.</summary>
		public object GetStatic (string className, string field, string signature)
		{
			lock (m_constants) {
				if (!m_constants.TryGetValue (className + "." + field, out var constant))
					m_constants.Add (className + "." + field, constant = new JavaObject { ClassName = className, Arguments = new object[] { field } });
				return constant;
			}
		}

		/// <summary>getX/isX give back what setX kept (else a new object of the returned chart class, or a list); addX and removeX change the list X (an adapter's own list for add and remove).</summary>
		public object Call (string className, object instance, string method, string signature, object[] args)
		{
			if (!(instance is JavaObject target))
				return null;
			var returns = signature.Substring (signature.IndexOf (')') + 1);
			lock (target) {
				if (args.Length == 0 && (method.StartsWith ("get") || method.StartsWith ("is"))) {
					var name = method.Substring (method.StartsWith ("get") ? 3 : 2);
					if (!target.Properties.TryGetValue (name, out var value) && returns.StartsWith ("L")) {
						// A series' style is its own kind's (a ColumnSeries has a ColumnSeriesStyle), as its subclasses' getters say.
						var type = name == "Style" && target.ClassName.EndsWith ("Series") ? target.ClassName + "Style" : returns.Substring (1, returns.Length - 2);
						value = type == "java/util/List" ? new List<object> () : HasClass (type) ? new JavaObject { ClassName = type, Arguments = new object[0] } : null;
						if (value != null)
							target.Properties [name] = value;
					}
					return value ?? Default (returns);
				}
				if (args.Length == 1 && method.StartsWith ("set")) {
					target.Properties [method.Substring (3)] = args [0];
					return null;
				}
				if (args.Length >= 1 && (method.StartsWith ("add") || method.StartsWith ("remove"))) {
					var name = method.Substring (method.StartsWith ("add") ? 3 : 6);
					var list = name.Length == 0 ? target.Items : (IList) (target.Properties.TryGetValue (name, out var value) ? value : target.Properties [name] = new List<object> ());
					if (method.StartsWith ("remove")) {
						var held = list.Contains (args [0]);
						list.Remove (args [0]);
						return held;
					}
					list.Add (args [0]);
					return null;
				}
				return Default (returns);
			}
		}

		static object Default (string type) => type == "Z" ? false : type == "I" ? 0 : type == "F" ? 0f : type == "D" ? 0d : type == "J" ? 0L : (object) null;
	}
}
