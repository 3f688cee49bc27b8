/*
 * Guild is a protobuf-net message for one guild: id, name, description, public flag, founder, five
 * repeated collections and a member count. Each scalar's backing field starts at the same value as
 * its DefaultValue attribute. A value left at that default is therefore not written, and a reader
 * that finds the tag absent sees the same value, so the two must be changed together. Fields with
 * tags this class does not know are kept through the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;

namespace AppProtos
{
  [Serializable, ProtoContract(Name=@"Guild")]
  public class Guild : IExtensible
  {
    private string _guildId = string.Empty;
    [ProtoMember(1, IsRequired = false, Name=@"guildId", DataFormat = DataFormat.Default), DefaultValue("")]
    public string guildId
    {
      get { return _guildId; }
      set { _guildId = value; }
    }
    private string _name = string.Empty;
    [ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default), DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private string _desc = string.Empty;
    [ProtoMember(3, IsRequired = false, Name=@"desc", DataFormat = DataFormat.Default), DefaultValue("")]
    public string desc
    {
      get { return _desc; }
      set { _desc = value; }
    }
    /// <summary>
    /// False is the default, so a private guild writes no tag 4, and a message without the tag
    /// reads back as not public.
    /// </summary>
    private bool _isPublic = default(bool);
    [ProtoMember(4, IsRequired = false, Name=@"isPublic", DataFormat = DataFormat.Default), DefaultValue(default(bool))]
    public bool isPublic
    {
      get { return _isPublic; }
      set { _isPublic = value; }
    }
    /// <summary>
    /// A null founder is simply not written; a reader that gets no tag 5 keeps null, so code
    /// reading founder has to allow for it.
    /// </summary>
    private Member _founder = null;
    [ProtoMember(5, IsRequired = false, Name=@"founder", DataFormat = DataFormat.Default), DefaultValue(null)]
    public Member founder
    {
      get { return _founder; }
      set { _founder = value; }
    }
    /// <summary>
    /// The list is readonly and has only a getter, so it starts empty and is never replaced. The
    /// serializer adds each decoded entry to it, and an empty list writes nothing for tag 6; the
    /// same holds for the four lists below.
    /// </summary>
    private readonly List<Member> _officers = new List<Member>();
    [ProtoMember(6, Name=@"officers", DataFormat = DataFormat.Default)]
    public List<Member> officers
    {
      get { return _officers; }
    }
  
    private readonly List<Member> _members = new List<Member>();
    [ProtoMember(7, Name=@"members", DataFormat = DataFormat.Default)]
    public List<Member> members
    {
      get { return _members; }
    }
  
    private readonly List<Notification> _applications = new List<Notification>();
    [ProtoMember(8, Name=@"applications", DataFormat = DataFormat.Default)]
    public List<Notification> applications
    {
      get { return _applications; }
    }
  
    private readonly List<Notification> _notifications = new List<Notification>();
    [ProtoMember(9, Name=@"notifications", DataFormat = DataFormat.Default)]
    public List<Notification> notifications
    {
      get { return _notifications; }
    }
  
    private readonly List<Project> _projects = new List<Project>();
    [ProtoMember(10, Name=@"projects", DataFormat = DataFormat.Default)]
    public List<Project> projects
    {
      get { return _projects; }
    }
  
    /// <summary>
    /// Stored on its own: nothing in this class keeps it equal to members.Count, so it holds only
    /// what the sender set.
    /// </summary>
    private int _memberSize = default(int);
    [ProtoMember(11, IsRequired = false, Name=@"memberSize", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int memberSize
    {
      get { return _memberSize; }
      set { _memberSize = value; }
    }
    /// <summary>
    /// Holds fields with unknown tags read from the wire, so they are written out again when the
    /// object is reserialized. Extensible.GetExtensionObject creates it lazily, only when
    /// createIfMissing is true.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
