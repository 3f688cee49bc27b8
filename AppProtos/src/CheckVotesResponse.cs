using System;
using ProtoBuf;

namespace AppProtos
{
  // No field of this message is known from the serializers or its callers.
  [Serializable, ProtoContract(Name=@"CheckVotesResponse")]
  public class CheckVotesResponse : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
