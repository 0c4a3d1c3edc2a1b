// A plain stand-in for Flurry analytics, written for ColorBox; it prints each event it is given.
public static class FlurryAnalytics
{
    public static void logRetryClicked()
    {
        System.Console.WriteLine("[analytics] retry clicked");
    }
}
