/*
 * Stores one NPC entry of a project as a protobuf-net message: an int unique id and an NPC type
 * name string. ProjectDef.pNpcs holds a list of these.
 */
using System;
using ProtoBuf;

namespace PlayerSave {
	[ProtoContract(Name = "ProjectNpc")]
	[Serializable]
	public class ProjectNpc : IExtensible
	{
		private int _uniqueId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"uniqueId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int uniqueId {
			get { return _uniqueId; }
			set { _uniqueId = value; }
		}
		private string _npcTypeName = String.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"npcTypeName", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValueAttribute("")]
		public string npcTypeName {
			get { return _npcTypeName; }
			set { _npcTypeName = value; }
		}
		/// <summary>
		/// Unknown tags survive a round trip here. A zero id or empty type name is not written.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
