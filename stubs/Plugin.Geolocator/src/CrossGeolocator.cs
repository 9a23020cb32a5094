// Stand-in for the Geolocator plugin (Plugin.Geolocator), written from this app's callers only
// (015 GeocoderService): a plain stand-in of the device's GPS. Location is present and on; the
// fix is whatever Position the host sets (none at first), reported to listeners when it changes.
using System;
using System.Threading.Tasks;
using Geolocator.Plugin.Abstractions;

namespace Geolocator.Plugin
{
	public static class CrossGeolocator
	{
		public static IGeolocator Current { get; } = new DeviceGeolocator();
	}

	public class DeviceGeolocator : IGeolocator
	{
		Position m_position;

		public bool IsGeolocationAvailable { get { return true; } }
		public bool IsGeolocationEnabled { get { return true; } }
		public double DesiredAccuracy { get; set; }
		public bool IsListening { get; private set; }

		public event EventHandler<PositionEventArgs> PositionChanged;
		public event EventHandler<PositionErrorEventArgs> PositionError;

		/// <summary>The device's current fix; the host moves the device by setting it.</summary>
		public Position Position
		{
			get { return m_position; }
			set { m_position = value; if (IsListening && value != null) PositionChanged?.Invoke(this, new PositionEventArgs(value)); }
		}

		public void StartListening(int minTime, double minDistance, bool includeHeading)
		{
			IsListening = true;
			Position = m_position;
		}

		public void StopListening()
		{
			IsListening = false;
		}

		/// <summary>Answers the current fix; with none, the wait fails as a timeout.</summary>
		public Task<Position> GetPositionAsync(int timeout)
		{
			var position = m_position;
			return position != null ? Task.FromResult(position) : Task.FromException<Position>(new TimeoutException("No position fix within " + timeout + " ms"));
		}
	}
}

namespace Geolocator.Plugin.Abstractions
{
	public interface IGeolocator
	{
		bool IsGeolocationAvailable { get; }
		bool IsGeolocationEnabled { get; }
		double DesiredAccuracy { get; set; }
		bool IsListening { get; }
		event EventHandler<PositionEventArgs> PositionChanged;
		event EventHandler<PositionErrorEventArgs> PositionError;
		void StartListening(int minTime, double minDistance, bool includeHeading);
		void StopListening();
		Task<Position> GetPositionAsync(int timeout);
	}

	public class Position
	{
		public double Latitude { get; set; }
		public double Longitude { get; set; }
	}

	public class PositionEventArgs : EventArgs
	{
		public Position Position { get; private set; }
		public PositionEventArgs(Position position) { Position = position; }
	}

	public enum GeolocationError { PositionUnavailable, Unauthorized }

	public class PositionErrorEventArgs : EventArgs
	{
		public GeolocationError Error { get; private set; }
		public PositionErrorEventArgs(GeolocationError error) { Error = error; }
	}
}
