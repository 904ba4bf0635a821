/*
 * Lets a signed-in user ask for a payout. It shows unpaid earnings and any saved PayPal account
 * from Globals.UserInfo, checks the entered account, and posts a DtoPayoutRequest encrypted
 * through WebApi under "PayoutRequest". Replies come back through the Completed and Failed events,
 * where the event argument is the action name and sender holds the result or error text. The
 * progress bar's visibility acts as a busy flag that blocks repeat taps until a reply clears it.
 * Globals.UserInfo must already be set when the activity starts, since InitLayout and
 * RequestPayout read it without a null check.
 */
using System;
using System.Linq;
using System.Text;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using LanlaTor.AppShared.Dto;
using LanlaTor.AppShared.Classes;
using LanlaTor.AppShared.Classes.Extensions;

using MoneyMiner.Droid.Classes;
using MoneyMiner.Shared.Dto;

using Android.Gms.Ads;

namespace MoneyMiner.Droid
{
    /// <summary>
    /// Rotation and screen-size changes do not recreate the activity, so the ad view and entered
    /// text survive a turn.
    /// </summary>
    [Activity(Label = "PayoutRequestActivity", Theme = "@style/AppTheme", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class PayoutRequestActivity : Activity
    {
        /// <summary>
        /// Created in OnCreate; results of every post arrive only through its events.
        /// </summary>
        private WebApi webApi;
        private AdView adView;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                base.OnCreate(savedInstanceState);
                SetContentView(Resource.Layout.PayoutRequestLayout);

                webApi = new WebApi(Globals.BaseAddress, Globals.WebApiPassword, Globals.Salt, Globals.Auth);
                webApi.Completed += WebApi_Completed;
                webApi.Failed += WebApi_Failed;

                // InitLayout runs before LoadAd; if it throws, for example because
                // Globals.UserInfo is null, the error is reported and no banner is loaded.
                InitLayout();
                LoadAd();
            }
            catch (Exception ex)
            {

                Globals.ReportError("PayoutRequestActivity:OnCreate", ex.Message, ex.ToString());
            }
        }

        protected override void OnDestroy()
        {
            // Removes and destroys the banner while rlMain is still attached, before the base
            // teardown.
            StopAdView();
            base.OnDestroy();
        }

        /// <summary>
        /// Wires the button and back arrow, then fills the display from Globals.UserInfo.
        /// </summary>
        private void InitLayout()
        {
            var btnPayoutRequest = FindViewById<Button>(Resource.Id.btnPayoutRequest);
            btnPayoutRequest.Click += delegate
            {
                RequestPayout();
            };
            var ivBack = FindViewById<ImageView>(Resource.Id.imageView_back);
            ivBack.Click += delegate
            {
                Finish();
            };
            var tvConfrimedEarnings = FindViewById<TextView>(Resource.Id.tvConfirmedEarningsValue);
            // Display only; no amount is included in the payout request.
            tvConfrimedEarnings.Text = Globals.UserInfo.UnpaidEarnings.ToStringTrimmed();
            // The PayPal box is prefilled only when a non-blank account is saved; otherwise it
            // keeps the layout's own text.
            if (!string.IsNullOrWhiteSpace(Globals.UserInfo.PaypalAccount))
            {
                var tvPaypalEmail = FindViewById<TextView>(Resource.Id.etPaypalAccount);
                tvPaypalEmail.Text = Globals.UserInfo.PaypalAccount;
            }
        }

        /// <summary>
        /// Any existing banner is torn down first, so repeated calls never leave two banners in
        /// rlMain.
        /// </summary>
        private void LoadAd()
        {
            try
            {
                if (adView != null)
                {
                    StopAdView();
                }
                adView = new AdView(this);
                adView.AdUnitId = Globals.AdBannerUnitId;
                adView.AdSize = AdSize.Banner;

                var adRequestBuilder = new AdRequest.Builder();

                var adRequest = adRequestBuilder.Build();

                adView.BringToFront();

                adView.LoadAd(adRequest);

                var rlMain = FindViewById<RelativeLayout>(Resource.Id.rlMain);
                // Full width, wrap-content height, pinned to the bottom centre of the root layout.
                var layoutParams = new RelativeLayout.LayoutParams(RelativeLayout.LayoutParams.MatchParent, RelativeLayout.LayoutParams.WrapContent);
                layoutParams.AddRule(LayoutRules.AlignParentBottom);
                layoutParams.AddRule(LayoutRules.CenterHorizontal);
                adView.LayoutParameters = layoutParams;
                adView.SetBackgroundColor(Color.Transparent);

                rlMain.AddView(adView);
            }
            catch (Exception ex)
            {

                Globals.ReportError("PayoutRequestActivity:LoadAd", ex.Message, ex.ToString());
            }

        }

        private void StopAdView()
        {
            try
            {
                // Returns early when there is no banner, so repeat calls are no-ops.
                if (adView == null)
                {
                    return;
                }

                var rlMain = FindViewById<RelativeLayout>(Resource.Id.rlMain);
                rlMain.RemoveView(adView);

                adView.Destroy();
                adView = null;
            }
            catch (Exception ex)
            {

                Globals.ReportError("PayoutRequestActivity:StopAdView", ex.Message, ex.ToString());
            }

        }

        private void RequestPayout()
        {
            try
            {
                // A tap while the last request is still in flight sends nothing more.
                if (IsWorking)
                {
                    return;
                }
                // The account is only trimmed and length-checked, with no email format check. For
                // example, " ab " becomes "ab", and length 2 < 3 shows the PayPal error toast.
                var etPaypalEmail = FindViewById<EditText>(Resource.Id.etPaypalAccount);
                etPaypalEmail.Text = etPaypalEmail.Text.Trim();
                if (etPaypalEmail.Text.Length < 3)
                {
                    throw new ArgumentException(Resources.GetString(Resource.String.errorPaypalAccount));
                }

                // Turned on only after validation passes, so an invalid entry never leaves the
                // spinner visible.
                IsWorking = true;
                var dto = new DtoPayoutRequest
                {
                    UserId = Globals.UserInfo.UserId,
                    PaypalAccount = etPaypalEmail.Text,
                    PayoutRequest = true
                };
                // Returns at once; the reply arrives later in WebApi_Completed or WebApi_Failed
                // with "PayoutRequest" as the event argument.
                webApi.PostDataEncrypted<DtoResponse>("PayoutRequest", dto);
            }
            catch (ArgumentException ex)
            {
                // Validation messages are toasted without being reported as errors.
                Toast.MakeText(this, ex.Message, ToastLength.Long).Show();
            }
            catch (Exception ex)
            {
                Toast.MakeText(this, ex.Message, ToastLength.Long).Show();
                Globals.ReportError("PayoutRequestActivity:RequestPayout", ex.Message, ex.ToString());
            }
        }


        /// <summary>
        /// The ActivityIndicator's visibility is the stored state: visible means a request is in
        /// flight. Hiding it uses Gone so it frees its layout space.
        /// </summary>
        private bool IsWorking
        {
            get
            {
                var progressBar = FindViewById<ProgressBar>(Resource.Id.ActivityIndicator);
                return progressBar.Visibility == ViewStates.Visible;
            }
            set
            {
                var progressBar = FindViewById<ProgressBar>(Resource.Id.ActivityIndicator);
                if (value)
                {
                    progressBar.Visibility = ViewStates.Visible;
                    progressBar.Activated = true;
                }
                else
                {
                    progressBar.Visibility = ViewStates.Gone;
                    progressBar.Activated = false;
                }

            }
        }

        /// <summary>
        /// sender is a string for "CheckConnection" and a DtoResponse for "PayoutRequest"; other
        /// action names are ignored apart from clearing the busy flag.
        /// </summary>
        private void WebApi_Completed(object sender, string e)
        {
            try
            {
                if (e == "CheckConnection")
                {
                    // Any reply containing "ok" in any letter case counts as connected.
                    if (!((string)sender).ToLower().Contains("ok"))
                    {
                        Toast.MakeText(this, "Failed to connect to server!", ToastLength.Long).Show();
                    }
                }
                else if (e == "PayoutRequest")
                {
                    var dto = (DtoResponse)sender;
                    if (dto.Ok)
                    {
                        // On success the server's message is toasted and the activity closes; on
                        // failure the same message is shown and the form stays open.
                        Toast.MakeText(this, dto.Message, ToastLength.Long).Show();
                        Finish();
                    }
                    else
                    {
                        Toast.MakeText(this, dto.Message, ToastLength.Long).Show();
                    }


                }

            }
            catch (Exception ex)
            {
                Toast.MakeText(this, ex.Message, ToastLength.Short).Show();
                Globals.ReportError("PayoutRequestActivity:WebApi_Completed", ex.Message, ex.ToString());
            }

            finally
            {
                // Clears the busy flag on every path, including exceptions such as a failed cast
                // of sender.
                IsWorking = false;
            }

        }

        private void WebApi_Failed(object sender, string e)
        {
            try
            {
                // sender carries the error message text. The exact cancellation message is dropped
                // silently, while the finally block still clears the busy flag; any other text
                // gets a generic toast.
                var exceptionMessage = (string)sender;
                if (exceptionMessage == "A task was canceled.")
                { return; }

                if (e == "CheckConnection")
                {
                    Toast.MakeText(this, "Failed to check server connection!", ToastLength.Long).Show();
                }
                else
                {
                    Toast.MakeText(this, "Server connection failed!", ToastLength.Long).Show();
                }
            }
            catch (Exception ex)
            {
                Toast.MakeText(this, ex.Message, ToastLength.Short).Show();
                Globals.ReportError("PayoutRequestActivity:WebApi_Failed", ex.Message, ex.ToString());
            }
            finally
            {
                IsWorking = false;
            }
        }

    }
}
