// Stand-in for MoneyMiner's web API server: an in-memory ASP.NET Core minimal API that reads and
// answers what the app's WebApi sends, a DtoEncrypted whose Data is the DTO's JSON encrypted with
// the secret and salt it shares with the app (see MoneyMiner.Droid/src/Classes/Globals.cs).
// Start: dotnet run --project stubs/MoneyMinerServer -- --urls http://127.0.0.1:5080
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using LanlaTor.AppShared.Classes;
using LanlaTor.AppShared.Dto;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using MoneyMiner.Shared.Dto;
using Newtonsoft.Json;

MoneyMinerServer.Server.Build(args, new MoneyMinerServer.Store()).Run();

namespace MoneyMinerServer
{
    /// <summary>
    /// What the server holds: its users (with their passwords), payout requests and reported errors.
    /// </summary>
    public class Store
    {
        public List<DtoUserinfo> Users { get; } = new List<DtoUserinfo>();
        public List<DtoPayoutRequest> PayoutRequests { get; } = new List<DtoPayoutRequest>();
        public List<DtoError> Errors { get; } = new List<DtoError>();
    }

    public static class Server
    {
        // The secret, salt and credentials the server shares with the app.
        static readonly Encryption Encryption = new Encryption("MoneyMiner web API secret", Encoding.UTF8.GetBytes("MoneyMiner salt"));
        static readonly DtoWebApiAuth Auth = new DtoWebApiAuth("MoneyMinerApp", "MoneyMiner app password");

        public static WebApplication Build(string[] args, Store store)
        {
            var app = WebApplication.Create(args);

            app.MapGet("CheckConnection", () => Results.Text(JsonConvert.SerializeObject("OK"), "application/json"));

            Post<DtoUser>(app, "NewUser", store, user =>
            {
                if (store.Users.Any(u => string.Equals(u.Username, user.Username, StringComparison.OrdinalIgnoreCase)))
                    return new DtoUserinfo { Ok = false, Message = "The user " + user.Username + " exists already." };
                var created = new DtoUserinfo
                {
                    UserId = store.Users.Count + 1,
                    UserGuid = Guid.NewGuid(),
                    Username = user.Username,
                    Password = user.Password,
                    Email = user.Email,
                    Joined = DateTime.Now,
                    UnpaidEarnings = 0
                };
                store.Users.Add(created);
                return Info(created);
            });

            Post<DtoUser>(app, "Login", store, user =>
            {
                var found = store.Users.FirstOrDefault(u => string.Equals(u.Username, user.Username, StringComparison.OrdinalIgnoreCase) && u.Password == user.Password);
                if (found == null)
                    return new DtoUserinfo { Ok = false, Message = "Wrong username or password." };
                found.LastActive = DateTime.Now;
                return Info(found);
            });

            Post<DtoPayoutRequest>(app, "PayoutRequest", store, request =>
            {
                var user = store.Users.FirstOrDefault(u => u.UserId == request.UserId);
                if (user == null)
                    return new DtoResponse { Ok = false, Message = "Unknown user." };
                user.PaypalAccount = request.PaypalAccount;
                store.PayoutRequests.Add(request);
                return new DtoResponse { Ok = true, Message = "Payout of " + user.UnpaidEarnings + " requested to " + request.PaypalAccount + "." };
            });

            Post<DtoError>(app, "Error", store, error =>
            {
                store.Errors.Add(error);
                Console.WriteLine("Error from " + error.Os + " at " + error.Location + ": " + error.Short);
                return new DtoResponse { Ok = true };
            });

            return app;
        }

        /// <summary>
        /// The user's fields as the app gets them: all but the password.
        /// </summary>
        static DtoUserinfo Info(DtoUserinfo user)
        {
            return new DtoUserinfo
            {
                Ok = true,
                UserId = user.UserId,
                UserGuid = user.UserGuid,
                Username = user.Username,
                Email = user.Email,
                Joined = user.Joined,
                LastActive = user.LastActive,
                UnpaidEarnings = user.UnpaidEarnings,
                PaypalAccount = user.PaypalAccount
            };
        }

        /// <summary>
        /// Maps an encrypted POST route: a body without the app's credentials gets 401; otherwise
        /// the handler's answer goes back encrypted.
        /// </summary>
        static void Post<T>(WebApplication app, string route, Store store, Func<T, object> handle) where T : DtoBase
        {
            app.MapPost(route, async (HttpRequest request) =>
            {
                var body = JsonConvert.DeserializeObject<DtoEncrypted>(await new StreamReader(request.Body).ReadToEndAsync());
                var dto = JsonConvert.DeserializeObject<T>(Encryption.DecryptToString(body.Data));
                if (dto.Authentication?.Username != Auth.Username || dto.Authentication?.Password != Auth.Password)
                    return Results.Unauthorized();
                object reply;
                lock (store)
                    reply = handle(dto);
                return Results.Text(JsonConvert.SerializeObject(new DtoEncrypted(Encryption.Encrypt(JsonConvert.SerializeObject(reply)))), "application/json");
            });
        }
    }
}
