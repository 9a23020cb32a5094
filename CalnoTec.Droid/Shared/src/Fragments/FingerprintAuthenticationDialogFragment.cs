/*
 * Runs a fingerprint prompt dialog whose texts come from the string service; its callers push
 * hint, error and failure messages into it. Either button runs the failure callback and dismisses,
 * and every dismissal then runs the dismiss callback. The instance is retained across
 * configuration changes so the callbacks given to its constructor survive.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Consortium.Client.Core;

namespace CalnoTec.Droid.Shared.Fragments
{
    /// <summary>
    /// A dialog which uses fingerprint APIs to authenticate the user.
    /// </summary>
    public class FingerprintAuthenticationDialogFragment : DialogFragment, View.IOnClickListener
    {
        private TextView m_errorText;
        private TextView m_hintText;
        private Button m_okButton;
        private Button m_cancelButton;
        private ImageView m_image;

        private readonly Action m_onDismissCallback;
        private readonly Action m_onFailedCallback;
        private readonly IStringService m_localiser;


        public FingerprintAuthenticationDialogFragment(Action onDismissCallback, Action onFailedCallback, IStringService localiser)
        {
            m_onDismissCallback = onDismissCallback;
            m_localiser = localiser;
            m_onFailedCallback = onFailedCallback;
        }

        public FingerprintAuthenticationDialogFragment() : this(null, null, TinyIoC.TinyIoCContainer.Current.Resolve<IStringService>())
        {
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Retaining the instance keeps the constructor's callbacks across configuration
            // changes; an instance built by the parameterless constructor would have both set to
            // null.
            RetainInstance = true;
            SetStyle(DialogFragmentStyle.Normal, Android.Resource.Style.ThemeMaterialLightDialog);
        }


        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View v = inflater.Inflate(Resource.Layout.FingerprintDialogContent, container, false);
            Dialog.SetTitle(m_localiser.Get("biometrics_dialog_title"));
            // Touching outside doesn't close the dialog, so it ends through its buttons, back, or
            // code calling Dismiss.
            Dialog.SetCanceledOnTouchOutside(false);


            m_cancelButton = v.FindViewById(Resource.Id.cancel_button) as Button;
            m_cancelButton.SetOnClickListener(this);
            m_cancelButton.Text = m_localiser.Get("biometrics_dialog_negative_text");

            m_okButton = v.FindViewById(Resource.Id.ok_button) as Button;
            m_okButton.SetOnClickListener(this);
            m_okButton.Text = m_localiser.Get("biometrics_dialog_positive_text");


            m_errorText = v.FindViewById(Resource.Id.fingerprint_description) as TextView;
            m_image = v.FindViewById(Resource.Id.fingerprint_icon) as ImageView;
            m_hintText = v.FindViewById(Resource.Id.fingerprint_status) as TextView;
            m_hintText.Text = m_localiser.Get("biometrics_dialog_hint_text");
            m_errorText.Text = m_localiser.Get("biometrics_dialog_main_text");
            return v;
        }

        public void ShowFailedFingerprintAuthentication(string failedMessage)
        {
            // Returns when the fragment isn't attached, since its views may not exist then.
            if (!IsAdded)
            {
                return;
            }


            // Switches to the failure state, where only the message and the OK button remain
            // visible.
            m_errorText.Text = failedMessage;
            m_cancelButton.Visibility = ViewStates.Gone;
            m_image.Visibility = ViewStates.Gone;
            m_hintText.Visibility = ViewStates.Gone;
            m_okButton.Visibility = ViewStates.Visible;

        }

        public override void OnDismiss(IDialogInterface dialog)
        {
            base.OnDismiss(dialog);
            // Runs on every dismissal, including those not started by the buttons.
            m_onDismissCallback?.Invoke();
            
        }

        public void OnClick(View v)
        {
            // Both buttons count as a failed attempt: the failure callback runs first, then
            // Dismiss leads to OnDismiss and the dismiss callback.
            if (v == m_cancelButton || v == m_okButton)
            {
                m_onFailedCallback?.Invoke();
                Dismiss();
            }
        }

        public void ShowFingerprintError(string errorMessage)
        {
            // The red colour isn't reset anywhere in this class, so later text shown in this view
            // stays red.
            m_errorText.SetTextColor(Color.Red);
            m_errorText.Text = errorMessage;
        }

        public void ShowFingerprintHint(string hintMessage)
        {
            // Returns quietly if the view hasn't been created yet; a hint also shows the hint text
            // again after the failure state hid it.
            if(m_hintText == null)
            {
                return;
            }

            m_hintText.Text = hintMessage;
            m_hintText.Visibility = ViewStates.Visible;
        }
    }
}
