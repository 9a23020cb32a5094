/*
 * Gives managed code the style settings of a Java pie/donut series. Each property getter and
 * setter, and each method, forwards to the matching Java method on the wrapped object over JNI.
 * Method IDs are resolved on first use, kept in static fields and reused. Every call picks either
 * a virtual Java call, when the runtime type equals ThresholdType, or a nonvirtual call on
 * ThresholdClass otherwise. Arguments travel in a one-slot JValue buffer on the stack, object
 * results are rewrapped with GetObject, and the two color-array setters turn the managed array
 * into a Java array and copy it back after the call.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.calmelia.charts']/class[@name='PieDonutSeriesStyle']"
	[global::Android.Runtime.Register ("com/calmelia/charts/PieDonutSeriesStyle", DoNotGenerateAcw=true)]
	public abstract partial class PieDonutSeriesStyle : global::Com.CalmeLia.Charts.SeriesStyle {
		/// <summary>
		/// Holds the class reference that FindClass stores on its first lookup; every cached method
		/// ID below is resolved against it.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/calmelia/charts/PieDonutSeriesStyle", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass is the Java class that the nonvirtual branches call into, and
		/// ThresholdType is the managed type that every member below compares GetType() with.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PieDonutSeriesStyle); }
		}

		/// <summary>
		/// The class is abstract, so this constructor only ever runs for a subclass wrapping an
		/// existing Java style object.
		/// </summary>
		protected PieDonutSeriesStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Both IDs start at zero and are filled in by the first getter or setter call; two threads
		/// racing there both look up and store the same ID.
		/// </summary>
		static IntPtr id_isCrustShown;
		static IntPtr id_setCrustShown_Z;
		public virtual unsafe bool CrustShown {
			[Register ("isCrustShown", "()Z", "GetIsCrustShownHandler")]
			get {
				if (id_isCrustShown == IntPtr.Zero)
					id_isCrustShown = JNIEnv.GetMethodID (class_ref, "isCrustShown", "()Z");
				try {

					// The virtual branch needs the runtime type to equal ThresholdType. Because
					// this class is abstract, that happens only for a subclass that overrides
					// ThresholdType to return its own type. Any other subclass takes the
					// nonvirtual branch. That branch runs this Java class's implementation
					// directly, so a managed override that calls base does not loop back into
					// itself through Java's virtual dispatch.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isCrustShown);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isCrustShown", "()Z"));
				} finally {
				}
			}
			[Register ("setCrustShown", "(Z)V", "GetSetCrustShown_ZHandler")]
			set {
				if (id_setCrustShown_Z == IntPtr.Zero)
					id_setCrustShown_Z = JNIEnv.GetMethodID (class_ref, "setCrustShown", "(Z)V");
				try {
					// stackalloc keeps the one-argument buffer on the stack only for this call;
					// the bool is stored in the JValue as a JNI boolean.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);

					// Setters choose their branch with the same test as getters, so reading and
					// writing a property reach the same Java implementation.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setCrustShown_Z, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCrustShown", "(Z)V"), __args);
				} finally {
				}
			}
		}

		static IntPtr id_getCrustThickness;
		static IntPtr id_setCrustThickness_F;
		/// <summary>
		/// Float property with JNI signature F; the value crosses unchanged, and no range check is
		/// made on the managed side.
		/// </summary>
		public virtual unsafe float CrustThickness {
			[Register ("getCrustThickness", "()F", "GetGetCrustThicknessHandler")]
			get {
				if (id_getCrustThickness == IntPtr.Zero)
					id_getCrustThickness = JNIEnv.GetMethodID (class_ref, "getCrustThickness", "()F");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallFloatMethod  (Handle, id_getCrustThickness);
					else
						return JNIEnv.CallNonvirtualFloatMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCrustThickness", "()F"));
				} finally {
				}
			}
			[Register ("setCrustThickness", "(F)V", "GetSetCrustThickness_FHandler")]
			set {
				if (id_setCrustThickness_F == IntPtr.Zero)
					id_setCrustThickness_F = JNIEnv.GetMethodID (class_ref, "setCrustThickness", "(F)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setCrustThickness_F, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCrustThickness", "(F)V"), __args);
				} finally {
				}
			}
		}

		static IntPtr id_isFlavorShown;
		static IntPtr id_setFlavorShown_Z;
		/// <summary>
		/// Same lazy-ID and two-branch pattern as CrustShown, for a separate Java flag with its own
		/// getter and setter.
		/// </summary>
		public virtual unsafe bool FlavorShown {
			[Register ("isFlavorShown", "()Z", "GetIsFlavorShownHandler")]
			get {
				if (id_isFlavorShown == IntPtr.Zero)
					id_isFlavorShown = JNIEnv.GetMethodID (class_ref, "isFlavorShown", "()Z");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isFlavorShown);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isFlavorShown", "()Z"));
				} finally {
				}
			}
			[Register ("setFlavorShown", "(Z)V", "GetSetFlavorShown_ZHandler")]
			set {
				if (id_setFlavorShown_Z == IntPtr.Zero)
					id_setFlavorShown_Z = JNIEnv.GetMethodID (class_ref, "setFlavorShown", "(Z)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setFlavorShown_Z, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFlavorShown", "(Z)V"), __args);
				} finally {
				}
			}
		}

		static IntPtr id_getInitialRotation;
		static IntPtr id_setInitialRotation_F;
		/// <summary>
		/// The float is passed straight through with no unit conversion or normalisation here, so
		/// setting 450 sends 450 to Java and the getter returns whatever Java holds.
		/// </summary>
		public virtual unsafe float InitialRotation {
			[Register ("getInitialRotation", "()F", "GetGetInitialRotationHandler")]
			get {
				if (id_getInitialRotation == IntPtr.Zero)
					id_getInitialRotation = JNIEnv.GetMethodID (class_ref, "getInitialRotation", "()F");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallFloatMethod  (Handle, id_getInitialRotation);
					else
						return JNIEnv.CallNonvirtualFloatMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getInitialRotation", "()F"));
				} finally {
				}
			}
			[Register ("setInitialRotation", "(F)V", "GetSetInitialRotation_FHandler")]
			set {
				if (id_setInitialRotation_F == IntPtr.Zero)
					id_setInitialRotation_F = JNIEnv.GetMethodID (class_ref, "setInitialRotation", "(F)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setInitialRotation_F, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setInitialRotation", "(F)V"), __args);
				} finally {
				}
			}
		}

		static IntPtr id_getLabelBackgroundColor;
		static IntPtr id_setLabelBackgroundColor_I;
		/// <summary>
		/// Int property with JNI signature I; the int crosses bit for bit, so a negative value such
		/// as -1 reaches Java as -1.
		/// </summary>
		public virtual unsafe int LabelBackgroundColor {
			[Register ("getLabelBackgroundColor", "()I", "GetGetLabelBackgroundColorHandler")]
			get {
				if (id_getLabelBackgroundColor == IntPtr.Zero)
					id_getLabelBackgroundColor = JNIEnv.GetMethodID (class_ref, "getLabelBackgroundColor", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getLabelBackgroundColor);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLabelBackgroundColor", "()I"));
				} finally {
				}
			}
			[Register ("setLabelBackgroundColor", "(I)V", "GetSetLabelBackgroundColor_IHandler")]
			set {
				if (id_setLabelBackgroundColor_I == IntPtr.Zero)
					id_setLabelBackgroundColor_I = JNIEnv.GetMethodID (class_ref, "setLabelBackgroundColor", "(I)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setLabelBackgroundColor_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLabelBackgroundColor", "(I)V"), __args);
				} finally {
				}
			}
		}

		static IntPtr id_getLabelTextColor;
		static IntPtr id_setLabelTextColor_I;
		/// <summary>
		/// Same int round trip as LabelBackgroundColor, on its own pair of Java methods.
		/// </summary>
		public virtual unsafe int LabelTextColor {
			[Register ("getLabelTextColor", "()I", "GetGetLabelTextColorHandler")]
			get {
				if (id_getLabelTextColor == IntPtr.Zero)
					id_getLabelTextColor = JNIEnv.GetMethodID (class_ref, "getLabelTextColor", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getLabelTextColor);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLabelTextColor", "()I"));
				} finally {
				}
			}
			[Register ("setLabelTextColor", "(I)V", "GetSetLabelTextColor_IHandler")]
			set {
				if (id_setLabelTextColor_I == IntPtr.Zero)
					id_setLabelTextColor_I = JNIEnv.GetMethodID (class_ref, "setLabelTextColor", "(I)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setLabelTextColor_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLabelTextColor", "(I)V"), __args);
				} finally {
				}
			}
		}

		static IntPtr id_getLabelTextSize;
		static IntPtr id_setLabelTextSize_F;
		/// <summary>
		/// Float with the same pass-through rule as CrustThickness; no scaling is applied before
		/// the value reaches Java.
		/// </summary>
		public virtual unsafe float LabelTextSize {
			[Register ("getLabelTextSize", "()F", "GetGetLabelTextSizeHandler")]
			get {
				if (id_getLabelTextSize == IntPtr.Zero)
					id_getLabelTextSize = JNIEnv.GetMethodID (class_ref, "getLabelTextSize", "()F");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallFloatMethod  (Handle, id_getLabelTextSize);
					else
						return JNIEnv.CallNonvirtualFloatMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLabelTextSize", "()F"));
				} finally {
				}
			}
			[Register ("setLabelTextSize", "(F)V", "GetSetLabelTextSize_FHandler")]
			set {
				if (id_setLabelTextSize_F == IntPtr.Zero)
					id_setLabelTextSize_F = JNIEnv.GetMethodID (class_ref, "setLabelTextSize", "(F)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setLabelTextSize_F, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLabelTextSize", "(F)V"), __args);
				} finally {
				}
			}
		}

		static IntPtr id_getLabelTypeface;
		static IntPtr id_setLabelTypeface_Landroid_graphics_Typeface_;
		public virtual unsafe global::Android.Graphics.Typeface LabelTypeface {
			[Register ("getLabelTypeface", "()Landroid/graphics/Typeface;", "GetGetLabelTypefaceHandler")]
			get {
				if (id_getLabelTypeface == IntPtr.Zero)
					id_getLabelTypeface = JNIEnv.GetMethodID (class_ref, "getLabelTypeface", "()Landroid/graphics/Typeface;");
				try {

					// GetObject turns the returned local reference into a managed Typeface and,
					// because of TransferLocalRef, takes over releasing that reference.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (JNIEnv.CallObjectMethod  (Handle, id_getLabelTypeface), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLabelTypeface", "()Landroid/graphics/Typeface;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setLabelTypeface", "(Landroid/graphics/Typeface;)V", "GetSetLabelTypeface_Landroid_graphics_Typeface_Handler")]
			set {
				if (id_setLabelTypeface_Landroid_graphics_Typeface_ == IntPtr.Zero)
					id_setLabelTypeface_Landroid_graphics_Typeface_ = JNIEnv.GetMethodID (class_ref, "setLabelTypeface", "(Landroid/graphics/Typeface;)V");
				try {
					JValue* __args = stackalloc JValue [1];
					// The Typeface is sent as its underlying Java reference.
					__args [0] = new JValue (value);

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setLabelTypeface_Landroid_graphics_Typeface_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLabelTypeface", "(Landroid/graphics/Typeface;)V"), __args);
				} finally {
				}
			}
		}

		static IntPtr id_getProtrusion;
		static IntPtr id_setProtrusion_F;
		/// <summary>
		/// Another float pass-through, with its own cached getter and setter IDs.
		/// </summary>
		public virtual unsafe float Protrusion {
			[Register ("getProtrusion", "()F", "GetGetProtrusionHandler")]
			get {
				if (id_getProtrusion == IntPtr.Zero)
					id_getProtrusion = JNIEnv.GetMethodID (class_ref, "getProtrusion", "()F");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallFloatMethod  (Handle, id_getProtrusion);
					else
						return JNIEnv.CallNonvirtualFloatMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getProtrusion", "()F"));
				} finally {
				}
			}
			[Register ("setProtrusion", "(F)V", "GetSetProtrusion_FHandler")]
			set {
				if (id_setProtrusion_F == IntPtr.Zero)
					id_setProtrusion_F = JNIEnv.GetMethodID (class_ref, "setProtrusion", "(F)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setProtrusion_F, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setProtrusion", "(F)V"), __args);
				} finally {
				}
			}
		}

		static IntPtr id_getRadialEffect;
		static IntPtr id_setRadialEffect_Lcom_calmelia_charts_PieDonutSeries_RadialEffect_;
		/// <summary>
		/// Uses the RadialEffect wrapper nested in PieDonutSeries. Its constructor only adopts an
		/// existing Java reference, so values set here are ones earlier obtained from Java.
		/// </summary>
		public virtual unsafe global::Com.CalmeLia.Charts.PieDonutSeries.RadialEffect RadialEffect {
			[Register ("getRadialEffect", "()Lcom/calmelia/charts/PieDonutSeries$RadialEffect;", "GetGetRadialEffectHandler")]
			get {
				if (id_getRadialEffect == IntPtr.Zero)
					id_getRadialEffect = JNIEnv.GetMethodID (class_ref, "getRadialEffect", "()Lcom/calmelia/charts/PieDonutSeries$RadialEffect;");
				try {

					// As with Typeface, the returned enum reference is handed to GetObject with
					// TransferLocalRef, so the wrapper owns and later releases it.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.PieDonutSeries.RadialEffect> (JNIEnv.CallObjectMethod  (Handle, id_getRadialEffect), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.PieDonutSeries.RadialEffect> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRadialEffect", "()Lcom/calmelia/charts/PieDonutSeries$RadialEffect;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setRadialEffect", "(Lcom/calmelia/charts/PieDonutSeries$RadialEffect;)V", "GetSetRadialEffect_Lcom_calmelia_charts_PieDonutSeries_RadialEffect_Handler")]
			set {
				if (id_setRadialEffect_Lcom_calmelia_charts_PieDonutSeries_RadialEffect_ == IntPtr.Zero)
					id_setRadialEffect_Lcom_calmelia_charts_PieDonutSeries_RadialEffect_ = JNIEnv.GetMethodID (class_ref, "setRadialEffect", "(Lcom/calmelia/charts/PieDonutSeries$RadialEffect;)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setRadialEffect_Lcom_calmelia_charts_PieDonutSeries_RadialEffect_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRadialEffect", "(Lcom/calmelia/charts/PieDonutSeries$RadialEffect;)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Label visibility is an internal pair of methods rather than a public property; this
		/// getter uses the usual lazy ID and threshold dispatch.
		/// </summary>
		static IntPtr id_areLabelsShown;
		[Register ("areLabelsShown", "()Z", "GetAreLabelsShownHandler")]
		internal virtual unsafe bool AreLabelsShown ()
		{
			if (id_areLabelsShown == IntPtr.Zero)
				id_areLabelsShown = JNIEnv.GetMethodID (class_ref, "areLabelsShown", "()Z");
			try {

				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_areLabelsShown);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "areLabelsShown", "()Z"));
			} finally {
			}
		}

		/// <summary>
		/// Setter counterpart of AreLabelsShown; p0 is the new visibility flag, sent as a JNI
		/// boolean.
		/// </summary>
		static IntPtr id_setLabelsShown_Z;
		[Register ("setLabelsShown", "(Z)V", "GetSetLabelsShown_ZHandler")]
		internal virtual unsafe void SetLabelsShown (bool p0)
		{
			if (id_setLabelsShown_Z == IntPtr.Zero)
				id_setLabelsShown_Z = JNIEnv.GetMethodID (class_ref, "setLabelsShown", "(Z)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setLabelsShown_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLabelsShown", "(Z)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Sends the index p0 unchanged and returns the int the Java method gives for it. For
		/// example, CrustColorAtIndex(2) asks Java for entry 2. The index is not checked here, so
		/// an out-of-range index is handled by Java.
		/// </summary>
		static IntPtr id_crustColorAtIndex_I;
		[Register ("crustColorAtIndex", "(I)I", "GetCrustColorAtIndex_IHandler")]
		public virtual unsafe int CrustColorAtIndex (int p0)
		{
			if (id_crustColorAtIndex_I == IntPtr.Zero)
				id_crustColorAtIndex_I = JNIEnv.GetMethodID (class_ref, "crustColorAtIndex", "(I)I");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_crustColorAtIndex_I, __args);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "crustColorAtIndex", "(I)I"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Same index-to-int call as CrustColorAtIndex, on the Java flavor color lookup.
		/// </summary>
		static IntPtr id_flavorColorAtIndex_I;
		[Register ("flavorColorAtIndex", "(I)I", "GetFlavorColorAtIndex_IHandler")]
		public virtual unsafe int FlavorColorAtIndex (int p0)
		{
			if (id_flavorColorAtIndex_I == IntPtr.Zero)
				id_flavorColorAtIndex_I = JNIEnv.GetMethodID (class_ref, "flavorColorAtIndex", "(I)I");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_flavorColorAtIndex_I, __args);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "flavorColorAtIndex", "(I)I"), __args);
			} finally {
			}
		}

		static IntPtr id_setCrustColors_arrayI;
		[Register ("setCrustColors", "([I)V", "GetSetCrustColors_arrayIHandler")]
		public virtual unsafe void SetCrustColors (int[] p0)
		{
			// Copies the managed array into a new Java int array before the method ID lookup; Java
			// receives this local reference.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			if (id_setCrustColors_arrayI == IntPtr.Zero)
				id_setCrustColors_arrayI = JNIEnv.GetMethodID (class_ref, "setCrustColors", "([I)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setCrustColors_arrayI, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCrustColors", "([I)V"), __args);
			} finally {
				// After the call, the Java array's contents are copied back into p0, so changes
				// Java made to the array during the call appear in the caller's array. The local
				// reference is then deleted. With a null p0, both steps are skipped.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		static IntPtr id_setFlavorColors_arrayI;
		[Register ("setFlavorColors", "([I)V", "GetSetFlavorColors_arrayIHandler")]
		public virtual unsafe void SetFlavorColors (int[] p0)
		{
			// Same conversion, call and copy-back as SetCrustColors. For example, passing a
			// three-element array creates a three-element Java array whose contents are written
			// back into the same three slots afterwards.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			if (id_setFlavorColors_arrayI == IntPtr.Zero)
				id_setFlavorColors_arrayI = JNIEnv.GetMethodID (class_ref, "setFlavorColors", "([I)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setFlavorColors_arrayI, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFlavorColors", "([I)V"), __args);
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}
	}
}
