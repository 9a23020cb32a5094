/*
 * Activity that lists themes in a collection control, with a back button and an optional refresh
 * button in the navigation bar. OnCreate finds the list and colors the navigation bar from the
 * configured app theme. It then creates both buttons and binds them, along with the selection, to
 * the view model. The refresh button is added to or removed from the bar whenever the bound
 * CanRefresh value is set, and it is enabled only while the view model is not loading.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Consortium.Client.Droid;
using Consortium.Client.Core;
using System;
using CalnoTec.Core.ViewModels;
using TinyIoC;
using Consortium.App.Core;


namespace CalnoTec.Droid.Shared.Views
{
    [Activity]
    public class ThemeSelectionView : ConsortiumNavigationView
    {
        private Consortium.Controls.Droid.CollectionControl m_themes;
        public BarButton CloseButton { get; set; }

        /// <summary>
        /// Values the list cannot hold are ignored: with 3 items, setting 5 leaves the selection
        /// unchanged. Values set before the control exists are also dropped.
        /// </summary>
        public int SelectedRow
        {
            get
            {
                return m_themes.SelectedIndex;
            }
            set
            {
                if (m_themes != null && m_themes.Items != null && value < m_themes.Items.Count)
                {
                    m_themes.SelectedIndex = value;
                }
            }
        }

        public BarButton RefreshButton { get; set; }

        public bool CanRefresh
        {
            get
            {
                return m_canRefresh;
            }
            set
            {
                m_canRefresh = value;
                UpdateRefreshUI();
            }
        }
    
        bool m_canRefresh = false;

        public ThemeSelectionView() : base(Resource.Layout.ThemeSelectionView)
        {
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // The app theme colors come from the configuration service resolved from the IoC
            // container.
            IConfigurationService configService = TinyIoCContainer.Current.Resolve<IConfigurationService>();

            m_themes = FindViewById<Consortium.Controls.Droid.CollectionControl>(Resource.Id.environments);
            CloseButton = new BarButton(this);
            CloseButton.SetBackgroundResource(Resource.Drawable.consortium_icon_back);
            NavBar.AppendLeftBarButton(CloseButton);
            NavBar.BackgroundColor = ColorUtility.FromHexString(configService.AppTheme.PrimaryColor);
            NavBar.NavigationBarShadowColor = ColorUtility.FromHexString(configService.AppTheme.NavigationBarShadowColor);

            RefreshButton = new BarButton(this);
            RefreshButton.SetBackgroundResource(RefreshIcon);
            // Enabled is bound to the negation of Loading through the IsFalse conversion.
            this.CreateBindingSet<ThemeSelectionView, ThemeSelectionViewModel>()
                .Bind(this).For(v => v.SelectedRow).To(vm => vm.CurrentThemeIndex)
                .Bind(CloseButton).To("OnCloseRequested")
                .Bind(this).For(v => v.CanRefresh).To(vm => vm.CanRefresh)
                .Bind(RefreshButton).To("OnViewReload")
                .Bind(RefreshButton).For(v => v.Enabled).To(vm => vm.Loading).WithConversion("IsFalse")
                .Apply();
        }

        /// <summary>
        /// Override to notify the OnCloseRequested command.
        /// </summary>
        public override void OnBackPressed()
        {
            // With no bound view model, the default back behaviour runs instead.
            ThemeSelectionViewModel themeSelectionViewModel = BindContext as ThemeSelectionViewModel;
            if (themeSelectionViewModel != null)
            {
                themeSelectionViewModel.OnCloseRequested();
            }
            else
            {
                base.OnBackPressed();
            }
        }

        private void UpdateRefreshUI()
        {
            if (CanRefresh)
            {
                NavBar.AppendRightBarButton(RefreshButton);
            }
            else
            {
                NavBar.RemoveBarButton(RefreshButton);
            }
        }
    }
}
