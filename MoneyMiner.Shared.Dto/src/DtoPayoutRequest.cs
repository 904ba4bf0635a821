/*
 * Data sent with a payout request: the user's id and PayPal account.
 */
using LanlaTor.AppShared.Dto;

namespace MoneyMiner.Shared.Dto
{
  public class DtoPayoutRequest:DtoBase
  {
    public int UserId { get; set; }
    public string PaypalAccount { get; set; }
    public bool PayoutRequest { get; set; }
  }
}
