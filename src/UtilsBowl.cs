using System.Globalization;

/// <summary>
/// Number formats for prices.
/// </summary>
public class UtilsBowl
{
    // 12500 gives "12,500".
    public static string getCommaNum(long num)
    {
        return num.ToString("#,0", CultureInfo.InvariantCulture);
    }

    // 500 gives "500", 1500 gives "1.5K" and 2000000 gives "2M".
    public static string getLongNumberUnit(long num)
    {
        if (num >= 1000000)
        {
            return (num / 1000000d).ToString("0.#", CultureInfo.InvariantCulture) + "M";
        }
        if (num >= 1000)
        {
            return (num / 1000d).ToString("0.#", CultureInfo.InvariantCulture) + "K";
        }
        return num.ToString(CultureInfo.InvariantCulture);
    }
}
