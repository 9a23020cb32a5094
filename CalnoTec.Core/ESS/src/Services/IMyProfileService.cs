/*
 * Profile editing contract: load read-only sections by site, get editable sections, stage entry
 * and notification changes, then save them.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using CalnoTec.Core.ESS.Models;
using CalnoTec.Core.Models;

namespace CalnoTec.Core.ESS.Services
{
    public interface IMyProfileService
	{
        Task<List<MyProfileSection>> GetReadOnlyData(string siteId, CancellationToken ct);

		List<MyProfileSection> GetEditData();

        void UpdateEntry(MyProfileEntry entry);
        string UpdateNotifications(MyProfileField profileField, MultipleSelectionPickerModel[] notifications);
        
        /// <summary>
        /// Saving finishes through callbacks: onSaveComplete, or onSaveError with a message string.
        /// </summary>
        Task OnSave (System.Action onSaveComplete, System.Action<string> onSaveError);

        List<string> GetEmergencyContactRelationshipList();

        List<string> GetShiftChangedList();

        List<string> GetShiftPickupList();
    }
}
