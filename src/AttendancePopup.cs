using UnityEngine;
using UnityEngine.UI;

public class AttendancePopup : UIScreen
{
    void OnEnable()
    {
        // The day number counts the days since 1 January of year 1, so it grows by one each day.
        System.DateTime today = System.DateTime.Today;
        int today_day = (today - System.DateTime.MinValue).Days;
        PlayerInfo.Instance.attendanceDay = today_day;
        PlayerInfo.Instance.Diamond += 1;
    }
}
