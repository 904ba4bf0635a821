using Android.App;
using Android.Gms.Ads;
using Android.Views;
using Android.Widget;
using MoneyMiner.Droid;
using MoneyMiner.Droid.Classes;
using MoneyMiner.Shared.Dto;
using Xunit;

// Globals and the stand-in's last toast are static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MoneyMiner.Tests
{
    public class ScreenTests
    {
        static string Tap(Activity screen, int button, params (int id, string text)[] fields)
        {
            Host.Tap(screen, button, fields);
            return Toast.LastText;
        }

        /// <summary>
        /// An activity indicator still Gone and a screen not finishing are what these tests take as
        /// proof that no request went out.
        /// </summary>
        static void AssertNothingSent(Activity screen)
        {
            Assert.Equal(ViewStates.Gone, screen.FindViewById<ProgressBar>(Resource.Id.ActivityIndicator).Visibility);
            Assert.False(screen.IsFinishing);
        }

        [Fact]
        public void LoginChecksItsInputAndSendsNothing()
        {
            var screen = Activity.Launch<LoginActivity>();
            // Expected texts come from the string resources, so the tests follow Strings.xml
            // rather than a copied text.
            string invalidEmail = screen.Resources.GetString(Resource.String.errorInvalidEmail);

            Assert.Equal(invalidEmail, Tap(screen, Resource.Id.btnLogin, (Resource.Id.etEmail, ""), (Resource.Id.etPassword, "secret1")));
            Assert.Equal(invalidEmail, Tap(screen, Resource.Id.btnLogin, (Resource.Id.etEmail, "user.example.com"), (Resource.Id.etPassword, "secret1")));
            // If the spaces around " 12345 " were kept, it would be 7 characters and pass like
            // "secret1". Getting the too-short error shows the password is trimmed to 5.
            Assert.Equal(screen.Resources.GetString(Resource.String.errorPasswordToShort),
                Tap(screen, Resource.Id.btnLogin, (Resource.Id.etEmail, " user@example.com "), (Resource.Id.etPassword, " 12345 ")));
            // The screen wrote the trimmed email back into its field.
            Assert.Equal("user@example.com", screen.FindViewById<EditText>(Resource.Id.etEmail).Text);
            AssertNothingSent(screen);
        }

        [Fact]
        public void NewUserChecksItsInputAndSendsNothing()
        {
            var screen = Activity.Launch<NewUserActivity>();

            // Each tap leaves exactly one fault, so the toast must name it: "abc" has no @, five
            // characters are too short, and secret1 and secret2 differ.
            Assert.Equal(screen.Resources.GetString(Resource.String.errorInvalidEmail),
                Tap(screen, Resource.Id.btnNewUser, (Resource.Id.etEmail, "abc"), (Resource.Id.etPassword, "secret1"), (Resource.Id.etPassword2, "secret1")));
            Assert.Equal(screen.Resources.GetString(Resource.String.errorPasswordToShort),
                Tap(screen, Resource.Id.btnNewUser, (Resource.Id.etEmail, "user@example.com"), (Resource.Id.etPassword, "12345"), (Resource.Id.etPassword2, "12345")));
            Assert.Equal(screen.Resources.GetString(Resource.String.errorPasswordsNoMatch),
                Tap(screen, Resource.Id.btnNewUser, (Resource.Id.etEmail, "user@example.com"), (Resource.Id.etPassword, "secret1"), (Resource.Id.etPassword2, "secret2")));
            AssertNothingSent(screen);
        }

        [Fact]
        public void PayoutShowsTheEarningsAndAccountAndChecksTheAccount()
        {
            // UserInfo is static and is read when the screen is created, so it must be set before
            // launch. The 12.500m shows up trimmed as "12.5".
            Globals.UserInfo = new DtoUserinfo { UserId = 1, UnpaidEarnings = 12.500m, PaypalAccount = "payee@example.com" };
            var screen = Activity.Launch<PayoutRequestActivity>();

            Assert.Equal("12.5", screen.FindViewById<TextView>(Resource.Id.tvConfirmedEarningsValue).Text);
            Assert.Equal("payee@example.com", screen.FindViewById<EditText>(Resource.Id.etPaypalAccount).Text);
            Assert.Equal(screen.Resources.GetString(Resource.String.errorPaypalAccount),
                Tap(screen, Resource.Id.btnPayoutRequest, (Resource.Id.etPaypalAccount, " ab ")));
            AssertNothingSent(screen);
        }

        [Fact]
        public void EachScreenShowsTheAdBannerAndItsBackImageFinishesIt()
        {
            // This gives the payout screen a user to read at creation and replaces any user an
            // earlier test left.
            Globals.UserInfo = new DtoUserinfo();
            // The back image's id differs: it is imageViewback on the login and new-user screens
            // and imageView_back on the payout screen.
            foreach (var (screen, back) in new (Activity, int)[] {
                (Activity.Launch<LoginActivity>(), Resource.Id.imageViewback),
                (Activity.Launch<NewUserActivity>(), Resource.Id.imageViewback),
                (Activity.Launch<PayoutRequestActivity>(), Resource.Id.imageView_back) })
            {
                var rlMain = screen.FindViewById<RelativeLayout>(Resource.Id.rlMain);
                // The banner must be rlMain's last child and carry the app's ad unit id.
                var adView = Assert.IsType<AdView>(rlMain.GetChildAt(rlMain.ChildCount - 1));
                Assert.Equal(Globals.AdBannerUnitId, adView.AdUnitId);

                screen.FindViewById<ImageView>(back).PerformClick();
                Assert.True(screen.IsFinishing);
            }
        }
    }
}
