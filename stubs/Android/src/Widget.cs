// Stand-in for the Android host (Mono.Android): Android.Widget. Widgets keep what is set on them (text, checked,
// dates, values...) and raise their events when changed through their own setters, as on a device; a host
// types text by setting Text and taps by PerformClick.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Content.Res;
using Java.Lang;

namespace Android.Widget
{
	/// <summary>
	/// The widget classes here keep state in plain properties and read only a few layout attributes
	/// (text, hint, a "#" textColor, checked, orientation, layout_weight); layout parameters and
	/// rules are stored but not applied to any placement here.
	/// </summary>
	public enum Orientation { Horizontal = 0, Vertical = 1 }
	public enum LayoutRules { LeftOf = 0, RightOf = 1, Above = 2, Below = 3, AlignBaseline = 4, AlignLeft = 5, AlignTop = 6, AlignRight = 7, AlignBottom = 8, AlignParentLeft = 9, AlignParentTop = 10, AlignParentRight = 11, AlignParentBottom = 12, CenterInParent = 13, CenterHorizontal = 14, CenterVertical = 15, StartOf = 16, EndOf = 17, AlignStart = 18, AlignEnd = 19, AlignParentStart = 20, AlignParentEnd = 21 }

	public class TextView : View
	{
		public const string AndroidNs = View.AndroidNs;
		ICharSequence m_text = new Java.Lang.String ("");

		public TextView (Context context) : base (context) { }
		public TextView (Context context, IAttributeSet attrs) : base (context, attrs) { ReadAttributes (attrs); }
		public TextView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { ReadAttributes (attrs); }
		protected TextView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		void ReadAttributes (IAttributeSet attrs)
		{
			if (attrs == null)
				return;
			m_text = new Java.Lang.String (Android.Content.Res.Resources.Resolve (attrs.GetAttributeValue (AndroidNs, "text")) ?? "");
			Hint = Android.Content.Res.Resources.Resolve (attrs.GetAttributeValue (AndroidNs, "hint"));
			var color = Android.Content.Res.Resources.Resolve (attrs.GetAttributeValue (AndroidNs, "textColor"));
			if (color != null && color.StartsWith ("#", StringComparison.Ordinal))
				SetTextColor (new Color (Android.Content.Res.Resources.ParseColor (color)));
		}

		public class BufferType { public static readonly BufferType Normal = new BufferType (), Spannable = new BufferType (), Editable = new BufferType (); }

		/// <summary>Setting the text raises TextChanged, as typing does on a device.</summary>
		public ICharSequence TextFormatted {
			get => m_text;
			set {
				var old = m_text?.ToString () ?? "";
				var next = value ?? new Java.Lang.String ("");
				m_text = next;
				OnTextChanged (next, 0, old.Length, next.Length ());
				TextChanged?.Invoke (this, new TextChangedEventArgs (next, 0, old.Length, next.Length ()));
			}
		}
		public string Text { get => m_text?.ToString () ?? ""; set => TextFormatted = new Java.Lang.String (value ?? ""); }
		public void SetText (string text, BufferType type) => TextFormatted = type == BufferType.Normal ? (ICharSequence) new Java.Lang.String (text ?? "") : new SpannableStringBuilder (text ?? "");
		public void SetText (ICharSequence text, BufferType type) => TextFormatted = text;
		public void SetText (int resid) => Text = Resources.GetString (resid);
		public bool SingleLine { get; private set; }
		public void SetSingleLine (bool singleLine) => SingleLine = singleLine;
		public void Append (string text) => Text = Text + text;
		protected virtual void OnTextChanged (ICharSequence text, int start, int lengthBefore, int lengthAfter) { }

		public string Hint { get; set; }
		public int CurrentTextColor { get; private set; } = Color.Black;
		public void SetTextColor (Color color) => CurrentTextColor = color;
		public Color HighlightColor { get; private set; }
		public void SetHighlightColor (Color color) => HighlightColor = color;
		public float TextSize { get; set; } = 28f;
		public void SetTextSize (ComplexUnitType unit, float size) => TextSize = TypedValue.ApplyDimension (unit, size, Resources.DisplayMetrics);
		public Typeface Typeface { get; set; } = Typeface.Default;
		public void SetTypeface (Typeface tf, TypefaceStyle style) => Typeface = Typeface.Create (tf, style);
		/// <summary>
		/// The body is empty, so the style resource is ignored. Android applies the appearance's
		/// text colour, size and typeface to the view.
		/// </summary>
		public void SetTextAppearance (Context context, int resId) { }
		public GravityFlags Gravity { get; set; }
		public TextAlignment TextAlignment { get; set; }
		public ImeAction ImeOptions { get; set; }
		public Paint Paint { get; } = new Paint ();

		public event EventHandler<TextChangedEventArgs> TextChanged;

		public class EditorActionEventArgs : EventArgs
		{
			public EditorActionEventArgs (bool handled, ImeAction actionId, KeyEvent e) { Handled = handled; ActionId = actionId; Event = e; }
			public bool Handled { get; set; }
			public ImeAction ActionId { get; }
			public KeyEvent Event { get; }
		}
		public event EventHandler<EditorActionEventArgs> EditorAction;

		/// <summary>As the keyboard's action key does; true if a handler took it.</summary>
		public bool OnEditorAction (ImeAction actionCode)
		{
			var args = new EditorActionEventArgs (true, actionCode, null);
			if (EditorAction == null)
				return false;
			EditorAction (this, args);
			return args.Handled;
		}
	}

	public class EditText : TextView
	{
		public EditText (Context context) : base (context) { Focusable = true; }
		public EditText (Context context, IAttributeSet attrs) : base (context, attrs) { Focusable = true; }
		public EditText (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { Focusable = true; }
		protected EditText (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public int SelectionStart { get; private set; }
		public int SelectionEnd { get; private set; }
		/// <summary>
		/// Neither overload checks the index against the text length. Android throws
		/// IndexOutOfBoundsException when a selection index lies outside the text.
		/// </summary>
		public void SetSelection (int index) { SelectionStart = SelectionEnd = index; }
		public void SetSelection (int start, int stop) { SelectionStart = start; SelectionEnd = stop; }
	}

	public class Button : TextView
	{
		public Button (Context context) : base (context) { Clickable = true; }
		public Button (Context context, IAttributeSet attrs) : base (context, attrs) { Clickable = true; }
		public Button (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { Clickable = true; }
		protected Button (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	public class CompoundButton : Button
	{
		bool m_checked;
		public CompoundButton (Context context) : base (context) { }
		public CompoundButton (Context context, IAttributeSet attrs) : base (context, attrs) { m_checked = attrs?.GetAttributeBooleanValue (AndroidNs, "checked", false) ?? false; }
		public CompoundButton (Context context, IAttributeSet attrs, int defStyleAttr) : this (context, attrs) { }
		protected CompoundButton (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public class CheckedChangeEventArgs : EventArgs
		{
			public CheckedChangeEventArgs (bool isChecked) { IsChecked = isChecked; }
			public bool IsChecked { get; }
		}
		public interface IOnCheckedChangeListener : IJavaObject { void OnCheckedChanged (CompoundButton buttonView, bool isChecked); }
		IOnCheckedChangeListener m_listener;
		public void SetOnCheckedChangeListener (IOnCheckedChangeListener listener) => m_listener = listener;
		public event EventHandler<CheckedChangeEventArgs> CheckedChange;

		/// <summary>A change raises CheckedChange and the listener, as on a device.</summary>
		public virtual bool Checked {
			get => m_checked;
			set {
				if (m_checked == value)
					return;
				m_checked = value;
				m_listener?.OnCheckedChanged (this, value);
				CheckedChange?.Invoke (this, new CheckedChangeEventArgs (value));
			}
		}
		public void Toggle () => Checked = !Checked;
		public override bool PerformClick () { Toggle (); return base.PerformClick (); }
	}

	public class Switch : CompoundButton
	{
		public Switch (Context context) : base (context) { }
		public Switch (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public Switch (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected Switch (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	public class ImageView : View
	{
		public enum ScaleType { Center, CenterCrop, CenterInside, FitCenter, FitEnd, FitStart, FitXy, Matrix }

		public ImageView (Context context) : base (context) { }
		public ImageView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public ImageView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected ImageView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Drawable Drawable { get; private set; }
		public int ImageResourceId { get; private set; }
		public void SetImageResource (int resId) { ImageResourceId = resId; Drawable = resId == 0 ? null : new Drawable { ResourceId = resId }; }
		public void SetImageDrawable (Drawable drawable) { Drawable = drawable; ImageResourceId = drawable?.ResourceId ?? 0; }
		public ScaleType ImageScaleType { get; private set; }
		public void SetScaleType (ScaleType scaleType) => ImageScaleType = scaleType;
		public Color? ColorFilter { get; private set; }
		public void SetColorFilter (Color color) => ColorFilter = color;
		public void ClearColorFilter () => ColorFilter = null;
	}

	public class ImageButton : ImageView
	{
		public ImageButton (Context context) : base (context) { Clickable = true; }
		public ImageButton (Context context, IAttributeSet attrs) : base (context, attrs) { Clickable = true; }
		protected ImageButton (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	public class ProgressBar : View
	{
		public ProgressBar (Context context) : base (context) { }
		public ProgressBar (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public ProgressBar (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected ProgressBar (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public bool Indeterminate { get; set; } = true;
	}

	public class FrameLayout : ViewGroup
	{
		public FrameLayout (Context context) : base (context) { }
		public FrameLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public FrameLayout (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected FrameLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public override ViewGroup.LayoutParams GenerateLayoutParams (IAttributeSet attrs) => new LayoutParams (attrs);

		public new class LayoutParams : MarginLayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height) { }
			public LayoutParams (int width, int height, GravityFlags gravity) : base (width, height) { Gravity = gravity; }
			public LayoutParams (ViewGroup.LayoutParams source) : base (source) { }
			internal LayoutParams (IAttributeSet attrs) : base (attrs) { }
			public GravityFlags Gravity { get; set; }
		}
	}

	public class LinearLayout : ViewGroup
	{
		public LinearLayout (Context context) : base (context) { }
		public LinearLayout (Context context, IAttributeSet attrs) : base (context, attrs) { Orientation = attrs?.GetAttributeValue (AndroidNs, "orientation") == "vertical" ? Orientation.Vertical : Orientation.Horizontal; }
		public LinearLayout (Context context, IAttributeSet attrs, int defStyleAttr) : this (context, attrs) { }
		protected LinearLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public Orientation Orientation { get; set; }
		public GravityFlags Gravity { get; set; }
		public override ViewGroup.LayoutParams GenerateLayoutParams (IAttributeSet attrs) => new LayoutParams (attrs);

		public new class LayoutParams : MarginLayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height) { }
			public LayoutParams (int width, int height, float weight) : base (width, height) { Weight = weight; }
			public LayoutParams (ViewGroup.LayoutParams source) : base (source) { }
			internal LayoutParams (IAttributeSet attrs) : base (attrs) { Weight = float.TryParse (attrs?.GetAttributeValue (AndroidNs, "layout_weight"), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var w) ? w : 0; }
			public float Weight { get; set; }
			public GravityFlags Gravity { get; set; }
		}
	}

	public class RelativeLayout : ViewGroup
	{
		public RelativeLayout (Context context) : base (context) { }
		public RelativeLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public RelativeLayout (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected RelativeLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public GravityFlags Gravity { get; set; }
		public override ViewGroup.LayoutParams GenerateLayoutParams (IAttributeSet attrs) => new LayoutParams (attrs);

		public new class LayoutParams : MarginLayoutParams
		{
			readonly Dictionary<LayoutRules, int> m_rules = new Dictionary<LayoutRules, int> ();
			public LayoutParams (int width, int height) : base (width, height) { }
			public LayoutParams (ViewGroup.LayoutParams source) : base (source) { }
			internal LayoutParams (IAttributeSet attrs) : base (attrs) { }
			public void AddRule (LayoutRules verb) => m_rules [verb] = -1;
			public void AddRule (LayoutRules verb, int subject) => m_rules [verb] = subject;
			public int[] GetRules () => Enumerable.Range (0, 22).Select (i => m_rules.TryGetValue ((LayoutRules) i, out var v) ? v : 0).ToArray ();
		}
	}

	public class DatePicker : FrameLayout
	{
		public DatePicker (Context context) : base (context) { }
		public DatePicker (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected DatePicker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public interface IOnDateChangedListener : IJavaObject { void OnDateChanged (DatePicker view, int year, int monthOfYear, int dayOfMonth); }
		public class DateChangedEventArgs : EventArgs
		{
			public DateChangedEventArgs (int year, int monthOfYear, int dayOfMonth) { Year = year; MonthOfYear = monthOfYear; DayOfMonth = dayOfMonth; }
			public int Year { get; }
			public int MonthOfYear { get; }
			public int DayOfMonth { get; }
		}
		IOnDateChangedListener m_listener;
		public event EventHandler<DateChangedEventArgs> DateChanged;
		public int Year { get; private set; } = DateTime.Today.Year;
		/// <summary>Month of year, 0-based as in Java.</summary>
		public int Month { get; private set; } = DateTime.Today.Month - 1;
		public int DayOfMonth { get; private set; } = DateTime.Today.Day;
		public long MinDate { get; set; }
		public long MaxDate { get; set; }
		public bool CalendarViewShown { get; set; }
		public bool SpinnersShown { get; set; }
		public DateTime DateTime => new DateTime (Year, Month + 1, DayOfMonth);
		public void Init (int year, int monthOfYear, int dayOfMonth, IOnDateChangedListener onDateChangedListener) { Year = year; Month = monthOfYear; DayOfMonth = dayOfMonth; m_listener = onDateChangedListener; }
		public void SetOnDateChangedListener (IOnDateChangedListener listener) => m_listener = listener;

		/// <summary>A new date raises the listener and DateChanged, as picking one does.</summary>
		public void UpdateDate (int year, int month, int dayOfMonth)
		{
			if (year == Year && month == Month && dayOfMonth == DayOfMonth)
				return;
			Year = year; Month = month; DayOfMonth = dayOfMonth;
			m_listener?.OnDateChanged (this, year, month, dayOfMonth);
			DateChanged?.Invoke (this, new DateChangedEventArgs (year, month, dayOfMonth));
		}
	}

	public class TimePicker : FrameLayout
	{
		int m_hour, m_minute;
		public TimePicker (Context context) : base (context) { }
		public TimePicker (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected TimePicker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public class TimeChangedEventArgs : EventArgs
		{
			public TimeChangedEventArgs (int hourOfDay, int minute) { HourOfDay = hourOfDay; Minute = minute; }
			public int HourOfDay { get; }
			public int Minute { get; }
		}
		public event EventHandler<TimeChangedEventArgs> TimeChanged;

		/// <summary>A new hour or minute raises TimeChanged, as turning the picker does.</summary>
		public int Hour { get => m_hour; set { if (m_hour != value) { m_hour = value; TimeChanged?.Invoke (this, new TimeChangedEventArgs (m_hour, m_minute)); } } }
		public int Minute { get => m_minute; set { if (m_minute != value) { m_minute = value; TimeChanged?.Invoke (this, new TimeChangedEventArgs (m_hour, m_minute)); } } }
		public Java.Lang.Integer CurrentHour { get => new Java.Lang.Integer (Hour); set => Hour = value.IntValue (); }
		public Java.Lang.Integer CurrentMinute { get => new Java.Lang.Integer (Minute); set => Minute = value.IntValue (); }
		public bool Is24HourView { get; private set; }
		public void SetIs24HourView (Java.Lang.Boolean is24HourView) => Is24HourView = is24HourView.BooleanValue ();
	}

	public class NumberPicker : LinearLayout
	{
		int m_value;
		public NumberPicker (Context context) : base (context) { }
		public NumberPicker (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected NumberPicker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public class ValueChangeEventArgs : EventArgs
		{
			public ValueChangeEventArgs (int oldVal, int newVal) { OldVal = oldVal; NewVal = newVal; }
			public int OldVal { get; }
			public int NewVal { get; }
		}
		public event EventHandler<ValueChangeEventArgs> ValueChanged;
		public int MinValue { get; set; }
		public int MaxValue { get; set; }
		public bool WrapSelectorWheel { get; set; }
		string[] m_displayed;
		public void SetDisplayedValues (string[] displayedValues) => m_displayed = displayedValues;

		/// <summary>A new value raises ValueChanged, as turning the wheel does.</summary>
		public int Value {
			get => m_value;
			set { var old = m_value; if (old == value) return; m_value = value; ValueChanged?.Invoke (this, new ValueChangeEventArgs (old, value)); }
		}
	}

	public class SearchView : LinearLayout
	{
		string m_query = "";
		public SearchView (Context context) : base (context) { }
		public SearchView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected SearchView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public class QueryTextChangeEventArgs : EventArgs
		{
			public QueryTextChangeEventArgs (bool handled, string newText) { Handled = handled; NewText = newText; }
			public bool Handled { get; set; }
			public string NewText { get; }
		}
		public event EventHandler<QueryTextChangeEventArgs> QueryTextChange;
		public string Query => m_query;
		/// <summary>
		/// The submit flag is ignored; on Android, true also submits the query. QueryTextChange
		/// fires on every call here, even with an unchanged query. Android reports a change only
		/// when the text differs.
		/// </summary>
		public void SetQuery (string query, bool submit)
		{
			m_query = query ?? "";
			QueryTextChange?.Invoke (this, new QueryTextChangeEventArgs (true, m_query));
		}
	}

	public class AdapterView : ViewGroup
	{
		public AdapterView (Context context) : base (context) { }
		public AdapterView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected AdapterView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public class ItemClickEventArgs : EventArgs
		{
			public ItemClickEventArgs (AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
			public AdapterView Parent { get; }
			public View View { get; }
			public int Position { get; }
			public long Id { get; }
		}
		public class ItemLongClickEventArgs : EventArgs
		{
			public ItemLongClickEventArgs (bool handled, AdapterView parent, View view, int position, long id) { Handled = handled; Parent = parent; View = view; Position = position; Id = id; }
			public bool Handled { get; set; }
			public AdapterView Parent { get; }
			public View View { get; }
			public int Position { get; }
			public long Id { get; }
		}
		public event EventHandler<ItemClickEventArgs> ItemClick;
		public event EventHandler<ItemLongClickEventArgs> ItemLongClick;

		/// <summary>As tapping an item does.</summary>
		public bool PerformItemClick (View view, int position, long id)
		{
			if (ItemClick == null)
				return false;
			ItemClick (this, new ItemClickEventArgs (this, view, position, id));
			return true;
		}

		public bool PerformItemLongClick (View view, int position, long id)
		{
			var args = new ItemLongClickEventArgs (true, this, view, position, id);
			ItemLongClick?.Invoke (this, args);
			return ItemLongClick != null && args.Handled;
		}
	}

	public interface IListAdapter : IJavaObject
	{
		int Count { get; }
		Java.Lang.Object GetItem (int position);
		long GetItemId (int position);
		View GetView (int position, View convertView, ViewGroup parent);
	}

	public abstract class BaseAdapter : Java.Lang.Object, IListAdapter
	{
		public abstract int Count { get; }
		public abstract Java.Lang.Object GetItem (int position);
		public abstract long GetItemId (int position);
		public abstract View GetView (int position, View convertView, ViewGroup parent);
		public event EventHandler DataSetChanged;
		public void NotifyDataSetChanged () => DataSetChanged?.Invoke (this, EventArgs.Empty);
	}

	/// <summary>Shows one child view per adapter item, made when the adapter is set or its data changes.</summary>
	public class GridView : AdapterView
	{
		IListAdapter m_adapter;
		public GridView (Context context) : base (context) { }
		public GridView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public GridView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs) { }
		public ChoiceMode ChoiceMode { get; set; }
		public int SelectedItemPosition { get; private set; } = -1;
		public int FirstVisiblePosition { get; private set; }
		public void SetSelection (int position) { SelectedItemPosition = position; FirstVisiblePosition = Math.Max (0, position); }
		public void SmoothScrollToPosition (int position) => FirstVisiblePosition = Math.Max (0, position);
		public int SelectorResourceId { get; private set; }
		public void SetSelector (int resID) => SelectorResourceId = resID;
		protected GridView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public int NumColumns { get; set; } = 1;
		public void SetNumColumns (int numColumns) => NumColumns = numColumns;
		public int HorizontalSpacing { get; set; }
		public int VerticalSpacing { get; set; }
		public void SetHorizontalSpacing (int spacing) => HorizontalSpacing = spacing;
		public void SetVerticalSpacing (int spacing) => VerticalSpacing = spacing;
		public IListAdapter Adapter {
			get => m_adapter;
			set {
				if (m_adapter is BaseAdapter old) old.DataSetChanged -= Refill;
				m_adapter = value;
				if (m_adapter is BaseAdapter b) b.DataSetChanged += Refill;
				Refill (this, EventArgs.Empty);
			}
		}
		/// <summary>
		/// A view is created for every adapter position on each refill, with no convertView ever
		/// passed. Android's GridView creates views only for visible positions and recycles them.
		/// </summary>
		void Refill (object sender, EventArgs e)
		{
			RemoveAllViews ();
			for (int i = 0; m_adapter != null && i < m_adapter.Count; i++)
				AddView (m_adapter.GetView (i, null, this));
		}
	}

	public enum ChoiceMode { None = 0, Single = 1, Multiple = 2, MultipleModal = 3 }

	public enum ToastLength { Short = 0, Long = 1 }

	/// <summary>Shown toasts are kept in <see cref="Shown"/> (latest last) for a host to print.</summary>
	public class Toast : Java.Lang.Object
	{
		public static List<string> Shown { get; } = new List<string> ();
		string m_text;
		public static Toast MakeText (Context context, string text, ToastLength duration) => new Toast { m_text = text };
		public static Toast MakeText (Context context, int resId, ToastLength duration) => new Toast { m_text = context.GetString (resId) };
		/// <summary>
		/// Nothing is displayed. The text is only appended to Shown under a lock, and a null text
		/// is added as null.
		/// </summary>
		public void Show () { lock (Shown) Shown.Add (m_text); }
	}
}
