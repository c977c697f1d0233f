/*
 * Holds a single name for an analytics event.
 */
namespace Domain
{
    public class AnalyticsEvents
    {
       public const string ClientLogin = "ClientLogin";
    }
}
