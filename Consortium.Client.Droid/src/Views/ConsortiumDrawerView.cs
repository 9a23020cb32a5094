using System;
using System.Collections;
using System.Linq;
using Android.Views;
using Android.Widget;
using Consortium.Client.Core;
using Consortium.Controls.Droid;

namespace Consortium.Client.Droid
{
	/// <summary>
	/// An activity with a menu drawer beside its content frame. The menu shows the view model's
	/// MenuItems (cells of the given types), opens with DrawerOpen and marks DrawerIndex; a tap
	/// runs OnSelectMenu with the item.
	/// </summary>
	public class ConsortiumDrawerView : ConsortiumActivity
	{
		public ConsortiumDrawerView() { }

		public ConsortiumDrawerView(int layoutId) : base(layoutId) { }

		public CollectionControl Drawer { get; private set; }

		/// <summary>The menu's cells: items, and sections when the items are grouped.</summary>
		public static Type DrawerCell { get; set; }
		public static Type DrawerSectionCell { get; set; }

		protected override View CreateBody(ViewGroup content)
		{
			var body = new LinearLayout(this) { Orientation = Android.Widget.Orientation.Horizontal };
			Drawer = new CollectionControl(this);
			if (DrawerCell != null)
				typeof(CollectionControl).GetMethod("RegisterView").MakeGenericMethod(DrawerCell).Invoke(Drawer, null);
			if (DrawerSectionCell != null)
				typeof(CollectionControl).GetMethod("RegisterSection").MakeGenericMethod(DrawerSectionCell).Invoke(Drawer, null);
			Drawer.CustomCommand = new ConsortiumCommand<object>(item => BindContext?.GetType().GetMethods().FirstOrDefault(m => m.Name == "OnSelectMenu" && m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType.IsInstanceOfType(item))?.Invoke(BindContext, new[] { item }));
			body.AddView(Drawer);
			body.AddView(content, new LinearLayout.LayoutParams(0, ViewGroup.LayoutParams.MatchParent, 1));
			ConsortiumBindings.Add(this, ConsortiumBindings.Parse(Drawer, "Items MenuItems; SelectedIndex DrawerIndex; Visibility DrawerOpen, Visibility"));
			return body;
		}
	}
}
