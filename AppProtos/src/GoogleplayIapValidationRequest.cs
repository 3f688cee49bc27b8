/*
 * Protobuf message describing one Google Play in-app purchase: five strings for order, product,
 * package, purchase token and developer payload, followed by an AnalyticsDataV2 and an
 * IdentifierV2 sub-message. Unlike the request messages beside it, it has no PayloadSecurity
 * field, so tag 1 here is orderId.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace AppProtos
{
  [Serializable, ProtoContract(Name=@"GoogleplayIapValidationRequest")]
  public class GoogleplayIapValidationRequest : IExtensible
  {
    /// <summary>
    /// Each of the five string fields is written only when it is not empty, so an instance with all
    /// five left at string.Empty emits nothing for tags 1 to 5.
    /// </summary>
    private string _orderId = string.Empty;
    [ProtoMember(1, IsRequired = false, Name=@"orderId", DataFormat = DataFormat.Default), DefaultValue("")]
    public string orderId
    {
      get { return _orderId; }
      set { _orderId = value; }
    }
    private string _productId = string.Empty;
    [ProtoMember(2, IsRequired = false, Name=@"productId", DataFormat = DataFormat.Default), DefaultValue("")]
    public string productId
    {
      get { return _productId; }
      set { _productId = value; }
    }
    private string _packageName = string.Empty;
    [ProtoMember(3, IsRequired = false, Name=@"packageName", DataFormat = DataFormat.Default), DefaultValue("")]
    public string packageName
    {
      get { return _packageName; }
      set { _packageName = value; }
    }
    /// <summary>
    /// Carried as an opaque string; nothing in this class inspects or checks it.
    /// </summary>
    private string _purchaseToken = string.Empty;
    [ProtoMember(4, IsRequired = false, Name=@"purchaseToken", DataFormat = DataFormat.Default), DefaultValue("")]
    public string purchaseToken
    {
      get { return _purchaseToken; }
      set { _purchaseToken = value; }
    }
    private string _developerPayload = string.Empty;
    [ProtoMember(5, IsRequired = false, Name=@"developerPayload", DataFormat = DataFormat.Default), DefaultValue("")]
    public string developerPayload
    {
      get { return _developerPayload; }
      set { _developerPayload = value; }
    }
    /// <summary>
    /// The sub-messages at tags 6 and 7 stay null unless assigned, and once assigned they are
    /// written length-prefixed.
    /// </summary>
    private AnalyticsDataV2 _analyticsData = null;
    [ProtoMember(6, IsRequired = false, Name=@"analyticsData", DataFormat = DataFormat.Default), DefaultValue(null)]
    public AnalyticsDataV2 analyticsData
    {
      get { return _analyticsData; }
      set { _analyticsData = value; }
    }
    private IdentifierV2 _identifier = null;
    [ProtoMember(7, IsRequired = false, Name=@"identifier", DataFormat = DataFormat.Default), DefaultValue(null)]
    public IdentifierV2 identifier
    {
      get { return _identifier; }
      set { _identifier = value; }
    }
    /// <summary>
    /// Unknown fields from a read are kept here and written back out, and the store is created only
    /// on demand.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
