/*
 * Enumerates three environments, numbered 1 to 3, with PROD as 1 and no zero member.
 */
using ProtoBuf;

namespace AppProtos
{
  [ProtoContract(Name=@"Environment")]
  public enum Environment
  {
    [ProtoEnum(Name=@"PROD", Value=1)] PROD = 1,
    [ProtoEnum(Name=@"ENVIRONMENT_2", Value=2)] ENVIRONMENT_2 = 2,
    [ProtoEnum(Name=@"ENVIRONMENT_3", Value=3)] ENVIRONMENT_3 = 3
  }
}
