using System.Collections.Generic;
using System.Text.RegularExpressions;
using gtUnity.Manager;
using gtUnity.Objects;

namespace gtUnity {

/// <summary>
/// The game's variables: whole-number values, looked up by name or name hash, and strings, looked
/// up by name. A string not set at run time is the localized text of that name.
/// </summary>
public static partial class gtVariableTable
{
    public const int kMaxFillDepth = 8;

    private static Dictionary< int, int > s_values = new Dictionary< int, int >();
    private static Dictionary< string, string > s_strings = new Dictionary< string, string >();
    private static Regex s_token = new Regex( "%([A-Za-z0-9_]+)%" );

    #region Values

    public static int GetValue( string name )
    {
        return GetValue( gtHelpers.Hash( name ) );
    }

    /// <summary> A value never set reads 0. </summary>
    public static int GetValue( int nameHash )
    {
        int value;
        return s_values.TryGetValue( nameHash, out value ) ? value : 0;
    }

    public static void SetValue( string name, int value )
    {
        SetValue( gtHelpers.Hash( name ), value );
    }

    public static void SetValue( int nameHash, int value )
    {
        s_values[ nameHash ] = value;
        s_save.markForSave = true;
    }

    public static bool ValueExists( string name )
    {
        return s_values.ContainsKey( gtHelpers.Hash( name ) );
    }

    public static void RemoveValue( string name )
    {
        s_values.Remove( gtHelpers.Hash( name ) );
        s_save.markForSave = true;
    }

    #endregion Values

    #region Strings

    public static void SetString( string name, string text )
    {
        s_strings[ name ] = text;
    }

    /// <summary> Quest event "set_string": the first parameter names the string, the second is its text. </summary>
    public static void setString( QuestEventData eventData )
    {
        SetString( eventData.eventParams[ 0 ], eventData.eventParams[ 1 ] );
    }

    /// <summary> Takes back a string set at run time, so the name reads its localized text again. </summary>
    public static void RemoveString( string name )
    {
        s_strings.Remove( name );
    }

    /// <summary> The string set under name, else its localized text, else "". </summary>
    public static string GetString( string name )
    {
        string text;
        if( s_strings.TryGetValue( name, out text ) ) return text;

        text = gtScriptableObject< gtStringManager >.Instance.GetLocalizedString( name );
        return text ?? string.Empty;
    }

    /// <summary> GetString by the name's hash. </summary>
    public static string GetString( int nameHash )
    {
        foreach( KeyValuePair< string, string > entry in s_strings )
            if( gtHelpers.Hash( entry.Key ) == nameHash ) return entry.Value;

        string text = gtScriptableObject< gtStringManager >.Instance.GetLocalizedString( nameHash );
        return text ?? string.Empty;
    }

    /// <summary> Like GetString, but a name with no text gives the name itself, so a missing localization shows. </summary>
    public static string GetStringWithFailedLoc( string name )
    {
        string text = GetString( name );
        return string.IsNullOrEmpty( text ) ? name : text;
    }

    /// <summary>
    /// Replaces each %name% in text by GetString(name), itself filled in the same way up to
    /// kMaxFillDepth levels. A %name% with no string is left as it is, for callers that replace
    /// their own tokens afterwards.
    /// </summary>
    public static string FillInString( string text )
    {
        return FillInString( text, 0 );
    }

    private static string FillInString( string text, int depth )
    {
        if( string.IsNullOrEmpty( text ) || depth >= kMaxFillDepth ) return text;

        return s_token.Replace( text, match =>
        {
            string value = GetString( match.Groups[ 1 ].Value );
            return ( value.Length == 0 ) ? match.Value : FillInString( value, depth + 1 );
        } );
    }

    #endregion Strings
}
}
