/*
 * Runs a step-by-step editor for a server environment: its name, then its address, then a check of
 * that address, then its theme. A single text field is bound to CurrentText, which reads and
 * writes whichever Environment field belongs to CurrentStage. OnNext validates the current step
 * and moves to the next one. After the address check, the stage changes only in the alert
 * callbacks. Finishing or cancelling sets Done and Closing, waits ANIM_TIME and then closes,
 * returning the environment when the editor finishes and Success when it is cancelled.
 */
using System;
using System.Linq;
using Consortium.Client.Core;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace Consortium.App.Core
{
	public class EditEnvironmentViewModel : AppViewModel
	{
		private readonly IAlertBox m_alertService;

		private readonly SessionService m_sessionService;

		public ServerEnvironment Environment { get { return m_environment; } set { m_environment = value; RaisePropertyChanged(() => Environment); } }
		private ServerEnvironment m_environment;

		/// <summary>
		/// The setter also raises NextEnabled, because NextEnabled depends on the stage.
		/// </summary>
		public EditStage CurrentStage { get { return m_currentStage; } set { m_currentStage = value; RaisePropertyChanged(() => CurrentStage); RaisePropertyChanged(() => NextEnabled); } }
		private EditStage m_currentStage;
		public enum EditStage
		{
			SetName,
			SetAddress,
			PingAddress,
			SetTheme,
			Done
		}
		public string CurrentTextHint { get { return m_currentTextHint; } set { m_currentTextHint = value; RaisePropertyChanged(() => CurrentTextHint); } }
		private string m_currentTextHint;

		public string CurrentTitle { get { return m_currentTitle; } set { m_currentTitle = value; RaisePropertyChanged(() => CurrentTitle); } }
		private string m_currentTitle;

		public string CurrentButtonTitle { get { return m_currentButtonTitle; } set { m_currentButtonTitle = value; RaisePropertyChanged(() => CurrentButtonTitle); } }
		private string m_currentButtonTitle;

		public bool Closing { get { return m_closing; } set { m_closing = value; RaisePropertyChanged(() => Closing); } }
		private bool m_closing;

		public bool Reset { get { return m_reset; } set { m_reset = value; RaisePropertyChanged(() => Reset); } }
		private bool m_reset;

		public bool CheckingAddress { get { return m_checkingAddress; } set { m_checkingAddress = value; RaisePropertyChanged(() => CheckingAddress); } }
		private bool m_checkingAddress;

		public List<string> Themes { get { return m_themes; } set { m_themes = value; RaisePropertyChanged(() => Themes); } }
		private List<string> m_themes;

		public int StartThemeIndex { get { return m_startThemeIndex; } set { m_startThemeIndex = value; RaisePropertyChanged(() => StartThemeIndex); } }
		private int m_startThemeIndex;

		/// <summary>
		/// Enabled only when the current stage's field is non-empty; during PingAddress and Done it
		/// is always false, which disables Next while the address is checked.
		/// </summary>
		public bool NextEnabled
		{
			get
			{
				switch(CurrentStage)
				{
					case EditStage.SetName:
						return !string.IsNullOrEmpty(Environment.Name);
					case EditStage.SetAddress:
						return !string.IsNullOrEmpty(Environment.Address);
					case EditStage.SetTheme:
						return !string.IsNullOrEmpty(Environment.Theme);
					default:
						return false;
				}
			}
		}

		/// <summary>
		/// Given in seconds; 0.25 becomes a 250 ms delay before Close in OnNext and OnCancel.
		/// </summary>
		public static double ANIM_TIME = 0.25;

		public string CurrentText
		{ 
			get
			{
				return GetTextValue();
			}
			set
			{
				SetTextValue(value);
			}
		}

		/// <summary>
		/// Index of the row being edited, or -1 for a new environment; the duplicate-name check
		/// uses it.
		/// </summary>
		public int EditingIndex { get; set; }

		public EditEnvironmentViewModel(IAlertBox alertService, SessionService sessionService, IConfigurationService configuration, IStringService stringService): base(configuration, stringService)
		{
			m_alertService = alertService;
			m_sessionService = sessionService;
		}

		public override void OnViewInit(IConfiguration values)
		{
			base.OnViewInit(values);

			EditingIndex = values.GetInt("editRow", -1);
			if(values.HasValue("env"))
				Environment = values.GetObject<ServerEnvironment>("env");
			else
			{
				Environment = new ServerEnvironment()
				{
					Address = "http://localhost/",
				};
			}
			CurrentStage = EditStage.SetName;
			CurrentTextHint = "Enter Name";
			CurrentTitle = "Environment Name";
			CurrentButtonTitle = "Next";

			Themes = Configuration.GetAllThemes().Select(x => x.Replace("theme://", string.Empty)).ToList();

			// The index is -1 when the theme is missing or not in the list; an empty theme then
			// defaults to the first theme, which needs at least one theme to exist.
			StartThemeIndex = Themes.IndexOf(Environment.Theme);
			if (string.IsNullOrEmpty(Environment.Theme))
			{
				Environment.Theme = Themes[0];
			}
		}

		public void SetTextValue(string s)
		{
			switch(CurrentStage)
			{
				case EditStage.SetName:
					Environment.Name = s;
					break;
				case EditStage.SetAddress:
					Environment.Address = s;
					break;
				case EditStage.SetTheme:
					Environment.Theme = s;
					break;
			}
			// Raised for every stage, even when the value was ignored because the stage has no
			// text field.
			RaisePropertyChanged(() => NextEnabled);
		}

		public string GetTextValue()
		{
			switch(CurrentStage)
			{
				case EditStage.SetName:
					return Environment.Name;
				case EditStage.SetAddress:
					return Environment.Address;
				case EditStage.SetTheme:
					return Environment.Theme;
				default:
					return string.Empty;
			}
		}

		public async void OnNext()
		{
			RaisePropertyChanged(() => NextEnabled);

			switch(CurrentStage)
			{
				case EditStage.SetName:
					if (!string.IsNullOrEmpty(Environment.Name))
					{
						var nameUsed = Configuration.IndicesForEnvironmentName(Environment.Name);
						// A name that is already used is accepted only if one of its rows is the
						// row being edited. For example, editing row 2 with matches [2] passes,
						// and matches [0] fails.
						if(nameUsed != null && nameUsed.Count > 0 && !nameUsed.Contains(EditingIndex))
						{
							m_alertService.ShowOK(Localiser.Get("consortium_editenvironment_invalidname_header", "Invalid Name"), Localiser.Get("consortium_editenvironment_invalidname_body", "There is already an environment configured with that name"));
						}
						else
						{
							CurrentStage = EditStage.SetAddress;
							CurrentTextHint = "Enter Address";
							CurrentTitle = "Environment URL";
							Reset = true;
						}
					}
					break;
				case EditStage.SetAddress:
					if (!string.IsNullOrEmpty(Environment.Address))
					{
						// Accepts only a well-formed absolute URI, so "localhost" without a scheme
						// is rejected.
						if(!Uri.IsWellFormedUriString(Environment.Address, UriKind.Absolute))
						{
							m_alertService.ShowOK(Localiser.Get("consortium_editenvironment_invalidaddress_header", "Invalid Address"), Localiser.Get("consortium_editenvironment_invalidaddress_body", "The address you entered is not a valid URL format"));
						}
						else
						{
							CheckingAddress = true;

							// Moving to PingAddress disables Next until an alert callback picks
							// the next stage.
							CurrentStage = EditStage.PingAddress;
							CurrentTitle = "Checking Address...";

							var exists = await m_sessionService.CheckExists(Environment.Address);

							// If the editor was cancelled during the check, it stops here so that
							// no alert appears after closing.
							if(Closing)
								return;

							if(exists)
							{
								// The move to the theme step waits until the user dismisses the
								// alert.
								m_alertService.ShowOK(Localiser.Get("consortium_editenvironment_verified_header", "Verified"), Localiser.Get("consortium_editenvironment_verified_body", "The address has been verified as a valid environment"), (i) => {
									CheckingAddress = false;

									CurrentStage = EditStage.SetTheme;
									CurrentTextHint = "Enter Theme";
									CurrentTitle = "Environment Theme";
									CurrentButtonTitle = "Done";
									Reset = true;
								});
							}
							else
							{
								m_alertService.ShowYesNo("Invalid", "The address could not be verified as a valid environment, do you wish to continue anyway?", (i) => {
									
									if(i == 1)//yes
									{
										CurrentStage = EditStage.SetTheme;
										CurrentTextHint = "Enter Theme";
										CurrentTitle = "Environment Theme";
										CurrentButtonTitle = "Done";
										Reset = true;
									}
									else
									{
										// Declining returns to the address step without setting
										// Reset, so the entered address stays.
										CurrentStage = EditStage.SetAddress;
										CurrentTextHint = "Enter Address";
										CurrentTitle = "Environment URL";
										CurrentButtonTitle = "Next";
									}
									CheckingAddress = false;
								});
							}
						}
					}
					break;
				case EditStage.SetTheme:
					if (!string.IsNullOrEmpty(Environment.Theme))
					{
						// Done disables Next and Closing makes a pending address check return
						// early; the delay lets the closing animation run before the view closes
						// with the edited environment.
						CurrentStage = EditStage.Done;
						Closing = true;
						await Task.Delay((int)(EditEnvironmentViewModel.ANIM_TIME * 1000));
						Close(new { Environment = Environment });
					}
					break;
			}

		}

		public async void OnCancel()
		{
			// Cancelling returns Success true rather than an environment, so the caller can tell
			// it apart from a finished edit.
			CurrentStage = EditStage.Done;
			Closing = true;
			await Task.Delay((int)(EditEnvironmentViewModel.ANIM_TIME * 1000));
			Close(new { Success = true } );
		}
	}
}
