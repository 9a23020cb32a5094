using System;
using System.Globalization;
using System.Windows.Input;
using Consortium.Client.Core;

namespace Consortium.Controls.Core
{
	[Flags]
	public enum DatePickerMode
	{
		Date = 1,
		Time = 2,
		DateTime = Date | Time
	}

	/// <summary>
	/// Picks a date and/or time between MinValue and MaxValue. Parameters: title, mode, minDate,
	/// maxDate, minuteInterval, initialDate (or defaultValue), clearButtonTitle (or neutralButtonText). Done returns the Date to the view
	/// model below (its OnReturn(DateTime)); Clear returns true (its OnReturn(bool)).
	/// </summary>
	public class DatePickerViewModel : ConsortiumViewModel
	{
		private DateTime m_date;

		protected IMobileDevice Device { get; }

		protected IStringService Localiser { get; }

		public string Title { get; private set; }

		public string ClearButtonTitle { get; private set; }

		public DatePickerMode Mode { get; private set; }

		public bool ShowDatePicker => Mode.HasFlag(DatePickerMode.Date);

		public bool ShowTimePicker => Mode.HasFlag(DatePickerMode.Time);

		public DateTime MinValue { get; private set; }

		public DateTime MaxValue { get; private set; }

		public int MinuteIncrement { get; private set; }

		/// <summary>Kept between MinValue and MaxValue.</summary>
		public DateTime Date
		{
			get { return m_date; }
			set
			{
				m_date = value < MinValue ? MinValue : value > MaxValue ? MaxValue : value;
				RaisePropertyChanged(() => Date);
			}
		}

		/// <summary>The date goes back both as OnReturn(DateTime date) and as the value "date".</summary>
		public ICommand DoneCommand => new ConsortiumCommand(() =>
		{
			SetReturnParameters(new { date = Date.ToString("o", CultureInfo.InvariantCulture) });
			Close(Date);
		});

		/// <summary>A clear goes back both as OnReturn(bool clearResult) and as the value "clearResult".</summary>
		public ICommand ClearCommand => new ConsortiumCommand(() =>
		{
			SetReturnParameters(new { clearResult = true });
			Close(true);
		});

		public DatePickerViewModel(IMobileDevice device, IStringService localiser)
		{
			Device = device;
			Localiser = localiser;
			Mode = DatePickerMode.Date;
			MinValue = DateTime.MinValue;
			MaxValue = DateTime.MaxValue;
			MinuteIncrement = 1;
		}

		public override void OnViewInit(IConfiguration values)
		{
			Title = values.GetString("title");
			ClearButtonTitle = values.GetString("clearButtonTitle") ?? values.GetString("neutralButtonText");
			Mode = values.GetObject<DatePickerMode?>("mode") ?? DatePickerMode.Date;
			MinValue = values.GetObject<DateTime?>("minDate") ?? DateTime.MinValue;
			MaxValue = values.GetObject<DateTime?>("maxDate") ?? DateTime.MaxValue;
			MinuteIncrement = Math.Max(1, values.GetInt("minuteInterval", 1));
			Date = values.GetObject<DateTime?>("initialDate") ?? values.GetObject<DateTime?>("defaultValue") ?? DateTime.Now;
		}
	}
}
