/*
 * Exposes a Java Timepoint object and its nested TYPE enum to C# by forwarding the public
 * constructors, properties and methods across JNI. Each managed call packs its arguments into a
 * stack-allocated JniArgumentValue array and passes a "name.signature" string to the shared
 * _members table. That table resolves the Java member and invokes it on this object's handle.
 * Calls in the other direction go through the static n_ callbacks: when a managed subclass
 * overrides a member, Java calls the delegate from the matching Get...Handler, which wraps the raw
 * handles and calls the virtual C# member. Property values are never stored on the managed side.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Calrario.MaterialDateTimePicker.Time {
// Metadata.xml XPath class reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='Timepoint']"
[global::Android.Runtime.Register ("com/calrario/materialdatetimepicker/time/Timepoint", DoNotGenerateAcw=true)]
public class Timepoint : global::Java.Lang.Object, global::Android.OS.IParcelable, global::Java.Lang.IComparable {
	/// <summary>
	/// Lets non-generic Java.Lang.IComparable callers order Timepoints by deferring to the typed
	/// CompareTo. A wrapper of any other class fails the cast with InvalidCastException, while null
	/// passes through as a null Timepoint.
	/// </summary>
	int global::Java.Lang.IComparable.CompareTo (global::Java.Lang.Object o)
	{
		return CompareTo ((Timepoint) o);
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='Timepoint']/field[@name='CREATOR']"
	[Register ("CREATOR")]
	public static global::Android.OS.IParcelableCreator Creator {
		get {
			// Reads the Java static CREATOR field on every access instead of keeping it.
			// TransferLocalRef gives the local reference to the wrapper, so that reference is
			// released once it is wrapped.
			return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator>(_members.StaticFields.GetObjectValue ("CREATOR.Landroid/os/Parcelable$Creator;").Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	/// <summary>
	/// Handle of the Timepoint Java class as resolved by _members. The new modifier hides the base
	/// class_ref, so code in this class reaches Timepoint's class rather than java.lang.Object's.
	/// </summary>
	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// Gives the runtime this class's member table, so calls made through inherited code resolve
	/// against the Timepoint Java class.
	/// </summary>
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	/// <summary>
	/// ThresholdClass and ThresholdType name the Java class and managed type whose members this
	/// wrapper binds. The runtime compares them with an instance's actual type to tell a plain
	/// wrapper from a managed subclass.
	/// </summary>
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	/// <summary>
	/// Managed counterpart of ThresholdClass; both must describe the same class.
	/// </summary>
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Wraps a Java object that already exists without creating another one. The runtime uses it
	/// when a Timepoint handle comes back from Java, and transfer says whether the wrapper takes
	/// over the given reference.
	/// </summary>
	protected Timepoint (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	/// <summary>
	/// Shared by every member of this class. It resolves the Java class by its JNI name and looks
	/// up constructors, methods and fields from the "name.signature" strings below. Each string
	/// must match the Java declaration exactly, or the lookup fails when that member is first used.
	/// </summary>
	internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/calrario/materialdatetimepicker/time/Timepoint", typeof (Timepoint));

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='Timepoint']/constructor[@name='Timepoint' and count(parameter)=1 and parameter[1][@type='android.os.Parcel']]"
	[Register (".ctor", "(Landroid/os/Parcel;)V", "")]
	public unsafe Timepoint (global::Android.OS.Parcel? @in)
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A non-zero handle means a Java object is already attached, for example when Java created
		// the object and the runtime is building its managed peer. Returning here prevents a
		// second Java object from being made.
		if (Handle != IntPtr.Zero)
			return;

		// The argument array lives on the stack, so it is only valid while this constructor's
		// calls run.
		var __args = stackalloc JniArgumentValue [1];
		// A null parcel is sent as a null Java reference, and the Java constructor decides what
		// happens next.
		__args [0] = new JniArgumentValue (((object) @in) == null ? IntPtr.Zero : ((global::Java.Lang.Object) @in).Handle);
		// StartCreateInstance allocates the Java object. Passing GetType() lets a managed subclass
		// get an object of its own Java class instead of a bare Timepoint.
		var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/os/Parcel;)V", ((object) this).GetType (), __args);
		// The handle must be set before FinishCreateInstance, so the Java object is tied to this
		// wrapper when its constructor runs. TransferLocalRef makes the wrapper the owner of the
		// reference.
		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		// Completes construction by running the Java constructor on the allocated object when
		// StartCreateInstance did not already do so.
		_members.InstanceMethods.FinishCreateInstance ("(Landroid/os/Parcel;)V", this, __args);
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='Timepoint']/constructor[@name='Timepoint' and count(parameter)=1 and parameter[1][@type='com.calrario.materialdatetimepicker.time.Timepoint']]"
	[Register (".ctor", "(Lcom/calrario/materialdatetimepicker/time/Timepoint;)V", "")]
	public unsafe Timepoint (global::Calrario.MaterialDateTimePicker.Time.Timepoint? time)
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// Uses the same attach check and create sequence as the parcel constructor; only the JNI
		// signature and the argument differ.
		if (Handle != IntPtr.Zero)
			return;

		var __args = stackalloc JniArgumentValue [1];
		// Passes the other Timepoint's Java handle, or a null reference when time is null. No
		// managed fields are copied here; any copying happens in Java.
		__args [0] = new JniArgumentValue (((object) time) == null ? IntPtr.Zero : ((global::Java.Lang.Object) time).Handle);
		var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/calrario/materialdatetimepicker/time/Timepoint;)V", ((object) this).GetType (), __args);
		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("(Lcom/calrario/materialdatetimepicker/time/Timepoint;)V", this, __args);
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='Timepoint']/constructor[@name='Timepoint' and count(parameter)=1 and parameter[1][@type='int']]"
	[Register (".ctor", "(I)V", "")]
	public unsafe Timepoint (int hour)
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		if (Handle != IntPtr.Zero)
			return;

		var __args = stackalloc JniArgumentValue [1];
		// The hour goes to Java as a raw JNI int, so any range check belongs to the Java
		// constructor.
		__args [0] = new JniArgumentValue (hour);
		var __r = _members.InstanceMethods.StartCreateInstance ("(I)V", ((object) this).GetType (), __args);
		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("(I)V", this, __args);
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='Timepoint']/constructor[@name='Timepoint' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
	[Register (".ctor", "(II)V", "")]
	public unsafe Timepoint (int hour, int minute)
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		if (Handle != IntPtr.Zero)
			return;

		// Argument order must match the (II)V signature: index 0 is the hour and index 1 is the
		// minute.
		var __args = stackalloc JniArgumentValue [2];
		__args [0] = new JniArgumentValue (hour);
		__args [1] = new JniArgumentValue (minute);
		var __r = _members.InstanceMethods.StartCreateInstance ("(II)V", ((object) this).GetType (), __args);
		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("(II)V", this, __args);
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='Timepoint']/constructor[@name='Timepoint' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
	[Register (".ctor", "(III)V", "")]
	public unsafe Timepoint (int hour, int minute, int second)
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		if (Handle != IntPtr.Zero)
			return;

		// Sends three ints in the order hour, minute, second to match (III)V. For example, new
		// Timepoint(13, 5, 0) sends 13, 5 and 0 in that order.
		var __args = stackalloc JniArgumentValue [3];
		__args [0] = new JniArgumentValue (hour);
		__args [1] = new JniArgumentValue (minute);
		__args [2] = new JniArgumentValue (second);
		var __r = _members.InstanceMethods.StartCreateInstance ("(III)V", ((object) this).GetType (), __args);
		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("(III)V", this, __args);
	}

#pragma warning disable 0169
	/// <summary>
	/// Holds the delegate built by GetGetHourHandler so it is created only once.
	/// </summary>
	static Delegate? cb_getHour;
#pragma warning restore 0169

	/// <summary>
	/// Entry point when Java calls getHour on an object whose managed class overrides Hour. It
	/// finds the managed peer for native__this without taking over the reference, then reads the
	/// virtual property, which reaches the override.
	/// </summary>
	static int n_GetHour (nint jnienv, nint native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.Timepoint> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.Hour;
	}

#pragma warning disable 0169
	/// <summary>
	/// Named in the Register attribute on Hour, so the runtime calls it when it registers native
	/// methods for a subclass. JNINativeWrapper.CreateDelegate wraps n_GetHour so it can be called
	/// from native code.
	/// </summary>
	static Delegate GetGetHourHandler ()
	{
		if (cb_getHour == null)
			cb_getHour = JNINativeWrapper.CreateDelegate ((Func<nint, nint, int>) n_GetHour);
		return cb_getHour;
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='Timepoint']/method[@name='getHour' and count(parameter)=0]"
	public virtual unsafe int Hour {
		// The third Register argument names the method that supplies the native callback for this
		// getter.
		[Register ("getHour", "()I", "GetGetHourHandler")]
		get {
			const string __id = "getHour.()I";
			// For a plain Timepoint this dispatches virtually. For a managed subclass it calls
			// Timepoint's own getHour non-virtually, so a C# override that calls base.Hour does
			// not loop back into itself.
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Same caching pattern as cb_getHour, for isAM.
	/// </summary>
	static Delegate? cb_isAM;
#pragma warning restore 0169

	/// <summary>
	/// Called from Java for subclasses that override IsAM; returns the managed property as a JNI
	/// boolean.
	/// </summary>
	static bool n_IsAM (nint jnienv, nint native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.Timepoint> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.IsAM;
	}

#pragma warning disable 0169
	static Delegate GetIsAMHandler ()
	{
		if (cb_isAM == null)
			cb_isAM = JNINativeWrapper.CreateDelegate ((Func<nint, nint, bool>) n_IsAM);
		return cb_isAM;
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='Timepoint']/method[@name='isAM' and count(parameter)=0]"
	public virtual unsafe bool IsAM {
		[Register ("isAM", "()Z", "GetIsAMHandler")]
		get {
			const string __id = "isAM.()Z";
			// No arguments are needed, so null is passed instead of an argument array, and the
			// answer comes entirely from the Java object.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
		}
	}

#pragma warning disable 0169
	static Delegate? cb_isPM;
#pragma warning restore 0169

	/// <summary>
	/// Mirror of n_IsAM for isPM. Whether IsAM and IsPM are always opposite is decided by the Java
	/// methods, not by this wrapper.
	/// </summary>
	static bool n_IsPM (nint jnienv, nint native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.Timepoint> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.IsPM;
	}

#pragma warning disable 0169
	static Delegate GetIsPMHandler ()
	{
		if (cb_isPM == null)
			cb_isPM = JNINativeWrapper.CreateDelegate ((Func<nint, nint, bool>) n_IsPM);
		return cb_isPM;
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='Timepoint']/method[@name='isPM' and count(parameter)=0]"
	public virtual unsafe bool IsPM {
		[Register ("isPM", "()Z", "GetIsPMHandler")]
		get {
			const string __id = "isPM.()Z";
			// Reads isPM through its own JNI call rather than deriving it from IsAM.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
		}
	}

#pragma warning disable 0169
	static Delegate? cb_getMinute;
#pragma warning restore 0169

	/// <summary>
	/// Java-to-managed bridge for getMinute on subclasses that override Minute.
	/// </summary>
	static int n_GetMinute (nint jnienv, nint native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.Timepoint> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.Minute;
	}

#pragma warning disable 0169
	static Delegate GetGetMinuteHandler ()
	{
		if (cb_getMinute == null)
			cb_getMinute = JNINativeWrapper.CreateDelegate ((Func<nint, nint, int>) n_GetMinute);
		return cb_getMinute;
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='Timepoint']/method[@name='getMinute' and count(parameter)=0]"
	public virtual unsafe int Minute {
		[Register ("getMinute", "()I", "GetGetMinuteHandler")]
		get {
			const string __id = "getMinute.()I";
			// Each read crosses JNI again, so it reflects any change made since the last read.
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
		}
	}

#pragma warning disable 0169
	static Delegate? cb_getSecond;
#pragma warning restore 0169

	/// <summary>
	/// Java-to-managed bridge for getSecond on subclasses that override Second.
	/// </summary>
	static int n_GetSecond (nint jnienv, nint native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.Timepoint> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.Second;
	}

#pragma warning disable 0169
	static Delegate GetGetSecondHandler ()
	{
		if (cb_getSecond == null)
			cb_getSecond = JNINativeWrapper.CreateDelegate ((Func<nint, nint, int>) n_GetSecond);
		return cb_getSecond;
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='Timepoint']/method[@name='getSecond' and count(parameter)=0]"
	public virtual unsafe int Second {
		[Register ("getSecond", "()I", "GetGetSecondHandler")]
		get {
			const string __id = "getSecond.()I";
			// Reads the seconds field on the Java object; the value is not kept on the managed
			// side.
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
		}
	}

#pragma warning disable 0169
	static Delegate? cb_add_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_I;
#pragma warning restore 0169

	/// <summary>
	/// Java calls this for subclasses that override Add. It wraps both the receiver and the TYPE
	/// constant without owning either reference, then calls the virtual Add with the int unchanged.
	/// </summary>
	static void n_Add_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_I (nint jnienv, nint native__this, nint native_type, int value)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.Timepoint> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// This GetObject overload takes no jnienv. The TYPE handle only needs wrapping, and
		// DoNotTransfer leaves the reference with the Java caller.
		var type = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.Timepoint.TYPE> (native_type, JniHandleOwnership.DoNotTransfer)!;
		__this.Add (type, value);
	}

#pragma warning disable 0169
	/// <summary>
	/// Supplies the cached delegate named by Add's Register attribute.
	/// </summary>
	static Delegate GetAdd_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_IHandler ()
	{
		if (cb_add_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_I == null)
			cb_add_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_I = JNINativeWrapper.CreateDelegate ((Action<nint, nint, nint, int>) n_Add_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_I);
		return cb_add_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_I;
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='Timepoint']/method[@name='add' and count(parameter)=2 and parameter[1][@type='com.calrario.materialdatetimepicker.time.Timepoint.TYPE'] and parameter[2][@type='int']]"
	[Register ("add", "(Lcom/calrario/materialdatetimepicker/time/Timepoint$TYPE;I)V", "GetAdd_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_IHandler")]
	public virtual unsafe void Add (global::Calrario.MaterialDateTimePicker.Time.Timepoint.TYPE type, int value)
	{
		// The signature uses $ for the nested Java class Timepoint$TYPE; a dot in its place would
		// not match the Java declaration.
		const string __id = "add.(Lcom/calrario/materialdatetimepicker/time/Timepoint$TYPE;I)V";
		var __args = stackalloc JniArgumentValue [2];
		// A null type is sent as a null reference. Index 1 carries the amount, so Add(TYPE.Minute,
		// 30) sends MINUTE's handle and 30. What happens when a unit crosses into the next is left
		// to the Java method.
		__args [0] = new JniArgumentValue (((object) type) == null ? IntPtr.Zero : ((global::Java.Lang.Object) type).Handle);
		__args [1] = new JniArgumentValue (value);
		// The change happens on the Java object, and later reads of Hour, Minute or Second fetch
		// it again across JNI.
		_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
	}

#pragma warning disable 0169
	static Delegate? cb_compareTo_Lcom_calrario_materialdatetimepicker_time_Timepoint_;
#pragma warning restore 0169

	/// <summary>
	/// Bridges Java compareTo calls into a managed override; both handles are wrapped without
	/// taking ownership.
	/// </summary>
	static int n_CompareTo_Lcom_calrario_materialdatetimepicker_time_Timepoint_ (nint jnienv, nint native__this, nint native_t)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.Timepoint> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var t = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.Timepoint> (native_t, JniHandleOwnership.DoNotTransfer)!;
		return __this.CompareTo (t);
	}

#pragma warning disable 0169
	static Delegate GetCompareTo_Lcom_calrario_materialdatetimepicker_time_Timepoint_Handler ()
	{
		if (cb_compareTo_Lcom_calrario_materialdatetimepicker_time_Timepoint_ == null)
			cb_compareTo_Lcom_calrario_materialdatetimepicker_time_Timepoint_ = JNINativeWrapper.CreateDelegate ((Func<nint, nint, nint, int>) n_CompareTo_Lcom_calrario_materialdatetimepicker_time_Timepoint_);
		return cb_compareTo_Lcom_calrario_materialdatetimepicker_time_Timepoint_;
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='Timepoint']/method[@name='compareTo' and count(parameter)=1 and parameter[1][@type='com.calrario.materialdatetimepicker.time.Timepoint']]"
	[Register ("compareTo", "(Lcom/calrario/materialdatetimepicker/time/Timepoint;)I", "GetCompareTo_Lcom_calrario_materialdatetimepicker_time_Timepoint_Handler")]
	public virtual unsafe int CompareTo (global::Calrario.MaterialDateTimePicker.Time.Timepoint? t)
	{
		// Typed comparison used both by callers and by the explicit IComparable implementation
		// above; its sign convention follows the Java compareTo.
		const string __id = "compareTo.(Lcom/calrario/materialdatetimepicker/time/Timepoint;)I";
		var __args = stackalloc JniArgumentValue [1];
		// A null t is sent as a null reference, so how it is handled rests with the Java method.
		__args [0] = new JniArgumentValue (((object) t) == null ? IntPtr.Zero : ((global::Java.Lang.Object) t).Handle);
		return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
	}

#pragma warning disable 0169
	static Delegate? cb_describeContents;
#pragma warning restore 0169

	/// <summary>
	/// Called from Java when a managed subclass overrides DescribeContents.
	/// </summary>
	static int n_DescribeContents (nint jnienv, nint native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.Timepoint> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.DescribeContents ();
	}

#pragma warning disable 0169
	static Delegate GetDescribeContentsHandler ()
	{
		if (cb_describeContents == null)
			cb_describeContents = JNINativeWrapper.CreateDelegate ((Func<nint, nint, int>) n_DescribeContents);
		return cb_describeContents;
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='Timepoint']/method[@name='describeContents' and count(parameter)=0]"
	[Register ("describeContents", "()I", "GetDescribeContentsHandler")]
	public virtual unsafe int DescribeContents ()
	{
		const string __id = "describeContents.()I";
		// Part of Android's Parcelable contract together with WriteToParcel and Creator; the
		// returned value is the Java implementation's.
		return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
	}

#pragma warning disable 0169
	static Delegate? cb_equals_Lcom_calrario_materialdatetimepicker_time_Timepoint_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_;
#pragma warning restore 0169

	/// <summary>
	/// Routes Java equals(Timepoint, TYPE) calls to a managed override, wrapping all three handles
	/// without owning them.
	/// </summary>
	static bool n_Equals_Lcom_calrario_materialdatetimepicker_time_Timepoint_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_ (nint jnienv, nint native__this, nint native_time, nint native_resolution)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.Timepoint> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var time = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.Timepoint> (native_time, JniHandleOwnership.DoNotTransfer)!;
		var resolution = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.Timepoint.TYPE> (native_resolution, JniHandleOwnership.DoNotTransfer)!;
		bool __ret = __this.Equals (time, resolution);
		return __ret;
	}

#pragma warning disable 0169
	static Delegate GetEquals_Lcom_calrario_materialdatetimepicker_time_Timepoint_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_Handler ()
	{
		if (cb_equals_Lcom_calrario_materialdatetimepicker_time_Timepoint_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_ == null)
			cb_equals_Lcom_calrario_materialdatetimepicker_time_Timepoint_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_ = JNINativeWrapper.CreateDelegate ((Func<nint, nint, nint, nint, bool>) n_Equals_Lcom_calrario_materialdatetimepicker_time_Timepoint_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_);
		return cb_equals_Lcom_calrario_materialdatetimepicker_time_Timepoint_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_;
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='Timepoint']/method[@name='equals' and count(parameter)=2 and parameter[1][@type='com.calrario.materialdatetimepicker.time.Timepoint'] and parameter[2][@type='com.calrario.materialdatetimepicker.time.Timepoint.TYPE']]"
	[Register ("equals", "(Lcom/calrario/materialdatetimepicker/time/Timepoint;Lcom/calrario/materialdatetimepicker/time/Timepoint$TYPE;)Z", "GetEquals_Lcom_calrario_materialdatetimepicker_time_Timepoint_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_Handler")]
	public virtual unsafe bool Equals (global::Calrario.MaterialDateTimePicker.Time.Timepoint? time, global::Calrario.MaterialDateTimePicker.Time.Timepoint.TYPE resolution)
	{
		// This two-argument overload does not override object.Equals. The resolution argument is a
		// TYPE constant whose effect on the comparison is defined by the Java equals method.
		const string __id = "equals.(Lcom/calrario/materialdatetimepicker/time/Timepoint;Lcom/calrario/materialdatetimepicker/time/Timepoint$TYPE;)Z";
		var __args = stackalloc JniArgumentValue [2];
		__args [0] = new JniArgumentValue (((object) time) == null ? IntPtr.Zero : ((global::Java.Lang.Object) time).Handle);
		// Either argument may be null; each is then sent as a null Java reference.
		__args [1] = new JniArgumentValue (((object) resolution) == null ? IntPtr.Zero : ((global::Java.Lang.Object) resolution).Handle);
		return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
	}

#pragma warning disable 0169
	static Delegate? cb_get_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_;
#pragma warning restore 0169

	/// <summary>
	/// Java-to-managed bridge for get(TYPE); the int result goes back to Java unchanged.
	/// </summary>
	static int n_Get_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_ (nint jnienv, nint native__this, nint native_type)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.Timepoint> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var type = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.Timepoint.TYPE> (native_type, JniHandleOwnership.DoNotTransfer)!;
		return __this.Get (type);
	}

#pragma warning disable 0169
	static Delegate GetGet_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_Handler ()
	{
		if (cb_get_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_ == null)
			cb_get_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_ = JNINativeWrapper.CreateDelegate ((Func<nint, nint, nint, int>) n_Get_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_);
		return cb_get_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_;
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='Timepoint']/method[@name='get' and count(parameter)=1 and parameter[1][@type='com.calrario.materialdatetimepicker.time.Timepoint.TYPE']]"
	[Register ("get", "(Lcom/calrario/materialdatetimepicker/time/Timepoint$TYPE;)I", "GetGet_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_Handler")]
	public virtual unsafe int Get (global::Calrario.MaterialDateTimePicker.Time.Timepoint.TYPE type)
	{
		// Reads the single field chosen by the TYPE constant, as in Get(TYPE.Second). The Java get
		// method fixes which field each constant maps to.
		const string __id = "get.(Lcom/calrario/materialdatetimepicker/time/Timepoint$TYPE;)I";
		var __args = stackalloc JniArgumentValue [1];
		__args [0] = new JniArgumentValue (((object) type) == null ? IntPtr.Zero : ((global::Java.Lang.Object) type).Handle);
		return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
	}

#pragma warning disable 0169
	static Delegate? cb_setAM;
#pragma warning restore 0169

	/// <summary>
	/// Java-to-managed bridge for setAM on subclasses that override SetAM.
	/// </summary>
	static void n_SetAM (nint jnienv, nint native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.Timepoint> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.SetAM ();
	}

#pragma warning disable 0169
	static Delegate GetSetAMHandler ()
	{
		if (cb_setAM == null)
			cb_setAM = JNINativeWrapper.CreateDelegate ((Action<nint, nint>) n_SetAM);
		return cb_setAM;
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='Timepoint']/method[@name='setAM' and count(parameter)=0]"
	[Register ("setAM", "()V", "GetSetAMHandler")]
	public virtual unsafe void SetAM ()
	{
		// Changes the Java object in place and returns nothing, so callers read Hour or IsAM
		// afterwards to see the effect.
		const string __id = "setAM.()V";
		_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
	}

#pragma warning disable 0169
	static Delegate? cb_setPM;
#pragma warning restore 0169

	/// <summary>
	/// Java-to-managed bridge for setPM on subclasses that override SetPM.
	/// </summary>
	static void n_SetPM (nint jnienv, nint native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.Timepoint> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.SetPM ();
	}

#pragma warning disable 0169
	static Delegate GetSetPMHandler ()
	{
		if (cb_setPM == null)
			cb_setPM = JNINativeWrapper.CreateDelegate ((Action<nint, nint>) n_SetPM);
		return cb_setPM;
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='Timepoint']/method[@name='setPM' and count(parameter)=0]"
	[Register ("setPM", "()V", "GetSetPMHandler")]
	public virtual unsafe void SetPM ()
	{
		// Changes the Java object in place, like SetAM; the new state is seen only through later
		// reads.
		const string __id = "setPM.()V";
		_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
	}

#pragma warning disable 0169
	static Delegate? cb_toSeconds;
#pragma warning restore 0169

	/// <summary>
	/// Java-to-managed bridge for toSeconds on subclasses that override ToSeconds.
	/// </summary>
	static int n_ToSeconds (nint jnienv, nint native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.Timepoint> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.ToSeconds ();
	}

#pragma warning disable 0169
	static Delegate GetToSecondsHandler ()
	{
		if (cb_toSeconds == null)
			cb_toSeconds = JNINativeWrapper.CreateDelegate ((Func<nint, nint, int>) n_ToSeconds);
		return cb_toSeconds;
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='Timepoint']/method[@name='toSeconds' and count(parameter)=0]"
	[Register ("toSeconds", "()I", "GetToSecondsHandler")]
	public virtual unsafe int ToSeconds ()
	{
		// Computed on the Java side at each call, so it reflects any earlier Add, SetAM or SetPM.
		const string __id = "toSeconds.()I";
		return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
	}

#pragma warning disable 0169
	static Delegate? cb_writeToParcel_Landroid_os_Parcel_I;
#pragma warning restore 0169

	/// <summary>
	/// Called from Java when a managed subclass overrides WriteToParcel. The flags arrive as a raw
	/// int and are cast to ParcelableWriteFlags, so bits with no named enum member still pass
	/// through.
	/// </summary>
	static void n_WriteToParcel_Landroid_os_Parcel_I (nint jnienv, nint native__this, nint native__out, int native_flags)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.Timepoint> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var __out = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native__out, JniHandleOwnership.DoNotTransfer)!;
		var flags = (global::Android.OS.ParcelableWriteFlags) native_flags;
		__this.WriteToParcel (__out, flags);
	}

#pragma warning disable 0169
	static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
	{
		if (cb_writeToParcel_Landroid_os_Parcel_I == null)
			cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((Action<nint, nint, nint, int>) n_WriteToParcel_Landroid_os_Parcel_I);
		return cb_writeToParcel_Landroid_os_Parcel_I;
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='Timepoint']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
	[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
	public virtual unsafe void WriteToParcel (global::Android.OS.Parcel? @out, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
	{
		const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";
		var __args = stackalloc JniArgumentValue [2];
		// A null parcel is sent as a null reference.
		__args [0] = new JniArgumentValue (((object) @out) == null ? IntPtr.Zero : ((global::Java.Lang.Object) @out).Handle);
		__args [1] = new JniArgumentValue ((int) flags);
		_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='Timepoint.TYPE']"
	[Register ("com/calrario/materialdatetimepicker/time/Timepoint$TYPE", DoNotGenerateAcw=true)]
	public sealed class TYPE : global::Java.Lang.Enum {
		/// <summary>
		/// Handle of the Java enum class Timepoint$TYPE; it hides Java.Lang.Enum's own class_ref.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points inherited code at TYPE's own member table rather than the outer class's.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class that TYPE's members are bound against.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type that pairs with ThresholdClass for the enum.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// A separate member table for the nested enum, keyed by its $-qualified JNI name. Inside
		/// TYPE it shadows the outer class's _members.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/calrario/materialdatetimepicker/time/Timepoint$TYPE", typeof (TYPE));

		/// <summary>
		/// Internal, so managed code cannot create new constants. Instances only come from wrapping
		/// Java's own enum objects.
		/// </summary>
		internal TYPE (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='Timepoint.TYPE']/field[@name='HOUR']"
		[Register ("HOUR")]
		public static global::Calrario.MaterialDateTimePicker.Time.Timepoint.TYPE Hour {
			get {
				// Fetches the static HOUR constant from Java on each access and wraps it, taking
				// ownership of the local reference.
				return global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.Timepoint.TYPE>(_members.StaticFields.GetObjectValue ("HOUR.Lcom/calrario/materialdatetimepicker/time/Timepoint$TYPE;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='Timepoint.TYPE']/field[@name='MINUTE']"
		[Register ("MINUTE")]
		public static global::Calrario.MaterialDateTimePicker.Time.Timepoint.TYPE Minute {
			get {
				// Same fetch-and-wrap pattern as Hour, for the MINUTE constant.
				return global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.Timepoint.TYPE>(_members.StaticFields.GetObjectValue ("MINUTE.Lcom/calrario/materialdatetimepicker/time/Timepoint$TYPE;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='Timepoint.TYPE']/field[@name='SECOND']"
		[Register ("SECOND")]
		public static global::Calrario.MaterialDateTimePicker.Time.Timepoint.TYPE Second {
			get {
				// Same fetch-and-wrap pattern as Hour, for the SECOND constant.
				return global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.Timepoint.TYPE>(_members.StaticFields.GetObjectValue ("SECOND.Lcom/calrario/materialdatetimepicker/time/Timepoint$TYPE;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='Timepoint.TYPE']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/calrario/materialdatetimepicker/time/Timepoint$TYPE;", "")]
		public static unsafe global::Calrario.MaterialDateTimePicker.Time.Timepoint.TYPE ValueOf (string name)
		{
			// Creates a Java string for the name. The finally block deletes this local reference
			// whether or not valueOf throws.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Java's Enum.valueOf needs an exact constant name such as "MINUTE" and throws
				// IllegalArgumentException otherwise; that exception reaches the C# caller.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/calrario/materialdatetimepicker/time/Timepoint$TYPE;", __args);
				return global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.Timepoint.TYPE>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='Timepoint.TYPE']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/calrario/materialdatetimepicker/time/Timepoint$TYPE;", "")]
		public static unsafe global::Calrario.MaterialDateTimePicker.Time.Timepoint.TYPE[] Values ()
		{
			// Calls the Java values() method and copies the returned array into a new managed
			// TYPE[] with the constants in their Java declaration order. TransferLocalRef releases
			// the Java array reference after the copy.
			return (TYPE[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/calrario/materialdatetimepicker/time/Timepoint$TYPE;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (TYPE));
		}

	}
}
}
