// Stand-in for the Facebook SDK: it prints what it is asked.
namespace Facebook.Unity;

public static class FB
{
    public static bool IsInitialized;

    public static void Init(Action onInitComplete)
    {
        Console.WriteLine("FB.Init");
        IsInitialized = true;
        onInitComplete();
    }

    public static void ActivateApp() => Console.WriteLine("FB.ActivateApp");

    public static void LogAppEvent(string logEvent, float? valueToSum, Dictionary<string, object> parameters) =>
        Console.WriteLine($"FB.LogAppEvent {logEvent} {string.Join(", ", parameters)}");
}
