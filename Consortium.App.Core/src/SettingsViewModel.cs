/*
 * Shows the list of server environments, lets the user pick one and, when allowed, edit it. The
 * list and selected index come from the configuration. Edit mode flags every environment and adds
 * a placeholder row for adding a new one. Outside edit mode, picking a row sets the environment
 * and closes after a short delay. Inside edit mode, picking a row opens an editor whose result
 * comes back through OnViewWillReturn. Edited configurations are held by Guid until Save writes
 * them together with the list. Leaving edit mode saves, and closing while editing asks whether to
 * save or discard.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Consortium.Client.Core;
using System.Diagnostics.CodeAnalysis;
using TinyIoC;

namespace Consortium.App.Core
{
    public class SettingsViewModel : AppViewModel
	{
        /// <summary>
        /// When this init value is true, the view opens in edit mode with the add-environment
        /// editor already shown.
        /// </summary>
        public const string FIRST_RUN_BEHAVIOUR = "FirstRunBehaviour";
		private List<ServerEnvironment> m_environments;
		private int m_envIndex;
		private int m_scrollToRow;
		private string m_headerColor;
		private bool m_editing;
		private string m_editingTitle;
		private bool m_canEdit;
		private bool m_closing;

		private AppService m_appService;

		#region Properties

		public List<ServerEnvironment> Environments
		{
			get { return m_environments; }
			set
			{
				m_environments = value;
				RaisePropertyChanged(() => Environments);
			}
		}

		public int EnvIndex
		{
			get { return m_envIndex; }
			set
			{
				m_envIndex = value; 
				RaisePropertyChanged(() => EnvIndex);
			}
		}

		public int ScrollToRow
		{
			get { return m_scrollToRow; }
			set
			{ 
				m_scrollToRow = value; 
				RaisePropertyChanged(() => ScrollToRow);
			}
		}

		public string HeaderColor
		{
			get { return m_headerColor; }
			set	
			{
				m_headerColor = value;
				RaisePropertyChanged(() => HeaderColor);
			}

		}

		public bool Editing
		{
			get { return m_editing; }
			set
			{
				m_editing = value; 
				RaisePropertyChanged(() => Editing);
				EditingTitle = Editing ? Localiser.Get("consortium_settings_save", "Save") :  Localiser.Get("consortium_settings_edit", "Edit");
			}
		}

		public string EditingTitle
		{
			get { return m_editingTitle; }
			set
			{
				m_editingTitle = value;
				RaisePropertyChanged(() => EditingTitle);
			}
		}

		public bool CanEdit
		{
			get { return m_canEdit; }
			set
			{
				m_canEdit = value; 
				RaisePropertyChanged(() => CanEdit);
			}
		}

		/// <summary>
		/// OnViewInit sets this from the platform. It uses push on iOS, and default on tablets or
		/// dialog on phones elsewhere.
		/// </summary>
		protected ViewShowType SelectorShowType
		{
			get;
			set;
		}

		/// <summary>
		/// -1 means the editor is adding a new environment. Any other value is the row being
		/// replaced.
		/// </summary>
		private int EditingIndex
		{
			get; 
			set;
		}

		/// <summary>
		/// Configurations returned by the editor, keyed by each environment's EditedConfigID, are
		/// passed to SaveCustomEnvironments on save.
		/// </summary>
		private Dictionary<Guid, IConfiguration> m_edittedConfigs
		{
			get;
			set;
		}

		#endregion

		public SettingsViewModel(AppService app, IConfigurationService configuration, IStringService stringService)
			: base(configuration, stringService)
		{
			m_appService = app;
		}

		public override void OnViewInit(IConfiguration values)
		{
			Environments = Configuration.Environments;
			EnvIndex = Configuration.GetEnvironmentIndex();
			HeaderColor = Configuration.AppTheme.PrimaryColor;
			Editing = false;
			CanEdit = Configuration.AppConfig.GetBoolean(AppConfigNames.CanEditEnvironments, false);

			var device = TinyIoCContainer.Current.Resolve<IMobileDevice>();

			if(device.Platform == Platform.iOS)
			{
				SelectorShowType = ViewShowType.Push;
			}
			else
			{
				if(device.IsTablet)
				{
					SelectorShowType = ViewShowType.Default;
				}
				else
				{
					SelectorShowType = ViewShowType.Dialog;
				}
			}

			m_edittedConfigs = new Dictionary<Guid, IConfiguration>();

			// Editing is false at this point, so this strips any placeholder rows. It does nothing
			// when editing is not allowed.
			UpdateEditing();

			if (values.GetBoolean(FIRST_RUN_BEHAVIOUR))
			{
                // First run sets edit mode even without edit permission. In that case
                // UpdateEditing returns early and no placeholder row is added.
                Editing = true;
				UpdateEditing();
				ShowEditView(new ServerEnvironment { IsAddRow = true });
			}
		}

		public override void OnViewWillReturn(IConfiguration values)
		{
			base.OnViewWillReturn(values);

			if(values.HasValue("environment"))
			{
				ConfigurationStore config = null;

				if(values.HasValue("config"))
				{
					config = values.GetObject<ConfigurationStore>("config");
				}

				var env = values.GetObject<ServerEnvironment>("environment");
				env.Editable = true;
				env.InEditMode = Editing;

				#pragma warning disable 0252
				if(config != null)
				{
					// An existing ID is reused so repeated edits to one environment overwrite the
					// same entry. A new environment gets a fresh Guid.
					var configID = env.EditedConfigID != Guid.Empty ? env.EditedConfigID : Guid.NewGuid();

					if(m_edittedConfigs.ContainsKey(configID))
					{
						m_edittedConfigs[configID] = config;
					}
					else
					{
						m_edittedConfigs.Add(configID, config);
					}

					env.EditedConfigID = configID;
				}
				#pragma warning restore 0252

				if(EditingIndex == -1)
				{
					Environments.Add(env);
				}
				else
				{
					Environments[EditingIndex] = env;
				}

				// After an append, the new environment sits after the placeholder. Removing the
				// placeholder and adding it again keeps it last, so [A, Add] plus C becomes [A, C,
				// Add].
				if(Environments.RemoveAll(x => x.IsAddRow) > 0)
				{
					Environments.Add(new ServerEnvironment { IsAddRow = true, Name = "Add new environment..."});
				}

				RaisePropertyChanged(() => Environments);


				// The list scrolls to the last row, which is the placeholder whenever one was
				// present.
				ScrollToRow = Environments.Count - 1;
			}
		}

		private void ShowEditView(ServerEnvironment env)
		{
			var type = m_appService.EditEnvironmentVM;

			if(env.IsAddRow)
			{
				EditingIndex = -1;

				if(type != null)
				{
					ShowViewModel(type, new { newRow = true }, SelectorShowType);
				}
				else
				{
					ShowViewModel<EditEnvironmentViewModel>(show: SelectorShowType);
				}
			}
			else
			{
				if(env.Editable)
				{
					// The configuration is passed only if this environment was already edited in
					// this screen.
					var config = m_edittedConfigs.ContainsKey(env.EditedConfigID) ? m_edittedConfigs[env.EditedConfigID] : null;

					// Rows that are not editable open no editor.
					EditingIndex = Environments.IndexOf(env);

					if(type != null)
					{
						ShowViewModel(type, new { env = env, editRow = EditingIndex, configuration = config }, show: SelectorShowType);
					}
					else
					{
						ShowViewModel<EditEnvironmentViewModel>(new { env = env, editRow = EditingIndex, configuration = config }, show: SelectorShowType);
					}
				}
			}
            RaisePropertyChanged(() => EnvIndex);
		}

		public void OnSetEnvironment(ServerEnvironment env)
		{
			// After a selection, m_closing blocks further taps during the 0.2-second delay before
			// closing.
			if(m_closing)
			{
				return;
			}

			if(Editing)
			{
				ShowEditView(env);
			}
			else
			{
				Configuration.SetEnvironment(env);
				EnvIndex = Configuration.GetEnvironmentIndex();
				Editing = false;
				UpdateEditing();

				m_closing = true;

				// These values tell the returning view that the environment changed and should be
				// refreshed.
				SetReturnParameters(new { settingsChanged = true, refresh = true });

				ScheduledTimer.CreateOneShot(TimeSpan.FromSeconds(0.20), () => { Close(); });
			}
		}

		public void OnDeleteEnvironment(ServerEnvironment env)
		{
			if(env.IsAddRow)
			{
				ShowEditView(env);
			}
			else
			{
				var index = Environments.IndexOf(env);
				Environments.Remove(env);

				// When the selected row is deleted, the first remaining row becomes selected if
				// more than one row remains, otherwise the selection is cleared to -1.
				if(index == EnvIndex)
				{
					//our index is now no longer valid (we've deleted it)
					if(Environments.Count > 1)
					{
                        Configuration.SetEnvironment(Environments.ElementAtOrDefault(0));
					}
					else
					{
						Configuration.SetEnvironment(null);
					}

					EnvIndex = Environments.Count > 1 ? 0 : -1;
				}

                RaisePropertyChanged(() => Environments);

				// Deleting a row before the selection moves the selection index down by one
				// to keep it pointing at the same row.
				if(index < EnvIndex)
				{
					EnvIndex--;
				}
			}
		}

		public void OnToggleEdit()
		{
			if(!CanEdit)
			{
				return;
			}

			Editing = !Editing;

			// Turning edit mode off saves the list before the placeholder handling in
			// UpdateEditing.
			if(!Editing)
			{
				Save();
			}
			UpdateEditing();
		}

		protected virtual void UpdateEditing()
		{
			if(!CanEdit)
			{
				return;
			}

			foreach(var env in Environments)
			{
				env.InEditMode = Editing;
			}

			// Entering edit mode adds a placeholder row to the existing list. Leaving it assigns a
			// filtered copy through the property setter.
			if(Editing)
			{
				Environments.Add(new ServerEnvironment { IsAddRow = true, Name = "Add new environment..." });
			}
			else
			{
				Environments = Environments.Where(x => !x.IsAddRow).ToList();
			}

			RaisePropertyChanged(() => Environments);
			RaisePropertyChanged(() => EnvIndex);

			if(Editing)
			{
				ScrollToRow = Environments.Count - 1;
			}
			else
			{
				ScrollToRow = EnvIndex;
			}
		}

		protected virtual void Save()
		{
			// The placeholder is removed before saving. The list and index are then reloaded from
			// the configuration, and ElementAtOrDefault yields null when the index is out of
			// range, for example -1.
			Environments = Environments.Where(x => !x.IsAddRow).ToList();

			Configuration.SaveCustomEnvironments(Environments, m_edittedConfigs);

			Environments = Configuration.Environments;
			EnvIndex = Configuration.GetEnvironmentIndex();

			Configuration.SetEnvironment(Environments.ElementAtOrDefault(EnvIndex));
		}

		public void OnCloseRequested()
		{
			if(Editing)
			{
				var alert = TinyIoCContainer.Current.Resolve<IAlertBox>();
				var title = Localiser.Get("consortium_settings_unsavedchanges_header", "Unsaved Changes");
				var body =  Localiser.Get("consortium_settings_unsavedchanges_body", "You have unsaved changes to Environments, how would you like to continue?");
				var buttons = new List<string>
				{
					Localiser.Get("consortium_settings_unsavedchanges_button_save", "Save"),
					Localiser.Get("consortium_settings_unsavedchanges_button_discard", "Discard"),
				};
				var cancel = Localiser.Get("consortium_settings_unsavedchanges_button_cancel", "Cancel");
				// The callback index 1 saves and closes, 2 discards and closes, and 0 does
				// nothing, leaving the view open in edit mode.
				alert.ShowOptions(title, body, buttons, cancel, (i) =>
				{
					switch (i)
					{
						case 0: break;
						case 1: //save
							{
								Save();
								Close();
								break;
							}
						case 2: //discard
							{
								Close();
								break;
							}
					}
				});
			}
			else
			{
				Close();
			}
		}
	}
}
