/*
 * A navigation drawer row that shows a label, an icon and a notification text. Once its layout is
 * inflated it finds its child views, records the notification text's starting size and binds
 * NotificationText to the drawer item's Notification value. Selecting the row turns the label
 * white and tints the icon white; deselecting restores black text and the original icon colours.
 */
using Consortium.Controls.Droid;
using Consortium.Client.Core;
using Consortium.Client.Droid;
using Android.Content;
using Consortium.App.Core;
using Android.Widget;
using Android.Runtime;
using Android.Graphics;

namespace Consortium.App.Droid
{
	public class AppDrawerCell : CollectionItemView
	{
		private TextView m_drawerText;
		private TextControl m_notificationText;
		private ImageControl m_drawerImage;

		/// <summary>
		/// Captured in OnFinishInflate before any binding update, so it holds the size set in the
		/// layout.
		/// </summary>
		private float m_defaultNotificationTextSize;
		private const int c_notificationPadding = 5;
		private const int c_notificationSize = 20;

		public string NotificationText
		{
			// Write-only in effect: the value goes straight into the text view and is not stored.
			get { return string.Empty; }
			set
			{
				// Passes the text, a limit of 15 (20 minus 5 padding) and the layout's default
				// size, truncated to int.
				UIUtility.CalculateFontSizeForTextView(m_notificationText, Resources, value, c_notificationSize - c_notificationPadding, (int)m_defaultNotificationTextSize);
			}
		} 

		public override bool ItemSelected
		{
			get
			{
				return base.ItemSelected;
			}
			set
			{
				base.ItemSelected = value;
				m_drawerText.SetTextColor(value ? Color.White : Color.Black);
				if(value)
				{
					m_drawerImage.SetColorFilter(Color.White);
				}
				else
				{
					m_drawerImage.ClearColorFilter();
				}
			}
		}

		public AppDrawerCell(Context context, object dataContext) : base(context, dataContext)
		{
		}

		protected override void OnFinishInflate()
		{
			base.OnFinishInflate();

			m_drawerText = FindViewById<TextView>(Resource.Id.drawer_item_name);
			m_drawerImage = FindViewById<ImageControl>(Resource.Id.drawer_item_image);
			m_notificationText = FindViewById<TextControl>(Resource.Id.notificationtext);
			m_defaultNotificationTextSize = m_notificationText.TextSize;

			// Must run after the child views are found, because the first binding update calls the
			// NotificationText setter.
			var bindings = this.CreateBindingSet<AppDrawerCell, IAppDrawer>();
			bindings.Bind(this).For(v => v.NotificationText).To(vm => vm.Notification);
			bindings.Apply();
		}
	}
}
