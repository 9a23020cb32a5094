// Stand-in for the Plugin.Permissions library, written from this app's callers only (010
// PermissionService, ConfigPortalService; 011 MyPunchesViewModel; 015 GeocoderService): a plain
// stand-in of the device's permission prompt. Nothing is granted until asked for; the person at
// this host grants each request. There is no settings screen to open.
using System.Collections.Generic;
using System.Threading.Tasks;
using Plugin.Permissions.Abstractions;

namespace Plugin.Permissions
{
	public class CrossPermissions
	{
		public static CrossPermissions Current { get; } = new CrossPermissions();

		readonly Dictionary<Permission, PermissionStatus> m_status = new Dictionary<Permission, PermissionStatus>();

		public Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission)
		{
			lock (m_status)
			{
				PermissionStatus status;
				return Task.FromResult(m_status.TryGetValue(permission, out status) ? status : PermissionStatus.Unknown);
			}
		}

		public Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions)
		{
			var result = new Dictionary<Permission, PermissionStatus>();
			lock (m_status)
				foreach (var permission in permissions)
					result[permission] = m_status[permission] = PermissionStatus.Granted;
			return Task.FromResult(result);
		}

		/// <summary>The prompt here is never turned off, so no rationale is ever due.</summary>
		public Task<bool> ShouldShowRequestPermissionRationaleAsync(Permission permission)
		{
			return Task.FromResult(false);
		}

		public bool OpenAppSettings()
		{
			return false;
		}
	}
}

namespace Plugin.Permissions.Abstractions
{
	public enum Permission { Location, Storage }

	public enum PermissionStatus { Unknown, Granted }
}
