/*
 * Stand-in for the device (Android.App): the one process-wide application context that the
 * libraries reach through Application.Context.
 */
namespace Android.App
{
    public static class Application
    {
        public static Android.Content.Context Context { get; } = new Android.Content.Context();
    }
}
