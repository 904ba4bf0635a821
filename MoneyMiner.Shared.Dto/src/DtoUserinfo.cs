using LanlaTor.AppShared.Dto;

namespace MoneyMiner.Shared.Dto
{
  /// <summary>
  /// The fields of DtoUser, plus the user's unpaid earnings and saved PayPal account.
  /// </summary>
  public class DtoUserinfo:DtoUser
  {
    public decimal UnpaidEarnings { get; set; }
    public string PaypalAccount { get; set; }
  }
}
