/*
 * Formats decimals without trailing zeros: 1.500m gives "1.5" and 2.0m gives "2".
 */
namespace LanlaTor.AppShared.Classes.Extensions
{
    public static class DecimalExtensions
    {
        public static string ToStringTrimmed(this decimal val)
        {
            return val.ToString("0.#########################");
        }
    }
}
