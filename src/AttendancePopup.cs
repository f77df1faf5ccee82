using UnityEngine;
using UnityEngine.UI;

public class AttendancePopup : UIScreen
{
    void OnEnable()
    {
        // The day number counts the days since 1 January of year 1, so it grows by one each day.
        PlayerInfo.Instance.attendanceDay = (System.DateTime.Today - System.DateTime.MinValue).Days;
        PlayerInfo.Instance.Diamond += 1;
    }
}
