// Writer and reader of User (key 154), which no other part holds.
public sealed partial class MySerializer : ProtoBuf.Meta.TypeModel
{
  private static void WriteUser ( AppProtos.User obj, ProtoBuf.ProtoWriter writer )
  {
    if (object.ReferenceEquals(obj.GetType(), typeof(AppProtos.User)) == false) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.User), obj.GetType());
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }

  private static AppProtos.User ReadUser ( AppProtos.User obj, ProtoBuf.ProtoReader reader )
  {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
      switch (field)
      {
      default: {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.User(), reader);
        reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
        break;
      }
      }
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.User(), reader);
    return obj;
  }
}
