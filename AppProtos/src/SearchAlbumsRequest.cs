/*
 * Describes an album search with searchWords text, a seachType scope, a sortType order and a
 * paging pair of index and pageSize at tags 2 to 6, after the optional payloadSecurity message.
 * Each scalar's initializer equals its DefaultValue, so an unchanged request writes only the
 * values that differ from empty, FriendsOnly, NumOfLikes, 0 and 10.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace AppProtos
{
  [Serializable, ProtoContract(Name=@"SearchAlbumsRequest")]
  public class SearchAlbumsRequest : IExtensible
  {
    private PayloadSecurity _payloadSecurity = null;
    [ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = DataFormat.Default), DefaultValue(null)]
    public PayloadSecurity payloadSecurity
    {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    private string _searchWords = string.Empty;
    [ProtoMember(2, IsRequired = false, Name=@"searchWords", DataFormat = DataFormat.Default), DefaultValue("")]
    public string searchWords
    {
      get { return _searchWords; }
      set { _searchWords = value; }
    }
    /// <summary>
    /// The name seachType appears only in the schema, and the wire uses tag 3. Renaming the
    /// property would not change the bytes, but changing the tag would.
    /// </summary>
    private SearchType _seachType = SearchType.FriendsOnly;
    [ProtoMember(3, IsRequired = false, Name=@"seachType", DataFormat = DataFormat.TwosComplement), DefaultValue(SearchType.FriendsOnly)]
    public SearchType seachType
    {
      get { return _seachType; }
      set { _seachType = value; }
    }
    private SortType _sortType = SortType.NumOfLikes;
    [ProtoMember(4, IsRequired = false, Name=@"sortType", DataFormat = DataFormat.TwosComplement), DefaultValue(SortType.NumOfLikes)]
    public SortType sortType
    {
      get { return _sortType; }
      set { _sortType = value; }
    }
    private int _index = default(int);
    [ProtoMember(5, IsRequired = false, Name=@"index", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int index
    {
      get { return _index; }
      set { _index = value; }
    }
    /// <summary>
    /// With the default of 10, the field is omitted. Setting pageSize = 20 writes tag 6 followed by
    /// one varint byte, and a reader that finds no tag 6 keeps 10.
    /// </summary>
    private int _pageSize = 10;
    [ProtoMember(6, IsRequired = false, Name=@"pageSize", DataFormat = DataFormat.TwosComplement), DefaultValue(10)]
    public int pageSize
    {
      get { return _pageSize; }
      set { _pageSize = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
