// Stands in for the maker's wrapper of the Crittercism crash reporter: breadcrumbs and values are kept in memory, nothing is sent.
using System.Collections.Generic;

public static class ZenmetorCrittercism
{
    const int MaxBreadcrumbs = 100;

    public static string AppId { get; private set; }
    public static readonly List<string> Breadcrumbs = new List<string>();
    public static readonly Dictionary<string, string> Values = new Dictionary<string, string>();

    public static void Init(string appId)
    {
        AppId = appId;
    }

    public static void LeaveBreadcrumb(string breadcrumb)
    {
        if (Breadcrumbs.Count == MaxBreadcrumbs)
            Breadcrumbs.RemoveAt(0);
        Breadcrumbs.Add(breadcrumb);
    }

    public static void SetValue(string value, string key)
    {
        Values[key] = value;
    }
}
