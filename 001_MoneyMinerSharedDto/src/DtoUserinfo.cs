using LanlaTor.AppShared.Dto;

namespace MoneyMiner.Shared.Dto
{
  /// <summary>
  /// Declares nothing beyond DtoUser; any field it carries comes from that base type.
  /// </summary>
  public class DtoUserinfo:DtoUser
  {
  }
}
