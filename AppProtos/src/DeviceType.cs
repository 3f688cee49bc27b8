/*
 * Enumerates device kinds; ios reuses value 1, so it is the same value as IPHONE.
 */
using ProtoBuf;

namespace AppProtos
{
  [ProtoContract(Name=@"DeviceType")]
  public enum DeviceType
  {
    [ProtoEnum(Name=@"IPHONE", Value=1)] IPHONE = 1,
    [ProtoEnum(Name=@"IPAD", Value=2)] IPAD = 2,
    [ProtoEnum(Name=@"ios", Value=1)] ios = 1
  }
}
