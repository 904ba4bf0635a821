/*
 * Holds the credentials WebApi copies into any DtoBase request lacking Authentication; the
 * parameterless constructor starts both fields empty.
 */
namespace LanlaTor.AppShared.Dto
{
    public class DtoWebApiAuth
    {
        public string Username { get; set; }
        public string Password { get; set; }

        public DtoWebApiAuth()
        {
            Username = "";
            Password = "";
        }
        public DtoWebApiAuth(string user, string password)
        {
            Username = user;
            Password = password;
        }
    }
}
