// Writer and reader of User (key 154), which no other part holds; its fields are this project's own (see AppProtos.User).
public sealed partial class MySerializer : ProtoBuf.Meta.TypeModel
{
  /// <summary>
  /// Writes the six User fields in field-number order and skips any that hold a default (null or
  /// empty string, false, zero, null array), so a fresh User writes only its extension data.
  /// </summary>
  private static void WriteUser ( AppProtos.User obj, ProtoBuf.ProtoWriter writer )
  {
    // The exact-type test rejects any subclass of User instead of writing only its base fields.
    if (object.ReferenceEquals(obj.GetType(), typeof(AppProtos.User)) == false) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.User), obj.GetType());
    if (!string.IsNullOrEmpty(obj.username)) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer); ProtoBuf.ProtoWriter.WriteString(obj.username, writer); }
    if (obj.isBoy) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteBoolean(obj.isBoy, writer); }
    if (obj.fame != 0) { ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(obj.fame, writer); }
    if (obj.style != 0) { ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(obj.style, writer); }
    // A non-null but zero-length array is still written, as a header plus length 0, because here
    // only null counts as absent.
    if (obj.currentClothing != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer); ProtoBuf.ProtoWriter.WriteBytes(obj.currentClothing, writer); }
    if (obj.clothingInfo != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer); ProtoBuf.ProtoWriter.WriteBytes(obj.clothingInfo, writer); }
    // Unknown fields that ReadUser stored as extension data are written last, after the known
    // fields.
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }

  /// <summary>
  /// Reads headers until ReadFieldHeader returns 0 at the end of the message; obj may be null, and
  /// when it is given, the fields read are merged into it.
  /// </summary>
  private static AppProtos.User ReadUser ( AppProtos.User obj, ProtoBuf.ProtoReader reader )
  {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
    {
      // The instance is created only when the first field arrives, and it is noted with the reader
      // before any field is filled.
      if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.User(), reader);
      switch (field)
      {
      case 1: obj.username = reader.ReadString(); break;
      case 2: obj.isBoy = reader.ReadBoolean(); break;
      case 3: obj.fame = reader.ReadInt32(); break;
      case 4: obj.style = reader.ReadInt32(); break;
      // AppendBytes adds to the current array, so two occurrences of field 5 carrying 3 and 2
      // bytes leave 5 bytes.
      case 5: obj.currentClothing = ProtoBuf.ProtoReader.AppendBytes(obj.currentClothing, reader); break;
      case 6: obj.clothingInfo = ProtoBuf.ProtoReader.AppendBytes(obj.clothingInfo, reader); break;
      // Any other field number is kept on the object as extension data, not dropped.
      default: reader.AppendExtensionData((ProtoBuf.IExtensible)obj); break;
      }
    }
    // Input with no fields still yields a new User, so the result is never null.
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.User(), reader);
    return obj;
  }
}
