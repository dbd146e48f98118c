// Stand-in for Mono.Android's parcel types (not served here): what a parcelable's binding names; nothing is
// parcelled here.
using System;
using Android.Runtime;

namespace Android.OS
{
	[Register("android/os/Parcel", DoNotGenerateAcw = true)]
	public sealed class Parcel : Java.Lang.Object
	{
	}

	[Flags]
	public enum ParcelableWriteFlags
	{
		None = 0,
		ReturnValue = 1,
	}

	public interface IParcelableCreator : IJavaObject
	{
	}

	public interface IParcelable : IJavaObject
	{
		int DescribeContents();
		void WriteToParcel(Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags);
	}
}
