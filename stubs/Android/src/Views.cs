// Stand-in for the Android host (Mono.Android): Android.Views. A View keeps its properties, children and listeners;
// a host or test raises its events (PerformClick, PerformLongClick, DispatchTouchEvent). LayoutInflater builds the
// view tree from the Resources/layout/NAME.xml of the folders registered with Android.Runtime.ResourceIdManager.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
	public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

	[Flags]
	public enum GravityFlags { NoGravity = 0, Left = 3, Right = 5, Top = 48, Bottom = 80, CenterVertical = 16, CenterHorizontal = 1, Center = 17, Start = 8388611, End = 8388613, FillVertical = 112, FillHorizontal = 7, Fill = 119 }

	public interface IViewParent : IJavaObject
	{
		IViewParent Parent { get; }
		void RequestLayout ();
	}

	public class ContextThemeWrapper : ContextWrapper
	{
		public ContextThemeWrapper () { }
		public ContextThemeWrapper (Context context, int themeResId) { BaseContext = context; }
		public ContextThemeWrapper (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public Context BaseContext { get; }
		public override Android.Content.Res.Resources Resources => BaseContext?.Resources ?? base.Resources;
	}

	public static class MeasureSpec
	{
		public static int GetSize (int measureSpec) => measureSpec & 0x3FFFFFFF;
		public static MeasureSpecMode GetMode (int measureSpec) => (MeasureSpecMode) (measureSpec & unchecked ((int) 0xC0000000));
		public static int MakeMeasureSpec (int size, MeasureSpecMode mode) => (size & 0x3FFFFFFF) | (int) mode;
	}
	public enum MeasureSpecMode { Unspecified = 0, Exactly = 1073741824, AtMost = -2147483648 }

	public enum MotionEventActions { Down = 0, Up = 1, Move = 2, Cancel = 3, Outside = 4, Mask = 255 }

	public sealed class MotionEvent : Java.Lang.Object
	{
		public MotionEvent (MotionEventActions action, float x, float y) { Action = action; m_x = x; m_y = y; }
		readonly float m_x, m_y;
		public MotionEventActions Action { get; }
	}

	public enum Keycode { Back = 4, Enter = 66 }
	public enum KeyEventActions { Down = 0, Up = 1 }
	public sealed class KeyEvent : Java.Lang.Object
	{
		public KeyEvent (KeyEventActions action, Keycode code) { Action = action; KeyCode = code; }
		public KeyEventActions Action { get; }
		public Keycode KeyCode { get; }
	}

	public class View : Java.Lang.Object, IViewParent
	{
		public const string AndroidNs = "http://schemas.android.com/apk/res/android";

		Context m_context;
		ViewStates m_visibility;
		bool m_enabled = true;

		public View (Context context) { m_context = context; }
		public View (Context context, IAttributeSet attrs) : this (context) { ApplyAttributes (attrs); }
		public View (Context context, IAttributeSet attrs, int defStyleAttr) : this (context, attrs) { }
		public View (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : this (context, attrs) { }
		protected View (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		/// <summary>A bound Java view's context and attributes, which its Java constructor would take: the inflater gives them here.</summary>
		internal void Inflated (Context context, IAttributeSet attrs)
		{
			m_context = context;
			ApplyAttributes (attrs);
		}

		/// <summary>The standard android: attributes every view takes from its layout element.</summary>
		void ApplyAttributes (IAttributeSet attrs)
		{
			if (attrs == null)
				return;
			var id = attrs.GetAttributeValue (AndroidNs, "id");
			if (id != null)
				Id = LayoutInflater.IdFor (id, (attrs as XmlAttributeSet)?.ResourceType);
			switch (attrs.GetAttributeValue (AndroidNs, "visibility")) {
			case "gone": m_visibility = ViewStates.Gone; break;
			case "invisible": m_visibility = ViewStates.Invisible; break;
			}
			m_enabled = attrs.GetAttributeBooleanValue (AndroidNs, "enabled", true);
			var tag = Android.Content.Res.Resources.Resolve (attrs.GetAttributeValue (AndroidNs, "tag"));
			if (tag != null)
				Tag = tag;
			var background = Android.Content.Res.Resources.Resolve (attrs.GetAttributeValue (AndroidNs, "background"));
			// Only a literal color, after resource resolution, becomes a background in this stub,
			// so a drawable reference is dropped. Android loads any drawable that the background
			// attribute names.
			if (background != null && background.StartsWith ("#", StringComparison.Ordinal))
				Background = new ColorDrawable (new Color (Android.Content.Res.Resources.ParseColor (background)));
			Alpha = float.TryParse (attrs.GetAttributeValue (AndroidNs, "alpha"), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var alpha) ? alpha : 1f;
		}

		public Context Context => m_context;
		public virtual int Id { get; set; } = -1;
		public virtual Java.Lang.Object Tag { get; set; }
		readonly Dictionary<int, Java.Lang.Object> m_keyedTags = new Dictionary<int, Java.Lang.Object> ();
		public Java.Lang.Object GetTag (int key) => m_keyedTags.TryGetValue (key, out var v) ? v : null;
		public void SetTag (int key, Java.Lang.Object tag) => m_keyedTags [key] = tag;
		public virtual ViewStates Visibility { get => m_visibility; set { m_visibility = value; OnVisibilityChanged (this, value); } }
		public virtual bool Enabled { get => m_enabled; set => m_enabled = value; }
		public virtual bool Selected { get; set; }
		public virtual bool Clickable { get; set; }
		public virtual bool LongClickable { get; set; }
		public virtual bool Focusable { get; set; }
		public bool IsFocused { get; private set; }
		/// <summary>This view or one inside it has the focus.</summary>
		public bool HasFocus => FindFocus () != null;
		public float Alpha { get; set; } = 1f;
		public float Rotation { get; set; }
		public virtual Drawable Background { get; set; }
		public int PaddingLeft { get; private set; }
		public int PaddingTop { get; private set; }
		public int PaddingRight { get; private set; }
		public int PaddingBottom { get; private set; }
		/// <summary>
		/// Only visibility up the parent chain is checked here, so a visible view that was never
		/// attached still counts as shown. Android also requires the view to be attached to a
		/// window.
		/// </summary>
		public bool IsShown => Visibility == ViewStates.Visible && (Parent as View)?.IsShown != false;
		public bool IsAttachedToWindow { get; private set; }
		public virtual IViewParent Parent { get; internal set; }
		public ViewGroup.LayoutParams LayoutParameters { get; set; }
		public Android.Content.Res.Resources Resources => m_context?.Resources ?? Android.Content.Res.Resources.System;
		public virtual Handler Handler => new Handler ();

		public void SetBackgroundColor (Color color) => Background = new ColorDrawable (color);
		public void SetBackgroundResource (int resid) => Background = resid == 0 ? null : new Drawable { ResourceId = resid };
		public void SetPadding (int left, int top, int right, int bottom) { PaddingLeft = left; PaddingTop = top; PaddingRight = right; PaddingBottom = bottom; }

		// size and position, as set by Layout
		public int Left { get; private set; }
		public int Top { get; private set; }
		public int Right { get; private set; }
		public int Bottom { get; private set; }
		public int Width => Right - Left;
		public int Height => Bottom - Top;
		public int MeasuredWidth { get; private set; }
		public int MeasuredHeight { get; private set; }
		protected void SetMeasuredDimension (int measuredWidth, int measuredHeight) { MeasuredWidth = measuredWidth; MeasuredHeight = measuredHeight; }
		public void Measure (int widthMeasureSpec, int heightMeasureSpec) => OnMeasure (widthMeasureSpec, heightMeasureSpec);
		protected virtual void OnMeasure (int widthMeasureSpec, int heightMeasureSpec) => SetMeasuredDimension (MeasureSpec.GetSize (widthMeasureSpec), MeasureSpec.GetSize (heightMeasureSpec));
		public void Layout (int l, int t, int r, int b)
		{
			bool changed = l != Left || t != Top || r != Right || b != Bottom;
			int oldw = Width, oldh = Height;
			Left = l; Top = t; Right = r; Bottom = b;
			if (changed && (oldw != Width || oldh != Height))
				OnSizeChanged (Width, Height, oldw, oldh);
			OnLayout (changed, l, t, r, b);
		}
		protected virtual void OnLayout (bool changed, int left, int top, int right, int bottom) { }
		protected virtual void OnSizeChanged (int w, int h, int oldw, int oldh) { }
		/// <summary>
		/// Neither RequestLayout nor Invalidate schedules anything in this stub. In Android they
		/// queue a layout pass or a redraw.
		/// </summary>
		public virtual void RequestLayout () { }
		public void Invalidate () { }
		protected virtual void OnDraw (Canvas canvas) { }
		public void BringToFront () => (Parent as ViewGroup)?.BringChildToFront (this);

		protected internal virtual void OnFinishInflate () { }
		protected virtual void OnVisibilityChanged (View changedView, ViewStates visibility) { }
		protected internal virtual void OnAttachedToWindow () { IsAttachedToWindow = true; }
		protected internal virtual void OnDetachedFromWindow () { IsAttachedToWindow = false; }
		protected virtual void OnConfigurationChanged (Android.Content.Res.Configuration newConfig) { }

		/// <summary>Runs on the main looper (see Looper.RunPending).</summary>
		public bool Post (Action action) => Handler.Post (action);
		public bool PostDelayed (Action action, long delayMillis) => Handler.PostDelayed (action, delayMillis);

		/// <summary>Takes the focus from whichever view of the same window had it.</summary>
		public bool RequestFocus ()
		{
			var root = this;
			while (root.Parent is View parent)
				root = parent;
			var current = root.FindFocus ();
			if (current != this)
				current?.ClearFocus ();
			IsFocused = true;
			FocusChange?.Invoke (this, new FocusChangeEventArgs (true));
			return true;
		}
		public void ClearFocus () { if (IsFocused) { IsFocused = false; FocusChange?.Invoke (this, new FocusChangeEventArgs (false)); } }
		public View FindFocus () => IsFocused ? this : (this as ViewGroup)?.Children.Select (c => c.FindFocus ()).FirstOrDefault (f => f != null);
		/// <summary>
		/// This is always null in this stub. Android gives a token once the view is attached to a
		/// window.
		/// </summary>
		public IWindowToken WindowToken => null;

		public T FindViewById<T> (int id) where T : View => FindViewTraversal (id) as T;
		public View FindViewById (int id) => FindViewTraversal (id);
		internal virtual View FindViewTraversal (int id) => Id == id ? this : null;

		// listeners and events
		public interface IOnClickListener : IJavaObject { void OnClick (View v); }
		public interface IOnLongClickListener : IJavaObject { bool OnLongClick (View v); }
		public interface IOnTouchListener : IJavaObject { bool OnTouch (View v, MotionEvent e); }
		public interface IOnFocusChangeListener : IJavaObject { void OnFocusChange (View v, bool hasFocus); }

		public class LongClickEventArgs : EventArgs { public LongClickEventArgs (bool handled) { Handled = handled; } public bool Handled { get; set; } }
		public class TouchEventArgs : EventArgs { public TouchEventArgs (bool handled, MotionEvent e) { Handled = handled; Event = e; } public bool Handled { get; set; } public MotionEvent Event { get; } }
		public class FocusChangeEventArgs : EventArgs { public FocusChangeEventArgs (bool hasFocus) { HasFocus = hasFocus; } public bool HasFocus { get; } }
		public class DragEventArgs : EventArgs { public DragEventArgs (bool handled, DragEvent e) { Handled = handled; Event = e; } public bool Handled { get; set; } public DragEvent Event { get; } }

		IOnClickListener m_clickListener;
		IOnLongClickListener m_longClickListener;
		IOnTouchListener m_touchListener;
		public event EventHandler Click;
		public event EventHandler<LongClickEventArgs> LongClick;
		public event EventHandler<TouchEventArgs> Touch;
		public event EventHandler<FocusChangeEventArgs> FocusChange;
		public event EventHandler<DragEventArgs> Drag;

		/// <summary>Hands a drag event to the Drag handlers, as a drag over the view does.</summary>
		public virtual bool DispatchDragEvent (DragEvent e)
		{
			var args = new DragEventArgs (true, e);
			Drag?.Invoke (this, args);
			return Drag != null && args.Handled;
		}

		public void SetOnClickListener (IOnClickListener l) { m_clickListener = l; Clickable = true; }
		public void SetOnLongClickListener (IOnLongClickListener l) { m_longClickListener = l; LongClickable = true; }
		public void SetOnTouchListener (IOnTouchListener l) => m_touchListener = l;
		public bool HasOnClickListeners => m_clickListener != null || Click != null;

		/// <summary>Raises the click listener and Click event, as a tap does; false if nothing listens.</summary>
		public virtual bool PerformClick ()
		{
			bool handled = HasOnClickListeners;
			m_clickListener?.OnClick (this);
			Click?.Invoke (this, EventArgs.Empty);
			return handled;
		}

		public virtual bool PerformLongClick ()
		{
			bool handled = m_longClickListener?.OnLongClick (this) ?? false;
			var args = new LongClickEventArgs (true);
			if (LongClick != null) { LongClick (this, args); handled |= args.Handled; }
			return handled;
		}

		/// <summary>Hands a touch to the touch listener and Touch event, then to OnTouchEvent.</summary>
		public virtual bool DispatchTouchEvent (MotionEvent e)
		{
			if (m_touchListener != null && m_touchListener.OnTouch (this, e))
				return true;
			if (Touch != null) {
				var args = new TouchEventArgs (true, e);
				Touch (this, args);
				if (args.Handled)
					return true;
			}
			return OnTouchEvent (e);
		}

		public virtual bool OnTouchEvent (MotionEvent e)
		{
			// Here an Up on its own clicks, with no earlier Down and no check that the touch
			// stayed inside the view. Touches never lead to a long click. Android tracks the
			// pressed state from the Down and cancels it if the touch moves out.
			if (e.Action == MotionEventActions.Up && Enabled && Clickable)
				return PerformClick ();
			return Clickable;
		}

		public Animations.Animation Animation { get; private set; }
		public void StartAnimation (Animations.Animation animation) { Animation = animation; animation?.Run (this); }
		public void ClearAnimation () { Animation = null; }
		public ViewPropertyAnimator Animate () => new ViewPropertyAnimator (this);
	}

	public interface IWindowToken { }
	public enum DragAction { Started = 1, Location = 2, Drop = 3, Ended = 4, Entered = 5, Exited = 6 }
	public sealed class DragEvent : Java.Lang.Object
	{
		public DragEvent (DragAction action, float x, float y) { Action = action; X = x; Y = y; }
		public DragAction Action { get; }
		public float X { get; }
		public float Y { get; }
	}

	/// <summary>Applies each end value at once (as Android starts the animation by itself): there are no frames to animate.</summary>
	public sealed class ViewPropertyAnimator : Java.Lang.Object
	{
		readonly View m_view;
		internal ViewPropertyAnimator (View view) { m_view = view; }
		public ViewPropertyAnimator Alpha (float value) { m_view.Alpha = value; return this; }
		public ViewPropertyAnimator SetDuration (long duration) => this;
	}

	public class ViewGroup : View
	{
		readonly List<View> m_children = new List<View> ();

		public ViewGroup (Context context) : base (context) { }
		public ViewGroup (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public ViewGroup (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected ViewGroup (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		internal IEnumerable<View> Children => m_children.ToArray ();
		public int ChildCount => m_children.Count;
		public View GetChildAt (int index) => index >= 0 && index < m_children.Count ? m_children [index] : null;
		public int IndexOfChild (View child) => m_children.IndexOf (child);

		public virtual void AddView (View child) => AddView (child, -1);
		public virtual void AddView (View child, int index) => AddView (child, index, child.LayoutParameters ?? GenerateDefaultLayoutParams ());
		public virtual void AddView (View child, LayoutParams @params) => AddView (child, -1, @params);
		public virtual void AddView (View child, int width, int height) => AddView (child, -1, new LayoutParams (width, height));
		public virtual void AddView (View child, int index, LayoutParams @params)
		{
			if (child.Parent != null)
				throw new Java.Lang.IllegalStateException ("The specified child already has a parent. You must call removeView() on the child's parent first.");
			child.LayoutParameters = @params;
			child.Parent = this;
			if (index < 0 || index > m_children.Count) m_children.Add (child);
			else m_children.Insert (index, child);
			if (IsAttachedToWindow)
				child.DispatchAttached ();
			OnViewAdded (child);
		}

		public virtual void RemoveView (View view)
		{
			if (!m_children.Remove (view))
				return;
			view.Parent = null;
			if (view.IsAttachedToWindow)
				view.DispatchDetached ();
			OnViewRemoved (view);
		}
		public virtual void RemoveViewAt (int index) => RemoveView (GetChildAt (index));
		public virtual void RemoveAllViews () { foreach (var c in m_children.ToArray ()) RemoveView (c); }
		public void RemoveAllViewsInLayout () => RemoveAllViews ();
		public void RemoveViews (int start, int count) { foreach (var c in m_children.Skip (start).Take (count).ToArray ()) RemoveView (c); }
		public virtual void OnViewAdded (View child) { }
		public virtual void OnViewRemoved (View child) { }
		internal void BringChildToFront (View child) { if (m_children.Remove (child)) m_children.Add (child); }
		protected virtual LayoutParams GenerateDefaultLayoutParams () => new LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent);
		public virtual LayoutParams GenerateLayoutParams (IAttributeSet attrs) => new MarginLayoutParams (attrs);

		public virtual bool OnInterceptTouchEvent (MotionEvent ev) => false;

		/// <summary>
		/// Unless intercepted, a touch goes to this group's own listeners and OnTouchEvent only.
		/// Unlike Android, it is never passed on to the child under the touch point.
		/// </summary>
		public override bool DispatchTouchEvent (MotionEvent e) => OnInterceptTouchEvent (e) ? OnTouchEvent (e) : base.DispatchTouchEvent (e);

		internal override View FindViewTraversal (int id) => Id == id ? this : m_children.Select (c => c.FindViewTraversal (id)).FirstOrDefault (v => v != null);

		/// <summary>
		/// This is empty here, so a group never places its children. In Android, ViewGroup.onLayout
		/// is abstract and each layout class positions its children.
		/// </summary>
		protected override void OnLayout (bool changed, int l, int t, int r, int b) { }

		public class LayoutParams : Java.Lang.Object
		{
			public const int MatchParent = -1;
			public const int FillParent = -1;
			public const int WrapContent = -2;
			public LayoutParams (int width, int height) { Width = width; Height = height; }
			public LayoutParams (LayoutParams source) : this (source.Width, source.Height) { }
			public LayoutParams (Context c, IAttributeSet attrs) : this (attrs) { }
			internal LayoutParams (IAttributeSet attrs) : this (Size (attrs, "layout_width"), Size (attrs, "layout_height")) { }
			public int Width { get; set; }
			public int Height { get; set; }

			internal static int Size (IAttributeSet attrs, string name)
			{
				var text = Android.Content.Res.Resources.Resolve (attrs?.GetAttributeValue (AndroidNs, name));
				if (text == null || text == "wrap_content")
					return WrapContent;
				if (text == "match_parent" || text == "fill_parent")
					return MatchParent;
				return (int) Android.Content.Res.Resources.ParseDimension (text, Android.Content.Res.Resources.System.DisplayMetrics);
			}
		}

		public class MarginLayoutParams : LayoutParams
		{
			public MarginLayoutParams (int width, int height) : base (width, height) { }
			public MarginLayoutParams (LayoutParams source) : base (source) { }
			public MarginLayoutParams (Context c, IAttributeSet attrs) : this (attrs) { }
			internal MarginLayoutParams (IAttributeSet attrs) : base (attrs)
			{
				// In this stub a specific side margin wins over layout_margin, a left or right
				// margin wins over start or end, and start and end always map to left and right.
				// In Android a set layout_margin overrides all four sides, and a defined start or
				// end margin takes precedence and is mapped by layout direction.
				int all = Margin (attrs, "layout_margin", 0);
				LeftMargin = Margin (attrs, "layout_marginLeft", Margin (attrs, "layout_marginStart", all));
				RightMargin = Margin (attrs, "layout_marginRight", Margin (attrs, "layout_marginEnd", all));
				TopMargin = Margin (attrs, "layout_marginTop", all);
				BottomMargin = Margin (attrs, "layout_marginBottom", all);
			}
			static int Margin (IAttributeSet attrs, string name, int def) => Android.Content.Res.Resources.Resolve (attrs?.GetAttributeValue (AndroidNs, name)) is string s ? (int) Android.Content.Res.Resources.ParseDimension (s, Android.Content.Res.Resources.System.DisplayMetrics) : def;
			public int LeftMargin { get; set; }
			public int TopMargin { get; set; }
			public int RightMargin { get; set; }
			public int BottomMargin { get; set; }
			public void SetMargins (int left, int top, int right, int bottom) { LeftMargin = left; TopMargin = top; RightMargin = right; BottomMargin = bottom; }
		}
	}

	public enum TextAlignment { Inherit = 0, Gravity = 1, TextStart = 2, TextEnd = 3, Center = 4, ViewStart = 5, ViewEnd = 6 }

	static class ViewTreeExtensions
	{
		internal static void DispatchAttached (this View view)
		{
			view.OnAttachedToWindow ();
			if (view is ViewGroup g)
				foreach (var c in g.Children) c.DispatchAttached ();
		}
		internal static void DispatchDetached (this View view)
		{
			if (view is ViewGroup g)
				foreach (var c in g.Children) c.DispatchDetached ();
			view.OnDetachedFromWindow ();
		}
	}

	/// <summary>
	/// Builds views from Resources/layout/NAME.xml: the layout id is turned into NAME through the Resource classes registered
	/// with ResourceIdManager. Elements become views by class name (short Android names, or a full type name found in the
	/// loaded assemblies), made with their (Context, IAttributeSet) constructor.
	/// </summary>
	public class LayoutInflater : Java.Lang.Object
	{
		static readonly Dictionary<string, Type> s_types = new Dictionary<string, Type> (StringComparer.OrdinalIgnoreCase);
		static readonly string[] s_shortNamespaces = { "Android.Widget.", "Android.Views.", "Android.Webkit." };

		public LayoutInflater (Context context) { Context = context; }
		public Context Context { get; }
		public static LayoutInflater From (Context context) => new LayoutInflater (context);

		public View Inflate (int resource, ViewGroup root) => Inflate (resource, root, root != null);

		public View Inflate (int resource, ViewGroup root, bool attachToRoot)
		{
			var element = LoadLayout (resource);
			if (element.Name.LocalName == "merge") {
				if (root == null || !attachToRoot)
					throw new InflateException ("<merge /> can be used only with a valid ViewGroup root and attachToRoot=true");
				AddChildren (root, element);
				return root;
			}
			var view = CreateView (element, root);
			if (root != null && attachToRoot) {
				root.AddView (view);
				return root;
			}
			return view;
		}

		Type m_resourceType;

		/// <summary>The root element of the layout file for a layout id; notes which project's Resource class named it.</summary>
		XElement LoadLayout (int resource)
		{
			foreach (var r in ResourceIdManager.Registered) {
				var name = ResourceIdManager.GetName (r.resource, "Layout", resource);
				var path = name == null ? null : System.IO.Path.Combine (r.folder, "layout", name + ".xml");
				if (path != null && System.IO.File.Exists (path)) {
					m_resourceType = r.resource;
					return XDocument.Load (path).Root;
				}
			}
			throw new Android.Content.Res.Resources.NotFoundException ("Layout resource ID #0x" + resource.ToString ("x") + " (" + (ResourceIdManager.GetName ("Layout", resource) ?? "no name") + ") has no registered layout file");
		}

		View CreateView (XElement element, ViewGroup parent)
		{
			var attrs = new XmlAttributeSet (element, m_resourceType);
			var tag = element.Name.LocalName;
			if (tag == "view")
				tag = attrs.GetAttributeValue (null, "class");
			var type = FindViewType (tag) ?? throw new InflateException ("Binary XML file: Error inflating class " + tag);
			var ctor = type.GetConstructor (new[] { typeof (Context), typeof (IAttributeSet) });
			var created = ctor != null ? (View) ctor.Invoke (new object[] { Context, attrs }) : (View) Activator.CreateInstance (type, Context);
			if (created.Context == null)
				created.Inflated (Context, attrs);
			// With no parent, a MarginLayoutParams is still built from the element's attributes
			// here. Android leaves the root view of an inflation with no parent and no layout
			// params.
			created.LayoutParameters = parent?.GenerateLayoutParams (attrs) ?? new ViewGroup.MarginLayoutParams (attrs);
			if (created is ViewGroup group)
				AddChildren (group, element);
			created.OnFinishInflate ();
			return created;
		}

		void AddChildren (ViewGroup parent, XElement element)
		{
			foreach (var child in element.Elements ()) {
				// A requestFocus element is skipped here. Android gives focus to the parent it
				// sits in once inflation ends.
				if (child.Name.LocalName == "requestFocus")
					continue;
				if (child.Name.LocalName != "include") {
					parent.AddView (CreateView (child, parent));
					continue;
				}
				// <include layout="@layout/x"/>: a <merge> root puts its children here, any other root is one child
				var layout = (string) child.Attribute ("layout");
				var outer = m_resourceType;
				var included = LoadLayout (ResourceIdManager.GetId ("Layout", layout.Substring (layout.IndexOf ('/') + 1), outer));
				if (included.Name.LocalName == "merge") {
					AddChildren (parent, included);
					m_resourceType = outer;
					continue;
				}
				var view = CreateView (included, parent);
				var id = (string) child.Attribute (XName.Get ("id", View.AndroidNs));
				// Only the include's id is carried over to the included root in this stub. Android
				// also applies the include's layout size attributes and visibility when they are
				// given.
				if (id != null) view.Id = IdFor (id, outer);
				parent.AddView (view);
				m_resourceType = outer;
			}
		}

		static Type FindViewType (string name)
		{
			lock (s_types) {
				if (s_types.TryGetValue (name, out var cached))
					return cached;
				var names = name.Contains ('.') ? new[] { name } : s_shortNamespaces.Select (n => n + name).ToArray ();
				Type Find () => AppDomain.CurrentDomain.GetAssemblies ()
					.SelectMany (a => { try { return a.GetTypes (); } catch (ReflectionTypeLoadException e) { return e.Types.Where (t => t != null).ToArray (); } })
					.Where (t => typeof (View).IsAssignableFrom (t))
					.OrderBy (t => t.Assembly == typeof (View).Assembly ? 0 : 1)
					.FirstOrDefault (t => names.Any (n => string.Equals (t.FullName, n, StringComparison.OrdinalIgnoreCase) || t.FullName.Replace ('+', '.') == n));
				var type = Find ();
				// A view class may live in an assembly the app references but has not loaded yet (a binding library).
				if (type == null) {
					foreach (var reference in AppDomain.CurrentDomain.GetAssemblies ().SelectMany (a => a.GetReferencedAssemblies ()).ToList ())
						try { Assembly.Load (reference); } catch (Exception) { }
					type = Find ();
				}
				return s_types [name] = type;
			}
		}

		/// <summary>The id value for an @+id/NAME or @id/NAME in a layout, from the registered Resource.Id classes; 0 if none.</summary>
		internal static int IdFor (string text, Type resourceType)
		{
			if (text.StartsWith ("@android:id/", StringComparison.Ordinal))
				return Android.Resource.Id.ForName (text.Substring (12));
			var slash = text.IndexOf ('/');
			return ResourceIdManager.GetId ("Id", slash < 0 ? text : text.Substring (slash + 1), resourceType);
		}
	}

	public class InflateException : Exception { public InflateException (string message) : base (message) { } }

	public interface IMenuItem : IJavaObject { int ItemId { get; } }
	public interface IMenu : IJavaObject { }
}
