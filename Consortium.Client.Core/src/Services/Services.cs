using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Consortium.Client.Core
{
	public interface IStringService
	{
		/// <summary>The localised text for the key, or the key itself when it has none.</summary>
		string Get(string key);

		/// <summary>The localised text for the key, or <paramref name="defaultValue"/> when it has none.</summary>
		string Get(string key, string defaultValue);
	}

	/// <summary>A day shown in a calendar grid.</summary>
	public interface ICalendarDayData
	{
		DateTime Date { get; set; }
	}

	/// <summary>
	/// Modal alerts, shown by the platform. Callbacks get the index of the pressed button:
	/// for OK/Cancel and Yes/No pairs 0 is the negative and 1 the positive button; for options
	/// 0 is cancel and the options follow from 1.
	/// </summary>
	public interface IAlertBox
	{
		void ShowOK(string title, string message, Action<int> action = null);
		Task ShowOKAsync(string title, string message);
		void ShowYesNo(string title, string message, Action<int> action);
		void Show(string title, string message, string positiveButton, string negativeButton, Action<int> action);
		void ShowOptions(string title, string message, List<string> options, string cancel, Action<int> action);
		Task<int> ShowOptionsAsync(string title, string message, List<string> options, string cancel);
		/// <summary>Item1 is the button index (0 cancel, 1 OK), Item2 the text entered.</summary>
		Task<Tuple<int, string>> ShowInputAsync(string title, string message, KeyboardType keyboard, string text, string okButton, string cancelButton, int maxLength, bool secure);
		/// <summary>Closes every open alert as if button <paramref name="result"/> was pressed.</summary>
		void DismissAll(int result = 0);
	}

	public enum KeyboardType
	{
		Text,
		Numerical,
		Email
	}

	public interface IToastService
	{
		void Show(string message);
	}

	public interface ISpinnerService
	{
		SpinnerToken Show(string message);
		void Update(string message, SpinnerToken token);
		void Dismiss(SpinnerToken token);
		void DismissAll();
	}

	/// <summary>Identifies one shown spinner; the platform keeps what it needs in it.</summary>
	public class SpinnerToken
	{
		public string Message { get; set; }
	}

	public interface ICacheStore
	{
		Task<T> Get<T>(string key) where T : class;
		Task<CacheObject<T>> Details<T>(string key) where T : class;
		Task<bool> Contains(string key);
		Task Add<T>(string key, T obj, TimeSpan duration) where T : class;
		void CleanUp();
		Task Remove(string key);
		Task RemoveAll();
	}

	public class CacheObject<T>
	{
		public DateTime CreatedDate { get; set; }
		public T Data { get; set; }
		public TimeSpan Duration { get; set; }
	}

	public enum Platform
	{
		Unknown,
		Android,
		iOS,
		Phone
	}

	public enum NetworkStatus
	{
		NotReachable,
		Offline = NotReachable,
		ReachableViaWiFi,
		ReachableViaCarrier
	}

	public interface IMobileDevice
	{
		Platform Platform { get; }
		bool IsTablet { get; }
		/// <summary>UTC time of the user's last touch, used for the idle sign-out.</summary>
		DateTime LastInteraction { get; }
		NetworkStatus NetworkStatus { get; }
		bool IsMajorVersionCompatible(int majorVersion);
		void HideKeyboard();
		void InvokeOnMainThread(Action action);
	}

	public interface IMobileApp
	{
		/// <summary>Bundle or package id.</summary>
		string Id { get; }
		string Version { get; }
		string BuildVersion { get; }
	}
}

namespace Consortium.Client.Core.Utility
{
	public interface ILogger
	{
		void Trace(string format, params object[] args);
		void Debug(string format, params object[] args);
		void Info(string format, params object[] args);
		void Warn(string format, params object[] args);
		void Error(string format, params object[] args);
		void Error(string message, Exception exception);
		void Error(Exception exception, string message);
	}
}
