/*
 * Registers a new account: the form's email and two password fields are checked, then sent
 * encrypted through WebApi under the action name "NewUser". On success the returned user info and
 * the submitted credentials are stored in Globals and the activity closes. WebApi reports back
 * through its Completed and Failed events. Each event passes the action name as its argument and
 * the result or error text as its sender. The visibility of a progress bar serves as the busy
 * flag: it is set just before the post and cleared in the finally block of both handlers. A banner
 * ad is attached to the bottom of rlMain on create and torn down on destroy.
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

using MoneyMiner.Droid.Classes;
using MoneyMiner.Shared.Dto;

using Android.Gms.Ads;

namespace MoneyMiner.Droid
{
    /// <summary>
    /// Declaring Orientation and ScreenSize changes means rotation does not recreate the activity,
    /// so the password field and ad view keep their state across a turn.
    /// </summary>
    [Activity(Label = "NewUserActivity", Theme = "@style/AppTheme", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class NewUserActivity : Android.App.Activity
    {
        /// <summary>
        /// Created once in OnCreate; its Completed and Failed events are the only way request
        /// results reach this activity.
        /// </summary>
        private WebApi webApi;
        private AdView adView;

        /// <summary>
        /// Captured when the request is sent, so WebApi_Completed saves exactly the password that
        /// was submitted even if the boxes are edited while waiting.
        /// </summary>
        string password = "";

        /// <summary>
        /// All setup sits in one try block; if any step throws, the error is reported and later
        /// steps such as LoadAd do not run, but the activity stays open.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                base.OnCreate(savedInstanceState);
                SetContentView(Resource.Layout.NewUserLayout);

                webApi = new WebApi(Globals.BaseAddress, Globals.WebApiPassword, Globals.Salt, Globals.Auth);
                webApi.Completed += WebApi_Completed;
                webApi.Failed += WebApi_Failed;

                InitLayout();
                LoadAd();
            }
            catch (Exception ex)
            {

                Globals.ReportError("NewUserActivity:OnCreate", ex.Message, ex.ToString());
            }
        }

        protected override void OnDestroy()
        {
            // Runs before base.OnDestroy so the banner is removed from rlMain and destroyed while
            // the layout still exists.
            StopAdView();
            base.OnDestroy();
        }

        private void InitLayout()
        {
            var btnNewUser = FindViewById<Button>(Resource.Id.btnNewUser);
            btnNewUser.Click += delegate
            {
                CreateNewUser();
            };
            var ivBack = FindViewById<ImageView>(Resource.Id.imageViewback);
            ivBack.Click += delegate
            {
                Finish();
            };
        }

        /// <summary>
        /// Builds a fresh banner on each call, tearing down any existing one first so two banners
        /// are never stacked in rlMain.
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
                // Full width and wrap-content height, pinned to the bottom centre of rlMain, so
                // the banner overlays the lower edge of the form.
                var layoutParams = new RelativeLayout.LayoutParams(RelativeLayout.LayoutParams.MatchParent, RelativeLayout.LayoutParams.WrapContent);
                layoutParams.AddRule(LayoutRules.AlignParentBottom);
                layoutParams.AddRule(LayoutRules.CenterHorizontal);
                adView.LayoutParameters = layoutParams;
                adView.SetBackgroundColor(Color.Transparent);

                rlMain.AddView(adView);
            }
            catch (Exception ex)
            {

                Globals.ReportError("NewUserActivity:LoadAd", ex.Message, ex.ToString());
            }

        }

        private void StopAdView()
        {
            try
            {
                // Returns early when no banner exists, so calling this twice or before LoadAd does
                // nothing; nulling the field afterwards keeps that true.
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

                Globals.ReportError("NewUserActivity:StopAdView", ex.Message, ex.ToString());
            }

        }

        /// <summary>
        /// Checks run in a fixed order (email length, email format, password length, password
        /// match), and the first failure throws an ArgumentException whose localized text becomes a
        /// toast. For example, "  abc " is trimmed to "abc", length 3 &lt; 4, so the invalid-email
        /// message is shown and nothing is sent.
        /// </summary>
        private void CreateNewUser()
        {
            try
            {
                // A tap while the last request is still in flight sends nothing more.
                if (IsWorking)
                {
                    return;
                }

                var etEmail = FindViewById<EditText>(Resource.Id.etEmail);
                var etPassword = FindViewById<EditText>(Resource.Id.etPassword);
                var etPassword2 = FindViewById<EditText>(Resource.Id.etPassword2);
                // The trimmed text is written back into the boxes, so the checks, the DTO and what
                // the user sees all use the same value.
                etEmail.Text = etEmail.Text.Trim();
                etPassword.Text = etPassword.Text.Trim();
                etPassword2.Text = etPassword2.Text.Trim();

                if (etEmail.Text.Length < 4)
                {
                    throw new ArgumentException(Resources.GetString(Resource.String.errorInvalidEmail));
                }

                if (!Helper.IsValidEmail(etEmail.Text))
                {
                    throw new ArgumentException(Resources.GetString(Resource.String.errorInvalidEmail));
                }

                // "12345" (5 characters) fails here; "123456" passes.
                if (etPassword.Text.Length < 6)
                {
                    throw new ArgumentException(Resources.GetString(Resource.String.errorPasswordToShort));
                }

                if (etPassword.Text != etPassword2.Text)
                {
                    throw new ArgumentException(Resources.GetString(Resource.String.errorPasswordsNoMatch));
                }

                password = etPassword.Text;
                // Set only after every check passes, so a validation failure never leaves the
                // spinner showing.
                IsWorking = true;
                // The email is sent as both Username and Email.
                var dto = new DtoUser
                {
                    Username = etEmail.Text,
                    Password = etPassword.Text,
                    Email = etEmail.Text
                };
                // Does not wait for the reply; the outcome arrives later in WebApi_Completed or
                // WebApi_Failed with "NewUser" as the event argument.
                webApi.PostDataEncrypted<DtoUserinfo>("NewUser", dto);
            }
            catch (ArgumentException ex)
            {
                // Validation failures are only shown, not passed to ReportError.
                Toast.MakeText(this, ex.Message, ToastLength.Long).Show();
            }
            catch (Exception ex)
            {
                Toast.MakeText(this, ex.Message, ToastLength.Long).Show();
                Globals.ReportError("NewUserActivity:CreateNewUser", ex.Message, ex.ToString());
            }
        }


        /// <summary>
        /// Has no backing field: the ActivityIndicator's visibility is the state, so the getter is
        /// true exactly while the bar is visible.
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
                    // Gone rather than Invisible, so the hidden bar takes no layout space.
                    progressBar.Visibility = ViewStates.Gone;
                    progressBar.Activated = false;
                }

            }
        }


        /// <summary>
        /// The type of sender depends on e: a string for "CheckConnection" and a DtoUserinfo for
        /// "NewUser". Any other action name is ignored, but the finally block still clears the busy
        /// flag.
        /// </summary>
        private void WebApi_Completed(object sender, string e)
        {
            try
            {
                if (e == "CheckConnection")
                {
                    // Case-insensitive substring test, so "OK" or "ok." count as a good reply.
                    if (!((string)sender).ToLower().Contains("ok"))
                    {
                        Toast.MakeText(this, "Failed to connect to server!", ToastLength.Long).Show();
                    }
                }
                else if (e == "NewUser")
                {

                    var dto = (DtoUserinfo)sender;
                    if (dto.Ok)
                    {
                        // Globals are filled before Finish, so code reading them after this
                        // activity closes finds the new user. The username comes from the server
                        // reply and the password from the stored field.
                        Globals.UserInfo = dto;
                        Globals.Settings.Username = dto.Username;
                        Globals.Settings.Password = password;

                        Finish();
                    }
                    else
                    {
                        // The server's message is shown and the activity stays open for another
                        // attempt.
                        Toast.MakeText(this, dto.Message, ToastLength.Long).Show();
                    }


                }

            }
            catch (Exception ex)
            {
                Toast.MakeText(this, ex.Message, ToastLength.Short).Show();
                Globals.ReportError("NewUserActivity:WebApi_Completed", ex.Message, ex.ToString());
            }

            finally
            {
                // Clears the busy flag on every path, including a failed cast of sender.
                IsWorking = false;
            }

        }

        private void WebApi_Failed(object sender, string e)
        {
            try
            {
                // Here sender is the error message text. An exact match on the cancellation
                // message returns without a toast, though the finally block still clears the busy
                // flag; any other wording falls through to a generic toast.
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
                Globals.ReportError("NewUserActivity:WebApi_Failed", ex.Message, ex.ToString());
            }
            finally
            {
                IsWorking = false;
            }
        }

    }
}
