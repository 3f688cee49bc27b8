using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using gtUnity.Manager;

namespace gtUnity {

public static partial class gtVariableTable
{
    /// <summary>
    /// The game data lists, read on first use from the Resources text file "Lists". The file holds
    /// tables: a line "[table]", a line with the column names, then one line per row; cells are
    /// separated by tabs. Each column is the list "table:column", ending at its last non-empty
    /// cell, so the columns of a table may differ in length. "\n" in a cell is a line break; empty
    /// lines and lines starting with "//" are skipped.
    /// </summary>
    public static class ListManager
    {
        public const string kListsPath = "Lists";

        private static Dictionary< int, SList > s_lists;

        /// <summary> The list, or null when there is none of that name. </summary>
        public static SList GetList( int nameHash )
        {
            if( s_lists == null ) Load();

            SList list;
            return s_lists.TryGetValue( nameHash, out list ) ? list : null;
        }

        public static int GetListSize( string name )
        {
            return GetListSize( gtHelpers.Hash( name ) );
        }

        /// <summary> 0 for a missing list. </summary>
        public static int GetListSize( int nameHash )
        {
            SList list = GetList( nameHash );
            return ( list == null ) ? 0 : list.numItems;
        }

        public static string GetItemAtIndex( string name, int index )
        {
            return GetItemAtIndex( gtHelpers.Hash( name ), index );
        }

        /// <summary> "" for a missing list or an index outside it. </summary>
        public static string GetItemAtIndex( int nameHash, int index )
        {
            SList list = GetList( nameHash );
            if( list == null || index < 0 || index >= list.numItems ) return string.Empty;
            return list[ index ];
        }

        /// <summary> Index of the first item equal to item, -1 when there is none. </summary>
        public static int Find( string name, string item )
        {
            SList list = GetList( gtHelpers.Hash( name ) );
            return ( list == null ) ? -1 : list.items.IndexOf( item );
        }

        /// <summary> The item of valueList at the index where keyList holds key. </summary>
        public static string GetItemBasedOnKey( string keyList, string key, string valueList )
        {
            return GetItemAtIndex( valueList, Find( keyList, key ) );
        }

        /// <summary> An item picked with Unity's random generator; "" for a missing or empty list. </summary>
        public static string GetRandomItem( int nameHash )
        {
            return GetItemAtIndex( nameHash, UnityEngine.Random.Range( 0, GetListSize( nameHash ) ) );
        }

        /// <summary>
        /// The row of table whose keyColumn holds key, as a T whose public fields are set from the
        /// columns of the same names. Throws when no row holds key.
        /// </summary>
        public static T GetRecord< T >( string table, string keyColumn, string key ) where T : new()
        {
            int index = Find( table + ":" + keyColumn, key );
            if( index < 0 ) throw new KeyNotFoundException( string.Format( "No record {0} in {1}:{2}", key, table, keyColumn ) );

            object record = new T();
            foreach( FieldInfo field in typeof( T ).GetFields( BindingFlags.Public | BindingFlags.Instance ) )
            {
                SList column = GetList( gtHelpers.Hash( table + ":" + field.Name ) );
                if( column != null && index < column.numItems )
                    field.SetValue( record, Convert.ChangeType( column[ index ], field.FieldType, CultureInfo.InvariantCulture ) );
            }
            return (T)record;
        }

        private static void Load()
        {
            s_lists = new Dictionary< int, SList >();
            TextAsset file = Resources.Load< TextAsset >( kListsPath );
            if( file == null ) return;

            string table = null;
            List< SList > columns = null;
            foreach( string rawLine in file.text.Split( '\n' ) )
            {
                string line = rawLine.TrimEnd( '\r' );
                if( line.Length == 0 || line.StartsWith( "//" ) ) continue;

                if( line.StartsWith( "[" ) && line.EndsWith( "]" ) )
                {
                    EndTable( columns );
                    table = line.Substring( 1, line.Length - 2 );
                    columns = null;
                }
                else if( columns == null )
                {
                    columns = new List< SList >();
                    foreach( string column in line.Split( '\t' ) ) columns.Add( new SList( table + ":" + column ) );
                }
                else
                {
                    string[] cells = line.Split( '\t' );
                    for( int c = 0; c < columns.Count; c++ )
                        columns[ c ].items.Add( ( c < cells.Length ) ? cells[ c ].Replace( "\\n", "\n" ) : string.Empty );
                }
            }
            EndTable( columns );
        }

        private static void EndTable( List< SList > columns )
        {
            if( columns == null ) return;

            foreach( SList list in columns )
            {
                while( list.numItems > 0 && list.items[ list.numItems - 1 ].Length == 0 ) list.items.RemoveAt( list.numItems - 1 );
                s_lists[ gtHelpers.Hash( list.name ) ] = list;
            }
        }
    }
}
}
