/*
 * Loads per-ball tuning from two CSV text assets under Resources the first time BallDataById is
 * read. BallPower rows map a power type to trigger sizes and force, and BallData rows map each
 * ball type to one power type, so several balls can share one BallData value. Both loaders skip
 * the first line as a header and skip empty lines.
 */
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public struct BallData
{
    public float triggerSize;
    public float bonusTriggerSize;
    public float force;

    /// <summary>
    /// Parsing with the invariant culture keeps '.' as the decimal separator whatever the device
    /// locale. A malformed field throws FormatException.
    /// </summary>
    public BallData(string triggerSizeData, string bonusTriggerSizeData, string forceData)
    {
        triggerSize = float.Parse(triggerSizeData, CultureInfo.InvariantCulture);
        bonusTriggerSize = float.Parse(bonusTriggerSizeData, CultureInfo.InvariantCulture);
        force = float.Parse(forceData, CultureInfo.InvariantCulture);
    }
}

class Ball
{
    private static Dictionary<int, BallData> _data;

    public static Dictionary<int, BallData> BallDataById
    {
        get
        {
            if(_data == null)
            {
                new Ball().loadBallData();
            }
            return _data;
        }
    }

    private void loadBallData()
    {
        BallData[] powerInfo;
        loadPowerInfo(out powerInfo);
        string data = Resources.Load<TextAsset>("GameData/BallData").text;

        string[] line = data.Split('\n');
        _data = new Dictionary<int, BallData>();
        
        for (int i = 1; i < line.Length; i++)
        {
            if (!string.IsNullOrEmpty(line[i]))
            {
                string[] lineData = line[i].Split(','); //ballType, powerType
                int ballType = int.Parse(lineData[0]);
                int powerType = int.Parse(lineData[1]);
                // The power type indexes the array built by loadPowerInfo, so it must be below
                // that array's length. A repeated ball type makes Add throw.
                _data.Add(ballType, powerInfo[powerType]);
            }
        }
    }

    private void loadPowerInfo(out BallData[] powerInfo)
    {
        string data = Resources.Load<TextAsset>("GameData/BallPower").text;

        string[] line = data.Split('\n');
        // There is one slot per line after the header. For example, a header, three rows and a
        // trailing newline split into 5 pieces, giving 4 slots, and slot 3 stays all zero.
        powerInfo = new BallData[line.Length - 1];
        for (int i = 1; i < line.Length; i++)
        {
            if (!string.IsNullOrEmpty(line[i]))
            {
                string[] lineData = line[i].Split(',');
                int powerType = int.Parse(lineData[0]);
                powerInfo[powerType] = new BallData(lineData[1], lineData[2], lineData[3]);
            }
        }
    }
}
