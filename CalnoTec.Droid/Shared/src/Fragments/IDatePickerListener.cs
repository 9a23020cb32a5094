/*
 * Declares a callback contract whose single method, DataChanged, hands an implementer a new
 * DateTime value.
 */
using System;

using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using Consortium.Client.Core;
using Consortium.Client.Droid;
using Consortium.Controls.Droid;

using CalnoTec.Core.Services;

namespace CalnoTec.Droid.Shared.Fragments
{
	public interface IDatePickerListener
	{
		void DataChanged(DateTime newDate);
	}
}
