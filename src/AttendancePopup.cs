using UnityEngine;
using UnityEngine.UI;

public class AttendancePopup : UIScreen
{
    void OnEnable()
    {
        // The day number is Year*365 + DayOfYear. It is not a true day count, but it grows each
        // day, except from Dec 31 of a leap year to Jan 1, where it gives the same value twice.
        // For example, 2024-12-31 gives 2024*365+366, which equals 2025*365+1.
        System.DateTime today = System.DateTime.Today;
        int today_day = (today.Year * 365) + today.DayOfYear;
        PlayerInfo.Instance.attendanceDay = today_day;
        PlayerInfo.Instance.Diamond += 1;
    }
}
