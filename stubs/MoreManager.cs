// Stand-in for the cross-promotion ("more games") view. Nothing is loaded here, so the view is not
// ready unless a caller says it is.
public class MoreManager
{
    static MoreManager _instance;

    public static MoreManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new MoreManager();
            }
            return _instance;
        }
    }

    public bool isMoreViewLoaded;

    public bool isMoreViewOk()
    {
        return isMoreViewLoaded;
    }
}
