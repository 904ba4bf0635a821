// The example does the Android host's part: it launches the app's real activities through the
// Android stand-in's launcher, types into their fields, taps their buttons and prints what the
// screen shows (the toasts print themselves).
// dotnet run --project example -- [--server URL] newuser EMAIL PASSWORD REPEAT | login EMAIL PASSWORD | payout EMAIL PASSWORD PAYPAL
using System;
using System.Threading;
using Android.App;
using Android.Views;
using Android.Widget;
using MoneyMiner.Droid;
using MoneyMiner.Droid.Classes;

int first = 0;
if (args.Length > 1 && args[0] == "--server")
{
    Globals.BaseAddress = args[1];
    first = 2;
}
string command = args.Length > first ? args[first] : "";
string Arg(int i) => args.Length > first + i ? args[first + i] : "";

switch (command)
{
    case "newuser":
        Host.NewUser(Arg(1), Arg(2), Arg(3));
        break;
    case "login":
        Host.Login(Arg(1), Arg(2));
        break;
    case "payout":
        if (Host.Login(Arg(1), Arg(2)).IsFinishing)
        {
            var screen = Activity.Launch<PayoutRequestActivity>();
            Console.WriteLine("Unpaid earnings: " + screen.FindViewById<TextView>(Resource.Id.tvConfirmedEarningsValue).Text);
            Console.WriteLine("PayPal account: " + screen.FindViewById<EditText>(Resource.Id.etPaypalAccount).Text);
            Host.Tap(screen, Resource.Id.btnPayoutRequest, (Resource.Id.etPaypalAccount, Arg(3)));
        }
        break;
    default:
        Console.WriteLine("usage: [--server URL] newuser EMAIL PASSWORD REPEAT | login EMAIL PASSWORD | payout EMAIL PASSWORD PAYPAL");
        return 2;
}
return 0;

/// <summary>
/// What the Android host and its user do with a screen.
/// </summary>
public static class Host
{
    public static Activity NewUser(string email, string password, string repeat)
    {
        return Tap(Activity.Launch<NewUserActivity>(), Resource.Id.btnNewUser,
            (Resource.Id.etEmail, email), (Resource.Id.etPassword, password), (Resource.Id.etPassword2, repeat));
    }

    public static Activity Login(string email, string password)
    {
        return Tap(Activity.Launch<LoginActivity>(), Resource.Id.btnLogin, (Resource.Id.etEmail, email), (Resource.Id.etPassword, password));
    }

    /// <summary>
    /// Types the texts into the fields, taps the button, waits (at most 30 s) while the screen's
    /// ActivityIndicator shows, and prints whether the screen finished.
    /// </summary>
    public static Activity Tap(Activity screen, int button, params (int id, string text)[] fields)
    {
        foreach (var (id, text) in fields)
            screen.FindViewById<EditText>(id).Text = text;
        screen.FindViewById<Button>(button).PerformClick();
        var indicator = screen.FindViewById<ProgressBar>(Resource.Id.ActivityIndicator);
        for (int waited = 0; indicator.Visibility == ViewStates.Visible && waited < 30000; waited += 20)
            Thread.Sleep(20);
        Console.WriteLine(screen.IsFinishing ? "The screen finished." : "The screen stays open.");
        return screen;
    }
}
