using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Consortium.Client.Core;
using Consortium.Client.Droid;
using Consortium.Controls.Core;

namespace Consortium.Controls.Droid
{
	/// <summary>
	/// A cell of a collection, inflated from the layout registered for its type (by default the
	/// layout named after the class, or "Cell" + the name without "Cell") and bound to its item.
	/// </summary>
	public class CollectionItemView : FrameLayout, IBindTarget
	{
		private object m_bindContext;
		private bool m_selected;

		/// <summary>The cell is empty until its creator calls <see cref="Inflate"/>, after the derived constructor has run.</summary>
		public CollectionItemView(Context context, object dataContext) : base(context)
		{
			m_bindContext = dataContext;
		}

		/// <summary>Puts the layout in the cell, binds it to the item and shows it.</summary>
		public void Inflate(int layoutId)
		{
			ConsortiumBindings.Clear(this);
			RemoveAllViews();
			LayoutInflater.From(Context).Inflate(layoutId, this, true);
			OnFinishInflate();
			ConsortiumBindings.BindLayout(this, GetChildAt(0), layoutId);
			OnShow();
		}

		public ConsortiumBindingSet<TView, TViewModel> CreateBindingSet<TView, TViewModel>()
		{
			return new ConsortiumBindingSet<TView, TViewModel>(this);
		}

		/// <summary>Called when the cell has its views and item, and again for each new item.</summary>
		public virtual void OnShow()
		{
			ConsortiumBindings.ContextChanged(this);
		}

		protected CollectionItemView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		public object BindContext
		{
			get { return m_bindContext; }
			set
			{
				m_bindContext = value;
				OnShow();
			}
		}

		public virtual bool ItemSelected
		{
			get { return m_selected; }
			set
			{
				m_selected = value;
				Selected = value;
			}
		}

		public ICommand CustomCommand1 { get; set; }
		public ICommand CustomCommand2 { get; set; }
		public ICommand CustomCommand3 { get; set; }
		public ICommand CustomCommand4 { get; set; }
		public ICommand CustomCommand5 { get; set; }
		public ICommand CustomCommand6 { get; set; }
	}

	/// <summary>
	/// The rows of a collection: an optional search row, the header, each item (a section's title
	/// row, then its items) and the footer, each made as the cell type registered for its kind.
	/// </summary>
	public class CollectionAdapter : BaseAdapter
	{
		private readonly CollectionControl m_owner;
		private List<Tuple<object, Type, int>> m_rows = new List<Tuple<object, Type, int>>();

		public CollectionAdapter(CollectionControl owner)
		{
			m_owner = owner;
		}

		internal Type ItemType, SectionType, HeaderType, FooterType, SearchType;
		public int ItemTemplateId { get; set; }
		public int SectionTemplateId { get; set; }
		public int HeaderTemplateId { get; set; }
		public int FooterTemplateId { get; set; }
		public int SearchTemplateId { get; set; }
		public Color SelectedColor { get; set; }
		public bool HasHeader { get; set; }
		public bool HasFooter { get; set; }
		/// <summary>The least height (px) each cell is given.</summary>
		public int MinChildHeight { get; set; }

		public IList<object> Rows { get { return m_rows.Select(r => r.Item1).ToList(); } }

		public void Refresh()
		{
			var rows = new List<Tuple<object, Type, int>>();
			if (SearchType != null)
				rows.Add(Tuple.Create(m_owner.SearchViewItem, SearchType, SearchTemplateId));
			if (HasHeader && HeaderType != null)
				rows.Add(Tuple.Create<object, Type, int>(m_owner.BindContextOf(), HeaderType, HeaderTemplateId));
			foreach (var item in m_owner.Items ?? new object[0])
			{
				var section = item as ISection;
				if (section != null)
				{
					// With no section cell registered a section shows its items alone.
					if (SectionType != null)
						rows.Add(Tuple.Create(item, SectionType, SectionTemplateId));
					rows.AddRange((section.Items ?? new object[0]).Cast<object>().Select(i => Tuple.Create(i, ItemType, ItemTemplateId)));
				}
				else
					rows.Add(Tuple.Create(item, ItemType, ItemTemplateId));
			}
			if (HasFooter && FooterType != null)
				rows.Add(Tuple.Create<object, Type, int>(m_owner.BindContextOf(), FooterType, FooterTemplateId));
			m_rows = rows;
			NotifyDataSetChanged();
		}

		public override int Count { get { return m_rows.Count; } }

		public override Java.Lang.Object GetItem(int position) => null;

		public object ItemAt(int position) => position >= 0 && position < m_rows.Count ? m_rows[position].Item1 : null;

		public override long GetItemId(int position) => position;

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			var row = m_rows[position];
			if (row.Item2 == null)
				return new TextView(m_owner.Context) { Text = row.Item1?.ToString() };
			var cell = (CollectionItemView)Activator.CreateInstance(row.Item2, m_owner.Context, row.Item1);
			var layoutId = row.Item3 != 0 ? row.Item3 : ConsortiumResources.LayoutFor(row.Item2);
			if (layoutId != 0)
				cell.Inflate(layoutId);
			cell.CustomCommand1 = m_owner.CustomCommand1;
			cell.CustomCommand2 = m_owner.CustomCommand2;
			cell.CustomCommand3 = m_owner.CustomCommand3;
			cell.CustomCommand4 = m_owner.CustomCommand4;
			cell.CustomCommand5 = m_owner.CustomCommand5;
			cell.CustomCommand6 = m_owner.CustomCommand6;
			if (MinChildHeight > 0)
				cell.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, MinChildHeight);
			cell.ItemSelected = m_owner.AllowsSelection && row.Item1 != null && row.Item1 == m_owner.SelectedItem;
			return cell;
		}
	}

	/// <summary>
	/// A list of items shown through registered cell types. Tapping an item selects it (when
	/// selection is allowed) and runs CustomCommand with the item.
	/// </summary>
	public class CollectionControl : GridView
	{
		private readonly CollectionAdapter m_adapter;
		private IList m_items;
		private int m_selectedIndex = -1;
		private object m_searchViewItem;

		public CollectionControl(Context context) : this(context, null) { }

		public CollectionControl(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }

		public CollectionControl(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs)
		{
			m_adapter = new CollectionAdapter(this);
			Initialize(attrs, defStyle);
			// A layout may name its rows' and sections' layouts (itemLayout="@layout/X", sectionLayout) where the view registers no cell.
			int? LayoutNamed(string attribute)
			{
				var layout = attrs?.GetAttributeValue(null, attribute);
				return layout == null ? (int?)null : ResourceIdManager.GetId("Layout", layout.Substring(layout.IndexOf('/') + 1));
			}
			if (LayoutNamed("itemLayout") is int item)
				RegisterViewWithResourceID<CollectionItemView>(item);
			if (LayoutNamed("sectionLayout") is int section)
				RegisterSectionWithResourceID<CollectionItemView>(section);
			Adapter = m_adapter;
			ItemClick += OnItemClick;
		}

		public CollectionAdapter ItemAdapter { get { return m_adapter; } }

		/// <summary>Reads the layout's allowsSelection, hasHeader and hasFooter.</summary>
		public virtual void Initialize(IAttributeSet attrs, int defStyle)
		{
			AllowsSelection = attrs == null || attrs.GetAttributeBooleanValue(null, "allowsSelection", true);
			m_adapter.HasHeader = attrs != null && attrs.GetAttributeBooleanValue(null, "hasHeader", false);
			m_adapter.HasFooter = attrs != null && attrs.GetAttributeBooleanValue(null, "hasFooter", false);
		}

		public bool AllowsSelection { get; set; }

		public int SearchViewHeight { get; set; }

		public ICommand CustomCommand { get; set; }
		public ICommand CustomCommand1 { get; set; }
		public ICommand CustomCommand2 { get; set; }
		public ICommand CustomCommand3 { get; set; }
		public ICommand CustomCommand4 { get; set; }
		public ICommand CustomCommand5 { get; set; }
		public ICommand CustomCommand6 { get; set; }

		/// <summary>Raised when a tap changes SelectedIndex (the two-way event of SelectedIndex).</summary>
		public event EventHandler SelectedIndexChanged;

		public virtual IList Items
		{
			get { return m_items; }
			set
			{
				if (m_items is INotifyCollectionChanged old)
					old.CollectionChanged -= OnCollectionChanged;
				m_items = value;
				if (m_items is INotifyCollectionChanged changing)
					changing.CollectionChanged += OnCollectionChanged;
				m_adapter.Refresh();
			}
		}

		/// <summary>The context of the search row (bound to the view model with "this").</summary>
		public object SearchViewItem
		{
			get { return m_searchViewItem; }
			set
			{
				m_searchViewItem = value;
				m_adapter.Refresh();
			}
		}

		/// <summary>The index in Items of the selected item, -1 for none.</summary>
		public int SelectedIndex
		{
			get { return m_selectedIndex; }
			set
			{
				m_selectedIndex = value;
				for (int i = 0; i < ChildCount; i++)
				{
					if (GetChildAt(i) is CollectionItemView cell)
						cell.ItemSelected = AllowsSelection && cell.BindContext != null && cell.BindContext == SelectedItem;
				}
			}
		}

		internal object SelectedItem { get { return m_items != null && m_selectedIndex >= 0 && m_selectedIndex < m_items.Count ? m_items[m_selectedIndex] : null; } }

		internal object BindContextOf()
		{
			for (var parent = Parent; parent != null; parent = parent.Parent)
			{
				if (parent is IBindTarget target)
					return target.BindContext;
			}
			return null;
		}

		public void RegisterView<T>() where T : CollectionItemView => RegisterViewWithResourceID<T>(0);
		public void RegisterSection<T>() where T : CollectionItemView => RegisterSectionWithResourceID<T>(0);
		public void RegisterHeader<T>() where T : CollectionItemView => RegisterHeaderWithResourceID<T>(0);
		public void RegisterFooter<T>() where T : CollectionItemView
		{
			m_adapter.FooterType = typeof(T);
			m_adapter.HasFooter = true;
			m_adapter.Refresh();
		}

		public void RegisterViewWithResourceID<T>(int layoutId) where T : CollectionItemView
		{
			m_adapter.ItemType = typeof(T);
			m_adapter.ItemTemplateId = layoutId;
			m_adapter.Refresh();
		}

		public void RegisterSectionWithResourceID<T>(int layoutId) where T : CollectionItemView
		{
			m_adapter.SectionType = typeof(T);
			m_adapter.SectionTemplateId = layoutId;
			m_adapter.Refresh();
		}

		public void RegisterHeaderWithResourceID<T>(int layoutId) where T : CollectionItemView
		{
			m_adapter.HeaderType = typeof(T);
			m_adapter.HeaderTemplateId = layoutId;
			m_adapter.HasHeader = true;
			m_adapter.Refresh();
		}

		public void RegisterSearchViewWithResourceID<T>(int layoutId) where T : CollectionItemView
		{
			m_adapter.SearchType = typeof(T);
			m_adapter.SearchTemplateId = layoutId;
			m_adapter.Refresh();
		}

		/// <summary>Follows the items' changes again and shows them, when the screen comes back.</summary>
		public virtual void OnViewWillAppear()
		{
			Items = m_items;
		}

		/// <summary>Stops following the items' changes while the screen is away.</summary>
		public virtual void OnViewWillDisappear()
		{
			if (m_items is INotifyCollectionChanged changing)
				changing.CollectionChanged -= OnCollectionChanged;
		}

		private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			ConsortiumBindings.OnMainThread(m_adapter.Refresh);
		}

		private void OnItemClick(object sender, ItemClickEventArgs e)
		{
			var item = m_adapter.ItemAt(e.Position);
			var index = m_items == null ? -1 : m_items.IndexOf(item);
			if (AllowsSelection && index >= 0 && index != m_selectedIndex)
			{
				SelectedIndex = index;
				SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
			}
			if (CustomCommand != null && CustomCommand.CanExecute(item))
				CustomCommand.Execute(item);
		}
	}

}

namespace Consortium.Client.Droid
{
	/// <summary>A collection with a search row at the top.</summary>
	public class SearchCollectionControl : Consortium.Controls.Droid.CollectionControl
	{
		public SearchCollectionControl(Context context) : base(context) { }
		public SearchCollectionControl(Context context, IAttributeSet attrs) : base(context, attrs) { }
	}
}
