/*
 * Declares the DataMap message, a repeated list of MapEntry messages at field 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;

namespace AppProtos
{
  [Serializable, ProtoContract(Name=@"DataMap")]
  public class DataMap : IExtensible
  {
    /// <summary>
    /// The list is read-only, so deserializing appends each entry to it, and an empty list writes
    /// nothing.
    /// </summary>
    private readonly List<MapEntry> _entries = new List<MapEntry>();
    [ProtoMember(1, Name=@"entries", DataFormat = DataFormat.Default)]
    public List<MapEntry> entries
    {
      get { return _entries; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
