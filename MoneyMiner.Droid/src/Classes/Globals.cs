using System;
using System.Text;

using LanlaTor.AppShared.Classes;
using LanlaTor.AppShared.Dto;

using MoneyMiner.Shared.Dto;

namespace MoneyMiner.Droid.Classes
{
    public static class Globals
    {
        /// <summary>
        /// The web API server; by default the server stand-in on this machine.
        /// </summary>
        public static string BaseAddress { get; set; } = "http://localhost:5080/";

        // The secret, salt and credentials the app shares with its server.
        public const string WebApiPassword = "MoneyMiner web API secret";
        public static readonly byte[] Salt = Encoding.UTF8.GetBytes("MoneyMiner salt");
        public static readonly DtoWebApiAuth Auth = new DtoWebApiAuth("MoneyMinerApp", "MoneyMiner app password");

        public const string AdBannerUnitId = "ca-app-pub-3940256099942544/6300978111";

        /// <summary>
        /// The logged-in user; null until login.
        /// </summary>
        public static DtoUserinfo UserInfo { get; set; }

        public static Settings Settings { get; } = new Settings();

        /// <summary>
        /// Sends the error to the server's Error route without waiting for a reply; never throws.
        /// </summary>
        public static void ReportError(string location, string shortText, string longText)
        {
            try
            {
                var error = new DtoError
                {
                    Location = location,
                    Short = shortText,
                    Long = longText,
                    DateTime = DateTime.Now,
                    Os = "Android"
                };
                new WebApi(BaseAddress, WebApiPassword, Salt, Auth).PostDataEncrypted("Error", error);
            }
            catch
            {
            }
        }
    }
}
