/*
 * Bridges to the Android activity. The UnityPlayer class and its currentActivity object are looked
 * up lazily on first use and then cached, and every send overload forwards its arguments to a Java
 * method named send on that activity. The Java side therefore needs a send signature matching each
 * argument list. The national code, language code and version getters return fixed strings, while
 * getUUID asks a plugin class for a device id.
 */
using UnityEngine;

public class AndroidManager
{
    AndroidJavaClass _jc;
    AndroidJavaClass jc
    {
        get
        {
            if(_jc == null)
            {
                _jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            }
            return _jc;
        }
    }

    AndroidJavaObject _jo;
    AndroidJavaObject jo
    {
        get
        {
            if(_jo == null)
            {
                _jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            }
            return _jo;
        }
    }

    public void send(int type)
    {
        jo.Call("send", type);
    }
    
    public void send(int type, int data)
    {
        jo.Call("send", type, data);
    }

    public void send(int type, string data)
    {
        jo.Call("send", type, data);
    }

    public void send(int type, string strData, int intData)
    {
        jo.Call("send", type, strData,intData);
    }

    public void send(int type, byte[] data)
    {
        jo.Call("send", type, data);
    }
    
    public void send(int type, int data, byte[] byteArray)
    {
        jo.Call("send", type, data, byteArray);
    }

    public void send(int type, string strData0, string strData1, string strData2)
    {
        jo.Call("send", type, strData0, strData1, strData2);
    }

    public string getNationalCode()
    {
        return "none";
    }

    public string getLanguageCode()
    {
        return "en";
    }

    public string getUUID()
    {
        string uuid = string.Empty;

        using (AndroidJavaClass pluginClass = new AndroidJavaClass("com.velrovo.plugins.Reward"))
        {
            // The activity object is passed as the argument to the static Java method. A null or
            // empty reply leaves the result as an empty string.
            string uuidStr = pluginClass.CallStatic<string>("getDeviceUuid",jo);

            if (!string.IsNullOrEmpty(uuidStr))
            {
                uuid = uuidStr;
            }
        }

        return uuid;
    }

    public string getVersionName()
    {
        return "1.0.0";
    }
}
