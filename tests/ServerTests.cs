/*
 * Tests drive the app's screens and its WebApi against a real server started in process, then
 * check both what the screens show and what the server's Store holds. ServerFixture starts one
 * server per test class and points Globals.BaseAddress at it. The tests share the static Globals
 * (UserInfo, Settings, BaseAddress), so each test sets the state it relies on first. NewEmail
 * keeps each test's users apart in the shared store. Call turns WebApi's Completed and Failed
 * events into one awaited result.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Widget;
using LanlaTor.AppShared.Classes;
using LanlaTor.AppShared.Dto;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using MoneyMiner.Droid;
using MoneyMiner.Droid.Classes;
using MoneyMiner.Shared.Dto;
using MoneyMinerServer;
using Xunit;

namespace MoneyMiner.Tests
{
    /// <summary>
    /// The server stand-in, in process on a free loopback port, with the app pointed at it.
    /// </summary>
    public sealed class ServerFixture : IDisposable
    {
        public Store Store { get; } = new Store();
        readonly WebApplication app;

        public ServerFixture()
        {
            // Port 0 lets the operating system pick a free port, so runs never clash over a fixed
            // one.
            app = Server.Build(new[] { "--urls", "http://127.0.0.1:0" }, Store);
            app.StartAsync().Wait();
            // The real bound address is only known after StartAsync, so this must follow the
            // start.
            Globals.BaseAddress = app.Urls.First();
        }

        public void Dispose()
        {
            app.StopAsync().Wait();
        }
    }

    public class ServerTests : IClassFixture<ServerFixture>
    {
        readonly Store store;

        public ServerTests(ServerFixture server)
        {
            store = server.Store;
        }

        /// <summary>
        /// Format "N" gives 32 hex digits with no hyphens, so every call yields a username not yet
        /// in the shared store.
        /// </summary>
        static string NewEmail()
        {
            return Guid.NewGuid().ToString("N") + "@example.com";
        }

        [Fact]
        public void NewUserCreatesTheUserAndRefusesATakenEmail()
        {
            string email = NewEmail();

            // The spaces check that the screen trims its input: the stored email and password come
            // back as the trimmed values, and the trimmed password matches the confirmation.
            Assert.True(Host.NewUser(" " + email, " secret1 ", "secret1").IsFinishing);
            Assert.Equal(email, Globals.UserInfo.Email);
            Assert.Equal(store.Users.Single(u => u.Username == email).UserId, Globals.UserInfo.UserId);
            Assert.Equal(email, Globals.Settings.Username);
            Assert.Equal("secret1", Globals.Settings.Password);

            // Registering a taken email must fail and leave the first password unchanged, both on
            // the server and in the saved settings.
            Assert.False(Host.NewUser(email, "secret2", "secret2").IsFinishing);
            Assert.Contains(email, Toast.LastText);
            Assert.Equal("secret1", store.Users.Single(u => u.Username == email).Password);
            Assert.Equal("secret1", Globals.Settings.Password);
        }

        [Fact]
        public void LoginTakesOnlyTheRightPassword()
        {
            string email = NewEmail();
            Host.NewUser(email, "secret1", "secret1");
            // Clears the login left by NewUser so the test can show that a wrong password sets
            // nothing.
            Globals.UserInfo = null;
            Globals.Settings.Username = Globals.Settings.Password = "";

            Assert.False(Host.Login(email, "secret2").IsFinishing);
            Assert.Equal("Wrong username or password.", Toast.LastText);
            Assert.Null(Globals.UserInfo);

            Assert.True(Host.Login(email, "secret1").IsFinishing);
            Assert.Equal(email, Globals.UserInfo.Username);
            Assert.Equal(email, Globals.Settings.Username);
            Assert.Equal("secret1", Globals.Settings.Password);
        }

        static Activity Payout(string account)
        {
            // Each call works on a fresh payout screen, with the account field filled before the
            // request button is tapped.
            return Host.Tap(Activity.Launch<PayoutRequestActivity>(), Resource.Id.btnPayoutRequest, (Resource.Id.etPaypalAccount, account));
        }

        [Fact]
        public void PayoutRequestReachesTheServerAndFinishes()
        {
            // UserId 0 matches no stored user, so the server refuses the request and the screen
            // stays open.
            Globals.UserInfo = new DtoUserinfo { UserId = 0 };
            Assert.False(Payout("payee@example.com").IsFinishing);
            Assert.Equal("Unknown user.", Toast.LastText);

            string email = NewEmail();
            Host.NewUser(email, "secret1", "secret1");
            Host.Login(email, "secret1");

            Assert.True(Payout("payee@example.com").IsFinishing);
            Assert.Equal("Payout of 0 requested to payee@example.com.", Toast.LastText);
            Assert.Equal("payee@example.com", store.Users.Single(u => u.Username == email).PaypalAccount);
            Assert.Equal(Globals.UserInfo.UserId, store.PayoutRequests.Last().UserId);
        }

        [Fact]
        public void ScreensToastAFailedRequestAndStay()
        {
            string baseAddress = Globals.BaseAddress;
            // The extra path segment makes every route return 404 while the host still answers.
            // The finally block restores the address for the other tests that share Globals.
            Globals.BaseAddress = baseAddress.TrimEnd('/') + "/missing/";
            try
            {
                Assert.False(Host.Login(NewEmail(), "secret1").IsFinishing);
                // Login shows the server's status text, while NewUser shows a fixed message for
                // the same failure.
                Assert.Equal("Not Found", Toast.LastText);
                Assert.False(Host.NewUser(NewEmail(), "secret1", "secret1").IsFinishing);
                Assert.Equal("Server connection failed!", Toast.LastText);
            }
            finally
            {
                Globals.BaseAddress = baseAddress;
            }
        }

        [Fact]
        public void AnErrorInAScreenIsReportedToTheServer()
        {
            // With no user info the screen fails in OnCreate, and the error reaches the server in
            // the background. The loop therefore polls every 20 ms for up to 30 s, reading under
            // lock so the scan does not run while the server adds an entry.
            Globals.UserInfo = null;
            Activity.Launch<PayoutRequestActivity>();

            DtoError error = null;
            for (int waited = 0; error == null && waited < 30000; waited += 20)
            {
                Thread.Sleep(20);
                lock (store)
                    error = store.Errors.FirstOrDefault(e => e.Location == "PayoutRequestActivity:OnCreate");
            }
            Assert.NotNull(error);
            Assert.Equal("Android", error.Os);
            Assert.Contains("NullReferenceException", error.Long);
        }

        /// <summary>
        /// The handlers are attached before send runs, so a fast reply is not missed. TrySetResult
        /// keeps only the first event. The result holds the decoded data or the failure message,
        /// the route, and whether the call completed.
        /// </summary>
        static (object data, string route, bool completed) Call(WebApi webApi, Action<WebApi> send)
        {
            var done = new TaskCompletionSource<(object, string, bool)>();
            webApi.Completed += (data, route) => done.TrySetResult((data, route, true));
            webApi.Failed += (message, route) => done.TrySetResult((message, route, false));
            send(webApi);
            Assert.True(done.Task.Wait(30000));
            return done.Task.Result;
        }

        static WebApi App(string baseAddress)
        {
            return new WebApi(baseAddress, Globals.WebApiPassword, Globals.Salt, Globals.Auth);
        }

        [Fact]
        public void WebApiCompletesWithTheDecodedReplyOrFailsWithTheRoute()
        {
            Assert.Equal(("OK", "CheckConnection", true), Call(App(Globals.BaseAddress), api => api.GetData<string>("CheckConnection")));

            // A refused login still completes: the refusal arrives in the decoded reply's Message,
            // not as a failure.
            var (reply, route, completed) = Call(App(Globals.BaseAddress), api => api.PostDataEncrypted<DtoUserinfo>("Login", new DtoUser { Username = NewEmail() }));
            Assert.Equal(("Login", true), (route, completed));
            Assert.Equal("Wrong username or password.", ((DtoUserinfo)reply).Message);

            // This client is built without the Auth credentials, so the server answers
            // Unauthorized.
            var withoutCredentials = new WebApi(Globals.BaseAddress, Globals.WebApiPassword, Globals.Salt);
            Assert.Equal(("Unauthorized", "Login", false), Call(withoutCredentials, api => api.PostDataEncrypted<DtoUserinfo>("Login", new DtoUser())));
            Assert.Equal(("Not Found", "NoSuchRoute", false), Call(App(Globals.BaseAddress), api => api.PostDataEncrypted<DtoResponse>("NoSuchRoute", new DtoUser())));

            var fireAndForget = App(Globals.BaseAddress);
            // The overload without a reply type also reports failures with the route, and
            // IsRunning is false afterwards.
            Assert.Equal(("Not Found", "NoSuchRoute", false), Call(fireAndForget, api => api.PostDataEncrypted("NoSuchRoute", new DtoUser())));
            Assert.False(fireAndForget.IsRunning);
        }

        [Fact]
        public async Task PostDataSendsPlainJsonWithTheCredentials()
        {
            // A separate echo server returns the raw request body as JSON. This shows exactly what
            // PostData sent, including the Authentication credentials it adds to the body.
            var echo = WebApplication.Create(new[] { "--urls", "http://127.0.0.1:0" });
            echo.MapPost("Echo", async (HttpRequest request) => Results.Text(await new StreamReader(request.Body).ReadToEndAsync(), "application/json"));
            await echo.StartAsync();
            try
            {
                var (reply, route, completed) = Call(App(echo.Urls.First()), api => api.PostData<DtoUser>("Echo", new DtoUser { Username = "ann" }));

                Assert.Equal(("Echo", true), (route, completed));
                Assert.Equal("ann", ((DtoUser)reply).Username);
                Assert.Equal(Globals.Auth.Password, ((DtoUser)reply).Authentication.Password);
            }
            finally
            {
                await echo.StopAsync();
            }
        }
    }
}
