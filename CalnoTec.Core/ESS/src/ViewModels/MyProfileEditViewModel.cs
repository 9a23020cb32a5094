/*
 * Edit screen for the employee's profile, built on the read-only profile view model. Free-text
 * fields are written straight to the profile service, while the relationship, shift pickup and
 * shift change fields open a single or multiple selection picker. The entry and list being picked
 * are kept in fields until the picker returns through OnViewWillReturn, which writes the result
 * back. HasChanges gates saving and closing: OnSave runs DoSave on the main thread, the service
 * reports back through OnSaveComplete or OnSaveError, and CanClose asks the user before leaving
 * with unsaved edits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Consortium.App.Core;
using Consortium.Client.Core;
using Consortium.Controls.Core;
using CalnoTec.Core.ESS.Models;
using CalnoTec.Core.ESS.Services;
using CalnoTec.Core.Models;
using CalnoTec.Core.ViewModels;

namespace CalnoTec.Core.ESS.ViewModels
{
    public class MyProfileEditViewModel : MyProfileViewModel
    {
        /// <summary>
        /// Keys read from the values that a returning picker passes back.
        /// </summary>
        const string c_fromKey = "from";
        const string c_pickerResultKey = "pickerResult";
        const string c_multipleSelectionPickerResultKey = "multipleSelectionPickerResult";

        readonly IAlertBox m_alert;
        /// <summary>
        /// Set once in the constructor: pickers cover the screen on phones and open modally on
        /// other platforms.
        /// </summary>
        readonly ViewShowType m_selectorShowType;
        readonly IMobileDevice m_device;

        /// <summary>
        /// The entry and list shown in the open picker. ShowPickerView and ShowMultiPickerView set
        /// them before navigating, and OnViewWillReturn reads them, so a returned index maps into
        /// the same list that was displayed.
        /// </summary>
        MyProfileEntry m_editingItem;
        List<string> m_pickerItems;
        bool m_hasChanges;

        protected override string AnalyticsViewModelName => "ESS: Edit My Profile";

        /// <summary>
        /// The setter raises a change notification even when the value does not change.
        /// </summary>
        public bool HasChanges
        {
            get => m_hasChanges;
            set
            {
                m_hasChanges = value;
                RaisePropertyChanged(() => HasChanges);
            }
        }

        public MyProfileEditViewModel(IConfigurationService configService, IStringService localiser, IMyProfileService myProfile, IJDASessionService peldavikSessionService, ISpinnerService spinnerService, IAlertBox alertBox, IMobileDevice device)
            : base(configService, localiser, myProfile, peldavikSessionService, spinnerService)
        {
            m_alert = alertBox;
            m_device = device;

            if (device.Platform == Platform.Phone)
            {
                m_selectorShowType = ViewShowType.Cover;
            }
            else
            {
                m_selectorShowType = ViewShowType.Modal;
            }
        }

        /// <summary>
        /// Each init clears HasChanges and reloads the edit data. Null data sets an error message;
        /// otherwise Error is reset to an empty string.
        /// </summary>
        public override void OnViewInit(IConfiguration values)
        {
            var error = string.Empty;
            Title = Localiser.Get("my_profile_edit");

            HasChanges = false;
            Items = m_myProfileService.GetEditData();

            if (Items == null)
            {
                error = Localiser.Get("my_profile_no_data_error");
            }

            Error = error;
        }

        public override void OnViewWillReturn(IConfiguration values)
        {
            base.OnViewWillReturn(values);

            // "from" names the view model that is returning. Only the two pickers are handled; any
            // other return only runs the base handling.
            if (values.HasValue(c_fromKey))
            {
                var from = values.GetString(c_fromKey);

                switch (from)
                {
                    case nameof(PickerViewModel):
                        if (values.HasValue(c_pickerResultKey))
                        {
                            // The result is an index into the list that was shown, so 2 picks its
                            // third item.
                            var result = values.GetInt(c_pickerResultKey);
                            m_editingItem.Value = m_pickerItems[result];
                            m_myProfileService.UpdateEntry(m_editingItem);

                            RaisePropertyChanged(() => Items);
                        }
                        break;
                    case nameof(MultipleSelectionPickerViewModel):
                        if (values.HasValue(c_multipleSelectionPickerResultKey))
                        {
                            var updated = values.GetObject<MultipleSelectionPickerModel[]>(c_multipleSelectionPickerResultKey);
                            // The service turns the selections into a new value; a null or empty
                            // result keeps the old value.
                            var newVal = m_myProfileService.UpdateNotifications(m_editingItem.Field, updated);

                            if (!string.IsNullOrEmpty(newVal))
                            {
                                m_editingItem.Value = newVal;
                            }

                            // Raising Items makes the list redraw the edited entry.
                            RaisePropertyChanged(() => Items);
                        }
                        break;
                }
            }
        }

        public void OnTextEdit(MyProfileEntry item)
        {
            // Fields not listed here change nothing and leave HasChanges as it was.
            switch (item.Field)
            {
                case MyProfileField.EmergencyContactName:
                case MyProfileField.CellPhone:
                case MyProfileField.HomePhone:
                case MyProfileField.WorkPhone:
                case MyProfileField.Address:
                case MyProfileField.AddressLine2:
                case MyProfileField.City:
                case MyProfileField.PostalCode:
                case MyProfileField.Email:
                case MyProfileField.EmergencyContactPhoneNumber:
                    m_myProfileService.UpdateEntry(item);
                    HasChanges = true;
                    break;
                case MyProfileField.EmergencyContactRelationship:
                    ShowEmergencyContactRelationshipPicker(item);
                    // For picker fields, HasChanges becomes true as soon as the picker opens,
                    // before any value is chosen.
                    HasChanges = true;
                    break;
                case MyProfileField.ShiftPickup:
                case MyProfileField.ShiftChange:
                    ShowShiftPickUpPicker(item);
                    HasChanges = true;
                    break;
            }
        }

        void ShowEmergencyContactRelationshipPicker(MyProfileEntry item)
        {
            ShowPickerView(item, m_myProfileService.GetEmergencyContactRelationshipList(), Localiser.Get("my_profile_select_emergency_contact_relationship"));
        }

        void ShowShiftPickUpPicker(MyProfileEntry item)
        {
            ShowMultiPickerView(item, m_myProfileService.GetShiftPickupList(), item.Name);
        }

        void ShowPickerView(MyProfileEntry item, List<string> items, string title)
        {
            m_editingItem = item;
            m_pickerItems = items;

            // IndexOf returns -1 when the current value is not in the list, and Math.Max then
            // starts the picker on the first item.
            var selected = m_pickerItems.IndexOf(item.Value);

            ShowViewModel<PickerViewModel>(new
            {
                title = title,
                range = m_pickerItems,
                selected = Math.Max(selected, 0),
                negativeButtonText = Localiser.Get("cancel_btn")
            }, m_selectorShowType);
        }

        void ShowMultiPickerView(MyProfileEntry item, List<string> items, string title)
        {
            m_editingItem = item;
            m_pickerItems = items;

            // An option starts enabled when its label appears as a substring of the current value,
            // so the value "Email, SMS" enables both "Email" and "SMS".
            var selected = m_pickerItems.Select(p => new MultipleSelectionPickerModel
            {
                Enabled = item.Value.Contains(p),
                Label = p
            }).ToList();

            ShowViewModel<MultipleSelectionPickerViewModel>(new
            {
                title = title,
                range = selected,
            }, m_selectorShowType);
        }

        public void OnSave()
        {
            // With nothing to save, it returns without showing a spinner or calling the service.
            if (!HasChanges) return;

            m_device.InvokeOnMainThread(() => DoSave());
        }

        public async Task DoSave()
        {
            var savingToken = m_spinner.Show(Localiser.Get("my_profile_saving"));

            // The delay starts before the save, so the spinner stays up for at least 300 ms. A
            // save that takes 100 ms waits about 200 ms more, while a save that takes 500 ms adds
            // no wait.
            var minWait = Task.Delay(300);

            // The outcome is reported through the two callbacks, not through the awaited task.
            await m_myProfileService.OnSave(OnSaveComplete, OnSaveError).ConfigureAwait(false);
            await minWait.ConfigureAwait(false);

            m_spinner.Dismiss(savingToken);
        }

        public void OnSaveComplete()
        {
            m_device.InvokeOnMainThread(() =>
            {
                // HasChanges is cleared before Close so that CanClose lets the view go without
                // prompting.
                HasChanges = false;
                Close(new { SavedSuccessfully = true, });
            });
        }

        public void OnSaveError(string error)
        {
            // Only shows an alert; HasChanges stays true, so the user can try again.
            m_alert.ShowOK(Localiser.Get("my_profile_error_title"), error);
        }

        public bool CanClose()
        {
            // Allows closing at once when nothing is unsaved or the token is cancelled.
            if (!HasChanges || Token.IsCancellationRequested) return true;

            m_alert.ShowOptions(Localiser.Get("manager_edit_punches_save_title"), Localiser.Get("employeeschedulerequirementweek_submit_body"), new List<string> {
                   Localiser.Get("consortium_settings_unsavedchanges_button_save"),
                   Localiser.Get("consortium_settings_unsavedchanges_button_discard") }, Localiser.Get("consortium_settings_unsavedchanges_button_cancel"), (i) =>
                   {
                       // The option index decides the action: 1 starts a save, 2 clears HasChanges
                       // and closes with SavedSuccessfully set, and 0 or any other value leaves
                       // the view open.
                       switch (i)
                       {
                           case 0:
                               break;
                           case 1:
                               OnSave();
                               return;
                           case 2:
                               m_device.InvokeOnMainThread(() => {
                                   HasChanges = false;
                                   Close(new { SavedSuccessfully = true, });
                               });

                               break;
                       }
                   });

            // Closing is blocked for now; the alert callback above decides whether the view saves
            // or closes.
            return false;
        }
    }
}
