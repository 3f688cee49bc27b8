/*
 * Wraps one project instance for saving: a nested ProjectInstanceBasicData message plus int fields
 * for the definition, role and prefix, and a task count. Each int defaults to 0 and is omitted at
 * that value. Unknown tags are kept in the extension object.
 */
using System;
using ProtoBuf;

namespace PlayerSave {
	[ProtoContract(Name = "ProjectInstanceSerializeData")]
	[Serializable]
	public class ProjectInstanceSerializeData : IExtensible
	{
		/// <summary>
		/// Starts as null, and a save without tag 1 leaves it null, so callers must check before
		/// reading its members. When set, it is written as a nested message.
		/// </summary>
		private ProjectInstanceBasicData _basicData = default(ProjectInstanceBasicData);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"basicData", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValueAttribute(default(ProjectInstanceBasicData))]
		public ProjectInstanceBasicData basicData {
			get { return _basicData; }
			set { _basicData = value; }
		}
		/// <summary>
		/// An int under tag 2. A value of 0 is not written and cannot be told apart from a missing
		/// field.
		/// </summary>
		private int _projectDefName = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"projectDefName", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int projectDefName {
			get { return _projectDefName; }
			set { _projectDefName = value; }
		}
		private int _roleId = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int roleId {
			get { return _roleId; }
			set { _roleId = value; }
		}
		private int _prefixId = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"prefixId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int prefixId {
			get { return _prefixId; }
			set { _prefixId = value; }
		}
		/// <summary>
		/// Only a count is stored in this class. Zero is the default and is omitted.
		/// </summary>
		private int _numSerializedTasks = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"numSerializedTasks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int numSerializedTasks {
			get { return _numSerializedTasks; }
			set { _numSerializedTasks = value; }
		}
		/// <summary>
		/// Preserves undeclared tags across a load and re-save.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
