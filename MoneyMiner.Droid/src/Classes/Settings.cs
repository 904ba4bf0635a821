using Android.App;
using Android.Content;

namespace MoneyMiner.Droid.Classes
{
    /// <summary>
    /// The login kept in the app's shared preferences, so later sessions can reuse it.
    /// </summary>
    public class Settings
    {
        static ISharedPreferences Preferences
        {
            get { return Application.Context.GetSharedPreferences("MoneyMiner", FileCreationMode.Private); }
        }

        public string Username
        {
            get { return Preferences.GetString("Username", ""); }
            set { Preferences.Edit().PutString("Username", value).Apply(); }
        }

        public string Password
        {
            get { return Preferences.GetString("Password", ""); }
            set { Preferences.Edit().PutString("Password", value).Apply(); }
        }
    }
}
