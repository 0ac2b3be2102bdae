// Stand-in for the remote settings service: the rate-us frequency and the game's store page.
public class RALNELOR
{
    public static RALNELOR Instance = new RALNELOR();
    public int getRateUsFrequency() => 3;
    public string ShowRateUs() => DMAD.Instance.ShowRateUs();
}
