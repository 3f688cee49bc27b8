using System.Globalization;
using UnityEngine;

namespace gtUnity.Manager {

/// <summary> Picks the language of the game's text: the device's, when the game has strings for it, else English. </summary>
public static class gtLocalizationManager
{
    public const string kDefaultLanguage = "en";
    public const string kStringsPath = "Strings/";

    private static string s_languageCode;

    /// <summary> Two-letter lower case code, e.g. "en"; strings live in Resources at Strings/&lt;code&gt;. </summary>
    public static string GetCurrentLanguageCode()
    {
        if( s_languageCode == null )
        {
            string deviceCode = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName.ToLowerInvariant();
            s_languageCode = ( Resources.Load< TextAsset >( kStringsPath + deviceCode ) != null ) ? deviceCode : kDefaultLanguage;
        }
        return s_languageCode;
    }
}
}
