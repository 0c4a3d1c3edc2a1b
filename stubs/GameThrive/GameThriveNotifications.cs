// A plain stand-in for the GameThrive push notification service, written for ColorBox; it keeps and prints the state it is given.
public static class GameThriveNotifications
{
    public static bool subscribed;

    public static void Subscribe()
    {
        subscribed = true;
        System.Console.WriteLine("[notifications] subscribed");
    }

    public static void Unsubscribe()
    {
        subscribed = false;
        System.Console.WriteLine("[notifications] unsubscribed");
    }
}
