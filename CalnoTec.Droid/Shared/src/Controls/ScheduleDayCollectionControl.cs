/*
 * A GridView of schedule days that keeps most of its state on a ScheduleDayItemAdapter: items,
 * selected index, the five custom commands, cell height and the views registered per event type
 * all live there. Taps and long presses both send the tapped position through ExecuteCommandOnItem
 * to run SelectedCommand. After every measure pass, the grid's measured height is pushed to the
 * adapter as FullHeight. The commands, selection, sub-view and measure members read ItemAdapter
 * without a null check, so an adapter is expected to be set through SetAdapter before they are
 * used.
 */
using System.Collections;
using System.Windows.Input;
using Android.App;
using Android.Content;
using Android.Gestures;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Consortium.Client.Core;
using Consortium.Client.Core.Extensions;
using Consortium.Client.Core.Utility;
using Consortium.Client.Droid;
using Consortium.Client.Droid.Controls;
using Consortium.Client.Droid.Extensions;
using Consortium.Controls.Droid;
using TinyIoC;
using CalnoTec.Core.Models.Schedule;
using View = Android.Views.View;

namespace CalnoTec.Droid.Shared.Controls
{
	public class ScheduleDayCollectionControl : GridView, IDisposeExSubViews
	{
		private ILogger m_logger;

		/// <summary>
		/// Returns null when no ScheduleDayItemAdapter is attached; a set with no adapter is
		/// ignored.
		/// </summary>
		public virtual IList Items
		{
			get { return ItemAdapter != null ? ItemAdapter.ItemsSource : null; }
			set { if (ItemAdapter != null) ItemAdapter.ItemsSource = value; }
		}

		public ICommand SelectedCommand { get; set; }
		public ICommand CustomCommand1 { get { return ItemAdapter.CustomCommand1; } set { ItemAdapter.CustomCommand1 = value; } }
		public ICommand CustomCommand2 { get { return ItemAdapter.CustomCommand2; } set { ItemAdapter.CustomCommand2 = value; } }
		public ICommand CustomCommand3 { get { return ItemAdapter.CustomCommand3; } set { ItemAdapter.CustomCommand3 = value; } }
		public ICommand CustomCommand4 { get { return ItemAdapter.CustomCommand4; } set { ItemAdapter.CustomCommand4 = value; } }
		public ICommand CustomCommand5 { get { return ItemAdapter.CustomCommand5; } set { ItemAdapter.CustomCommand5 = value; } }
		public bool AllowsSelection { get; set; }
		public int SelectedIndex
		{
			get { return ItemAdapter.SelectedIndex; }
			set { ItemAdapter.SelectedIndex = value; }
		}

		/// <summary>
		/// The as-cast yields null if the GridView holds an adapter of another type, and the
		/// null-checked members then act as though there is no adapter.
		/// </summary>
		protected ScheduleDayItemAdapter ItemAdapter { get { return Adapter as ScheduleDayItemAdapter; } set { Adapter = value; } }

		/// <summary>
		/// Returns the adapter's used cells for IDisposeExSubViews.
		/// </summary>
		public View[] DisposeExSubviews { get { return ItemAdapter.UsedCells; } }

		/// <summary>
		/// Resolved from the container on first use and cached in m_logger after that.
		/// </summary>
		protected ILogger Logger { get { return m_logger ?? (m_logger = TinyIoCContainer.Current.Resolve<ILogger>()); } }

		public ScheduleDayCollectionControl(Context context)
			: base(context)
		{
			Initialize(null, 0);
		}

		public ScheduleDayCollectionControl(Context context, IAttributeSet attrs)
			: base(context, attrs)
		{
			Initialize(attrs, 0);
		}

		public ScheduleDayCollectionControl(Context context, IAttributeSet attrs, int defStyle)
			: base(context, attrs, defStyle)
		{
			Initialize(attrs, defStyle);
		}

		public virtual void Initialize(IAttributeSet attrs, int defStyle)
		{
			// allowsSelection defaults to true when the attribute is absent, which includes the
			// single-argument constructor that passes null attrs.
			var attributes = Context.Theme.ObtainStyledAttributes(attrs, Resource.Styleable.CollectionControl, defStyle, 0);
			AllowsSelection = attributes.GetBoolean(Resource.Styleable.CollectionControl_allowsSelection, true);

			ItemClick += OnItemClick;
			ItemLongClick += OnItemLongClick;
			Drag += OnDrag;
		}
		
		/// <summary>
		/// Besides attaching the adapter, this sets a transparent selector so the grid draws no
		/// default highlight behind a tapped cell.
		/// </summary>
		public virtual void SetAdapter(ScheduleDayItemAdapter adapter)
		{
			ItemAdapter = adapter;
			SetSelector(Android.Resource.Color.Transparent);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Handlers are detached and the adapter disposed only when disposing is true,
				// never from the finaliser path, and before the native view is released.
				ItemClick -= OnItemClick;
				ItemLongClick -= OnItemLongClick;
				Drag -= OnDrag;

				if (ItemAdapter != null)
				{
					ItemAdapter.Dispose();
					ItemAdapter = null;
				}

				SelectedCommand = null;
			}

			base.Dispose(disposing);
		}

		public virtual void OnItemClick(object sender, ItemClickEventArgs args)
		{
			ExecuteCommandOnItem(SelectedCommand, args.Position);
		}

		/// <summary>
		/// A long press runs the same SelectedCommand as a plain tap.
		/// </summary>
		public virtual void OnItemLongClick(object sender, ItemLongClickEventArgs args)
		{
			ExecuteCommandOnItem(SelectedCommand, args.Position);
		}

		public virtual void OnDrag(object sender, DragEventArgs args)
		{
			
		}

		public void RegisterView(int resourceid, ScheduleEventType eventType)
		{
			if (ItemAdapter != null)
			{
				ItemAdapter.RegisterView(resourceid, eventType);
			}
		}

		public void RegisterView<T>(int resourceid, ScheduleEventType eventType) where T : CollectionItemView
		{
			if (ItemAdapter != null)
			{
				ItemAdapter.RegisterView<T>(resourceid, eventType);
			}
		}

		/// <summary>
		/// Returns without effect if the command is null, selection is disabled or the position has
		/// no item. The selected index is updated before CanExecute is checked, so a tapped item
		/// shows as selected even when the command declines to run.
		/// </summary>
		protected virtual void ExecuteCommandOnItem(ICommand command, int position)
		{
			if (command == null || !AllowsSelection)
			{
				return;
			}

			var item = ItemAdapter.GetRawItem(position);
			if (item == null)
			{
				return;
			}

			ItemAdapter.SelectedIndex = position;

			if (!command.CanExecute(item))
			{
				return;
			}

			command.ExecuteWithRethrow(item);
		}

		protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
		{
			base.OnMeasure(widthMeasureSpec, heightMeasureSpec);

			// Runs after the base measure so that MeasuredHeight holds this pass's value; for
			// example, a grid measured at 800px sets FullHeight to 800.
			SetCellHeight();
		}

		private void SetCellHeight()
		{
			ItemAdapter.FullHeight = MeasuredHeight;
		}
	}
}
