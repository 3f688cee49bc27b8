/*
 * Declares the Currency message, which pairs a CurrencyType at field 1 with a 64-bit amount at
 * field 2, and nests the CurrencyType enum with members numbered 1 to 10.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace AppProtos
{
  [Serializable, ProtoContract(Name=@"Currency")]
  public class Currency : IExtensible
  {
    /// <summary>
    /// Starts at CURRENCY_TYPE_1, the declared default, so a Currency of that type writes no field
    /// 1, and one read without field 1 comes back as CURRENCY_TYPE_1, not 0.
    /// </summary>
    private CurrencyType _type = CurrencyType.CURRENCY_TYPE_1;
    [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement), DefaultValue(CurrencyType.CURRENCY_TYPE_1)]
    public CurrencyType type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Written as a plain varint: 0 is left out, and 300 takes two bytes.
    /// </summary>
    private long _amount = default(long);
    [ProtoMember(2, IsRequired = false, Name=@"amount", DataFormat = DataFormat.TwosComplement), DefaultValue(default(long))]
    public long amount
    {
      get { return _amount; }
      set { _amount = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    /// <summary>
    /// No member has the value 0, so default(CurrencyType) names no member; the field initializer
    /// above keeps new instances off that value.
    /// </summary>
    [ProtoContract(Name=@"CurrencyType")]
    public enum CurrencyType
    {
      [ProtoEnum(Name=@"CURRENCY_TYPE_1", Value=1)] CURRENCY_TYPE_1 = 1,
      [ProtoEnum(Name=@"CURRENCY_TYPE_2", Value=2)] CURRENCY_TYPE_2 = 2,
      [ProtoEnum(Name=@"CURRENCY_TYPE_3", Value=3)] CURRENCY_TYPE_3 = 3,
      [ProtoEnum(Name=@"CURRENCY_TYPE_4", Value=4)] CURRENCY_TYPE_4 = 4,
      [ProtoEnum(Name=@"CURRENCY_TYPE_5", Value=5)] CURRENCY_TYPE_5 = 5,
      [ProtoEnum(Name=@"CURRENCY_TYPE_6", Value=6)] CURRENCY_TYPE_6 = 6,
      [ProtoEnum(Name=@"CURRENCY_TYPE_7", Value=7)] CURRENCY_TYPE_7 = 7,
      [ProtoEnum(Name=@"CURRENCY_TYPE_8", Value=8)] CURRENCY_TYPE_8 = 8,
      [ProtoEnum(Name=@"CURRENCY_TYPE_9", Value=9)] CURRENCY_TYPE_9 = 9,
      [ProtoEnum(Name=@"CURRENCY_TYPE_10", Value=10)] CURRENCY_TYPE_10 = 10
    }
  }
}
