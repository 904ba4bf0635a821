/*
 * Declares a response type that inherits everything from DtoResponse and adds nothing.
 */
using LanlaTor.AppShared.Dto;

namespace MoneyMiner.Shared.Dto
{
  public class DtoMoneyInputResult:DtoResponse
  {
  }
}
