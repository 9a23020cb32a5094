/*
 * Runtime permission contract: check and request one permission with a prompt, query the rationale
 * or the status, request permissions in bulk, and open the app settings.
 */
using Plugin.Permissions.Abstractions;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CalnoTec.Core.Services.Abstract
{
	public interface IPermissionService
	{
		Task<bool> CheckAndRequestPermissionAsync(Permission permission, string permissionPromptMessage);

		Task<bool> ShouldShowRequestPermissionRationaleAsync(Permission permission);

		Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission);

		Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(Permission permissions);

		bool OpenAppSettings();
	}
}
