/*
 * Activity that shows HTML terms of use bound from TermsOfUseViewModel and refuses to close until
 * the view model reports the terms accepted or a cancel in progress.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using Consortium.Client.Core;
using Consortium.Client.Droid;
using CalnoTec.Core.ViewModels;

namespace CalnoTec.Droid.Shared.Views
{
    [Activity]
    public class TermsOfUseView : ConsortiumActivity
    {
        public bool IsTermsOfUseView = true;

        private TextView m_textView;
        private string m_termsOfServiceHTMLString;

        /// <summary>
        /// Rendered as HTML only when non-empty and once the text view exists, so an empty or null
        /// value keeps the earlier text; OnCreate finds the text view before applying bindings.
        /// </summary>
        public string TermsOfServiceHTMLString
        {
            get => m_termsOfServiceHTMLString;
            set
            {
                m_termsOfServiceHTMLString = value;

                if(!string.IsNullOrEmpty(value) && m_textView != null)
                {
                    m_textView.TextFormatted = Html.FromHtml(value);
                }
            }
        }
        private bool Accepted { get; set; }
        private bool IsCancelling { get; set; }

        public TermsOfUseView() : base(Resource.Layout.TermsOfUseView)
        {
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            m_textView = FindViewById<TextView>(Resource.Id.termsText);

            this.CreateBindingSet<TermsOfUseView, TermsOfUseViewModel>()
                .Bind(this).For(v => v.TermsOfServiceHTMLString).To(vm => vm.TermsOfServiceHTMLString)
                .Bind(this).For(v => v.Accepted).To(vm => vm.Accepted)
                .Bind(this).For(v => v.IsCancelling).To(vm => vm.IsCancelling)
                .Apply();
        }

        /// <summary>
        /// While the activity is active and the terms are neither accepted nor being cancelled,
        /// closing sends the whole task to the background instead, leaving this screen in place.
        /// </summary>
        public override void Close()
        {
            if (ViewState == ConsortiumViewState.Active && !Accepted && !IsCancelling)
            {
                MoveTaskToBack(true);
                return;
            }

            base.Close();
        }
    }
}
