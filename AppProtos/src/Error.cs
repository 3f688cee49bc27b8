/*
 * Declares the Error message, which carries one ErrorMessage code at field 1, and nests the
 * ErrorMessage enum of twenty codes numbered 1 to 20.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace AppProtos
{
  [Serializable, ProtoContract(Name=@"Error")]
  public class Error : IExtensible
  {
    /// <summary>
    /// Starts as MINOR_ERROR, which is also its DefaultValue, so an Error holding MINOR_ERROR
    /// serializes to no bytes at all, and an empty Error message reads back as MINOR_ERROR rather
    /// than 0. Other codes are written as a plain varint, so code 20 takes one byte.
    /// </summary>
    private ErrorMessage _message = ErrorMessage.MINOR_ERROR;
    [ProtoMember(1, IsRequired = false, Name=@"message", DataFormat = DataFormat.TwosComplement), DefaultValue(ErrorMessage.MINOR_ERROR)]
    public ErrorMessage message
    {
      get { return _message; }
      set { _message = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    /// <summary>
    /// Numbering starts at 1 and every value is distinct, so each number on the wire maps to
    /// exactly one name.
    /// </summary>
    [ProtoContract(Name=@"ErrorMessage")]
    public enum ErrorMessage
    {
      [ProtoEnum(Name=@"MINOR_ERROR", Value=1)] MINOR_ERROR = 1,
      [ProtoEnum(Name=@"MAJOR_ERROR", Value=2)] MAJOR_ERROR = 2,
      [ProtoEnum(Name=@"V2I_FAIL", Value=3)] V2I_FAIL = 3,
      [ProtoEnum(Name=@"I2V_FAIL", Value=4)] I2V_FAIL = 4,
      [ProtoEnum(Name=@"NO_IMAGE_PROCESSING", Value=5)] NO_IMAGE_PROCESSING = 5,
      [ProtoEnum(Name=@"NETWORK_REQ", Value=6)] NETWORK_REQ = 6,
      [ProtoEnum(Name=@"NO_INTERNET", Value=7)] NO_INTERNET = 7,
      [ProtoEnum(Name=@"BODY_DETECTION_FAIL", Value=8)] BODY_DETECTION_FAIL = 8,
      [ProtoEnum(Name=@"FASHION_CHECK_FAIL", Value=9)] FASHION_CHECK_FAIL = 9,
      [ProtoEnum(Name=@"SEMANTIC_FAIL", Value=10)] SEMANTIC_FAIL = 10,
      [ProtoEnum(Name=@"POSE_ESTIMATON_FAIL", Value=11)] POSE_ESTIMATON_FAIL = 11,
      [ProtoEnum(Name=@"FIND_AVATAR_FAIL", Value=12)] FIND_AVATAR_FAIL = 12,
      [ProtoEnum(Name=@"FIND_CLOTHING_FROM_GLUID_FAIL", Value=13)] FIND_CLOTHING_FROM_GLUID_FAIL = 13,
      [ProtoEnum(Name=@"NO_VIDEO_PROCESSING", Value=14)] NO_VIDEO_PROCESSING = 14,
      [ProtoEnum(Name=@"NO_AVATAR_PROCESSING", Value=15)] NO_AVATAR_PROCESSING = 15,
      [ProtoEnum(Name=@"TRYON_PROCESSING_FAIL", Value=16)] TRYON_PROCESSING_FAIL = 16,
      [ProtoEnum(Name=@"DB_API_FAIL", Value=17)] DB_API_FAIL = 17,
      [ProtoEnum(Name=@"MAKE_VIDEO_FAIL", Value=18)] MAKE_VIDEO_FAIL = 18,
      [ProtoEnum(Name=@"EXHIBITION_VIDEO_PROCESSING", Value=19)] EXHIBITION_VIDEO_PROCESSING = 19,
      [ProtoEnum(Name=@"GENERATE_FAIL", Value=20)] GENERATE_FAIL = 20
    }
  }
}
