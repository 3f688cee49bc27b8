/*
 * Saves and restores the whole-number variables through the protobuf save system. Registering
 * hands the save object to the serializer, which later calls Save to write every name-hash and
 * value pair, and Load to merge the stored pairs back in.
 */
using System.Collections.Generic;
using System.IO;

namespace gtUnity {

public static partial class gtVariableTable
{
    private static SSaveData s_save = new SSaveData();

    /// <summary> The values go into the save (section "VARS" of group "VARIABLE_TABLE"); the saved ones are read back now. </summary>
    public static void RegisterSaveData()
    {
        // Without the serializer component nothing is registered, so the values live in memory
        // only.
        if( StarProtoBufSerialization.Exists() )
            StarProtoBufSerialization.Instance.RegisterAndLoadSaveData( "VARS", "VARIABLE_TABLE", s_save );
    }

    private class SSaveData : StarSaveManager.ProtoSave
    {
        public override void Save( ref MemoryStream m )
        {
            PlayerSave.VariableTable table = new PlayerSave.VariableTable();
            foreach( KeyValuePair< int, int > entry in s_values )
            {
                PlayerSave.IntIntPair pair = new PlayerSave.IntIntPair();
                pair.key = entry.Key;
                pair.value = entry.Value;
                table.VarTable.Add( pair );
            }
            StarProtoBufSerialization.PlayerSerializer.Serialize( m, table );
            base.Save( ref m );
        }

        public override void Load( MemoryStream m )
        {
            PlayerSave.VariableTable table = (PlayerSave.VariableTable)StarProtoBufSerialization.PlayerSerializer.Deserialize( m, new PlayerSave.VariableTable(), typeof( PlayerSave.VariableTable ) );
            // Stored pairs overwrite values with the same hash, but values set before loading that
            // the save lacks are kept.
            foreach( PlayerSave.IntIntPair pair in table.VarTable )
                s_values[ pair.key ] = pair.value;
        }
    }
}
}
