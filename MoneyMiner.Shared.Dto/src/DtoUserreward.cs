/*
 * Declares DtoUserreward, which derives from DtoBase and adds no members.
 */
using LanlaTor.AppShared.Dto;

namespace MoneyMiner.Shared.Dto
{
  public class DtoUserreward:DtoBase
  {
  }
}
