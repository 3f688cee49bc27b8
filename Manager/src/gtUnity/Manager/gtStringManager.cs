using System.Collections.Generic;
using UnityEngine;

namespace gtUnity.Manager {

/// <summary>
/// The localized strings of the current language, read from the Resources text file
/// Strings/&lt;language code&gt;: one string a line, "key", a tab, then the text; "\n" in the text
/// is a line break; empty lines and lines starting with "//" are skipped.
/// </summary>
public class gtStringManager : ScriptableObject
{
    private Dictionary< string, string > m_strings;

    /// <summary> The text for key, or null when the language has none. </summary>
    public string GetLocalizedString( string key )
    {
        if( m_strings == null ) Load();

        string text;
        return m_strings.TryGetValue( key, out text ) ? text : null;
    }

    /// <summary> The text whose key hashes to keyHash, or null. </summary>
    public string GetLocalizedString( int keyHash )
    {
        if( m_strings == null ) Load();

        foreach( KeyValuePair< string, string > entry in m_strings )
            if( gtHelpers.Hash( entry.Key ) == keyHash ) return entry.Value;
        return null;
    }

    private void Load()
    {
        m_strings = new Dictionary< string, string >();
        TextAsset file = Resources.Load< TextAsset >( gtLocalizationManager.kStringsPath + gtLocalizationManager.GetCurrentLanguageCode() );
        if( file == null ) return;

        foreach( string rawLine in file.text.Split( '\n' ) )
        {
            string line = rawLine.TrimEnd( '\r' );
            int tab = line.IndexOf( '\t' );
            if( line.StartsWith( "//" ) || tab <= 0 ) continue;

            m_strings[ line.Substring( 0, tab ) ] = line.Substring( tab + 1 ).Replace( "\\n", "\n" );
        }
    }
}
}
