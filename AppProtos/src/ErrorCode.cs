/*
 * Enumerates result codes 1 to 13, plus BAD_REQUEST_PARAM as a second name for 1.
 */
using ProtoBuf;

namespace AppProtos
{
  [ProtoContract(Name=@"ErrorCode")]
  public enum ErrorCode
  {
    [ProtoEnum(Name=@"OK", Value=1)] OK = 1,
    [ProtoEnum(Name=@"UNKNOWN", Value=2)] UNKNOWN = 2,
    [ProtoEnum(Name=@"INVALID", Value=3)] INVALID = 3,
    [ProtoEnum(Name=@"SYNC_FAIL", Value=4)] SYNC_FAIL = 4,
    [ProtoEnum(Name=@"BODY_POINTS_OUT_OF_VIEW", Value=5)] BODY_POINTS_OUT_OF_VIEW = 5,
    [ProtoEnum(Name=@"NOT_BODY", Value=6)] NOT_BODY = 6,
    [ProtoEnum(Name=@"NOT_SEMAANTIC", Value=7)] NOT_SEMAANTIC = 7,
    [ProtoEnum(Name=@"NOT_CLOTHING", Value=8)] NOT_CLOTHING = 8,
    [ProtoEnum(Name=@"NO_BODY", Value=9)] NO_BODY = 9,
    [ProtoEnum(Name=@"MORATORIUM", Value=10)] MORATORIUM = 10,
    [ProtoEnum(Name=@"OFF_LIMIT", Value=11)] OFF_LIMIT = 11,
    [ProtoEnum(Name=@"NOT_FOUND", Value=12)] NOT_FOUND = 12,
    [ProtoEnum(Name=@"APP_FINISH", Value=13)] APP_FINISH = 13,
    /// <summary>
    /// Because this member shares value 1 with OK, the two are the same value: a check against OK
    /// also matches BAD_REQUEST_PARAM, and the wire cannot tell them apart.
    /// </summary>
    [ProtoEnum(Name=@"BAD_REQUEST_PARAM", Value=1)] BAD_REQUEST_PARAM = 1
  }
}
