// Stand-in for the GDPR IP check and consent popup. No check is made here: none is pending and no
// popup is on, unless a caller sets them.
public class GdprManager
{
    static GdprManager _instance;

    public static GdprManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new GdprManager();
            }
            return _instance;
        }
    }

    public bool isGdprIpChecking;
    public bool isGdprPopOn;
}
