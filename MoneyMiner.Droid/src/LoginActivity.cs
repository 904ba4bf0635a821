/*
 * Lets a user sign in with an email and password, and shows a banner ad at the bottom of the
 * screen. OnCreate wires a WebApi instance's Completed and Failed events, then sets up the buttons
 * and the ad. Login validates the fields, keeps the password, shows the spinner and posts the
 * credentials. The reply arrives later through WebApi_Completed or WebApi_Failed, and both hide
 * the spinner again. A successful login stores the user info and credentials in Globals and closes
 * the activity.
 */
using Android.App;
using Android.Content.PM;
using Android.Gms.Ads;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using LanlaTor.AppShared.Classes;
using LanlaTor.AppShared.Dto;
using MoneyMiner.Droid.Classes;
using MoneyMiner.Shared.Dto;
using System;

namespace MoneyMiner.Droid
{
    /// <summary>
    /// Because orientation and screen-size changes are declared as handled, rotating keeps this
    /// instance, its WebApi subscriptions and the spinner state instead of running OnCreate again.
    /// </summary>
    [Activity(Label = "LoginActivity", Theme = "@style/AppTheme", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class LoginActivity : Activity
    {
        WebApi webApi;
        AdView adView;

        /// <summary>
        /// Holds the trimmed password from the last Login that passed validation, so
        /// WebApi_Completed can save it; the server reply is not read for it.
        /// </summary>
        string password = "";

        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                base.OnCreate(savedInstanceState);

                SetContentView(Resource.Layout.LoginLayout);

                // The subscriptions must exist before any Login call, since results come back only
                // through these events; if anything here throws, the remaining setup is skipped
                // and only the report is made.
                webApi = new WebApi(Globals.BaseAddress, Globals.WebApiPassword, Globals.Salt, Globals.Auth);
                webApi.Completed += WebApi_Completed;
                webApi.Failed += WebApi_Failed;

                InitLayout();
                LoadAd();
            }
            catch (Exception ex)
            {
                Globals.ReportError("LoginActivity:OnCreate", ex.Message, ex.ToString());
            }
        }

        protected override void OnDestroy()
        {
            // StopAdView returns early when no banner exists, so this is harmless when LoadAd
            // never got as far as creating one.
            StopAdView();
            base.OnDestroy();
        }

        private void InitLayout()
        {
            Button btnLogin = FindViewById<Button>(Resource.Id.btnLogin);
            btnLogin.Click += delegate { Login(); };

            ImageView ivBack = FindViewById<ImageView>(Resource.Id.imageViewback);
            ivBack.Click += delegate { Finish(); };
        }

        private void LoadAd()
        {
            try
            {
                // Calling LoadAd again replaces the existing banner instead of stacking a second
                // one in rlMain.
                if (adView != null)
                {
                    StopAdView();
                }

                adView = new AdView(this);
                adView.AdUnitId = Globals.AdBannerUnitId;
                adView.AdSize = AdSize.Banner;

                var adRequestBuilder = new AdRequest.Builder();
                AdRequest adRequest = adRequestBuilder.Build();

                // BringToFront adView, otherwise some device will have adView hide by layout.
                adView.BringToFront();
                adView.LoadAd(adRequest);

                // The banner spans the parent's width, wraps its height and is pinned to the
                // bottom centre of rlMain.
                RelativeLayout rlMain = FindViewById<RelativeLayout>(Resource.Id.rlMain);
                RelativeLayout.LayoutParams lp = new RelativeLayout.LayoutParams(RelativeLayout.LayoutParams.MatchParent, RelativeLayout.LayoutParams.WrapContent);
                lp.AddRule(LayoutRules.AlignParentBottom);
                lp.AddRule(LayoutRules.CenterHorizontal);

                adView.LayoutParameters = lp;
                adView.SetBackgroundColor(Color.Transparent);

                rlMain.AddView(adView);
            }
            catch (Exception ex)
            {
                Globals.ReportError("LoginActivity:LoadAd", ex.Message, ex.ToString());
            }
        }

        private void StopAdView()
        {
            try
            {
                // adView is set to null after it is destroyed, so a repeated call does nothing.
                if (adView == null) { return; }

                RelativeLayout rlMain = FindViewById<RelativeLayout>(Resource.Id.rlMain);
                rlMain.RemoveView(adView);

                adView.Destroy();
                adView = null;
            }
            catch (Exception ex)
            {
                Globals.ReportError("LoginActivity:StopAdView", ex.Message, ex.ToString());
            }
        }

        void Login()
        {
            try
            {
                // The spinner's visibility doubles as the in-progress flag, so taps made while a
                // request is out are ignored.
                if (IsWorking) { return; }

                EditText etUsername = FindViewById<EditText>(Resource.Id.etEmail);
                EditText etPassword = FindViewById<EditText>(Resource.Id.etPassword);

                // Trimmed values are written back into the fields, so what the user sees is
                // exactly what gets validated and sent.
                etUsername.Text = etUsername.Text.Trim();
                etPassword.Text = etPassword.Text.Trim();

                // Validation failures are thrown as ArgumentException, so the catch below shows
                // them as a long toast without reporting them. Usernames shorter than four
                // characters get the same message as a malformed email.
                if (etUsername.Text.Length < 4)
                {
                    throw new ArgumentException(Resources.GetString(Resource.String.errorInvalidEmail));
                }
                else if (Helper.IsValidEmail(etUsername.Text) == false)
                {
                    throw new ArgumentException(Resources.GetString(Resource.String.errorInvalidEmail));
                }

                if (etPassword.Text.Length < 6)
                {
                    throw new ArgumentException(Resources.GetString(Resource.String.errorPasswordToShort));
                }

                // Stored only after every check passes. For example, "  secret1 " trims to
                // "secret1", which has 7 characters and passes the minimum of six, and that
                // trimmed value is what is later saved.
                password = etPassword.Text;

                // Set just before posting, so the finally blocks in both handlers, which reset it,
                // pair with a request that really started.
                IsWorking = true;

                DtoUser user = new DtoUser()
                {
                    Username = etUsername.Text,
                    Password = etPassword.Text
                };

                // WebApi_Completed expects the "Login" name back as its event string and a
                // DtoUserinfo as its sender.
                webApi.PostDataEncrypted<DtoUserinfo>("Login", user);
                Toast.MakeText(this, Resources.GetString(Resource.String.LoginInProgress), ToastLength.Short).Show();
            }
            catch (ArgumentException ex)
            {
                Toast.MakeText(this, ex.Message, ToastLength.Long).Show();
            }
            catch (Exception ex)
            {
                Toast.MakeText(this, ex.Message, ToastLength.Short).Show();
                Globals.ReportError("LoginActivity:Login", ex.Message, ex.ToString());
            }
        }

        /// <summary>
        /// Reads and writes the ActivityIndicator progress bar directly, so there is no separate
        /// flag to keep in sync. Gone, unlike Invisible, also frees the bar's layout space.
        /// </summary>
        bool IsWorking
        {
            get
            {
                ProgressBar pb = FindViewById<ProgressBar>(Resource.Id.ActivityIndicator);
                return pb.Visibility == ViewStates.Visible;
            }
            set
            {
                ProgressBar pb = FindViewById<ProgressBar>(Resource.Id.ActivityIndicator);

                if (value == true)
                {
                    pb.Visibility = ViewStates.Visible;
                    pb.Activated = true;
                }
                else
                {
                    pb.Visibility = ViewStates.Gone;
                    pb.Activated = false;
                }
            }
        }

        void WebApi_Completed(object sender, string e)
        {
            try
            {
                // The event string names the call that finished. A CheckConnection reply counts as
                // good when its text contains "ok" in any letter case.
                if (e == "CheckConnection")
                {
                    string data = (string)sender;
                    if (data.ToLower().Contains("ok") == false)
                    {
                        Toast.MakeText(this, "Failed to connect to server!", ToastLength.Long).Show();
                    }
                }
                else if (e == "Login")
                {
                    // For "Login" the sender is cast to DtoUserinfo; a failed cast lands in the
                    // catch below and is reported.
                    DtoUserinfo userinfo = (DtoUserinfo)sender;

                    if (userinfo.Ok == true)
                    {
                        Globals.UserInfo = userinfo;

                        // Save login info to prefference.
                        Globals.Settings.Username = userinfo.Username;
                        Globals.Settings.Password = password;

                        // Reached only on an accepted login; a rejected one shows the server's
                        // message and keeps the screen open.
                        Finish();
                    }
                    else
                    {
                        Toast.MakeText(this, userinfo.Message, ToastLength.Long).Show();
                    }
                }
            }
            catch (Exception ex)
            {
                Toast.MakeText(this, ex.Message, ToastLength.Short).Show();
                Globals.ReportError("LoginActivity:WebApi_Completed", ex.Message, ex.ToString());
            }
            finally
            {
                // Runs for every completed call, including CheckConnection, so the spinner is
                // cleared even if the code above threw.
                IsWorking = false;
            }
        }

        void WebApi_Failed(object sender, string e)
        {
            try
            {
                // The sender carries the error text. A cancelled task ends quietly without a
                // toast, though the finally block still clears the spinner.
                if ((string)sender == "A task was canceled.") { return; }

                if (e == "CheckConnection")
                {
                    Toast.MakeText(this, "Failed to check server connection!", ToastLength.Long).Show();
                }
                else
                {
                    // Every other failure, including Login, shows the error text from the sender
                    // unchanged.
                    Toast.MakeText(this, (string)sender, ToastLength.Long).Show();
                }
            }
            catch (Exception ex)
            {
                Toast.MakeText(this, ex.Message, ToastLength.Short).Show();
                Globals.ReportError("LoginActivity:WebApi_Failed", ex.Message, ex.ToString());
            }
            finally
            {
                IsWorking = false;
            }
        }
    }
}
