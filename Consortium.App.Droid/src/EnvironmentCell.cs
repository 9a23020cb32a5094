/*
 * Shows one server environment in a list, where a tap on its icon runs CustomCommand1 with that
 * environment. The command runs only if the bound context is a ServerEnvironment and the command
 * allows it.
 */
using System;
using Android.Content;
using Android.Widget;
using Consortium.App.Core;
using Consortium.Controls.Droid;

namespace Consortium.App.Droid
{
	public class EnvironmentCell : CollectionItemView
	{
		ImageView m_icon;

		public EnvironmentCell(Context context, Object dataContext) : base (context, dataContext)
		{
		}

		protected override void OnFinishInflate ()
		{
			base.OnFinishInflate ();

			m_icon = FindViewById<ImageView>(Resource.Id.icon);
			m_icon.Click += (sender, e) => {
				var env = BindContext as ServerEnvironment;
				if (env != null && CustomCommand1 != null && CustomCommand1.CanExecute(env)) {
					CustomCommand1.Execute(env);
				}
			};
		}
	}
}
