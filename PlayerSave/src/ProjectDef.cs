/*
 * Describes a project as a protobuf-net message: name and description strings, numeric id fields,
 * a genre and platform, a list of ProjectNpc entries, and two ProjectStage members. Scalar members
 * default to empty or zero and are omitted from the output at those values. The NPC list is filled
 * in place through its getter. Undeclared tags are retained by the extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace PlayerSave {
	[ProtoContract(Name = "ProjectDef")]
	[Serializable]
	public class ProjectDef : IExtensible
	{
		/// <summary>
		/// An empty string is not written, so a definition saved without a name loads with "" here.
		/// </summary>
		private string _name = String.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValueAttribute("")]
		public string name {
			get { return _name; }
			set { _name = value; }
		}
		/// <summary>
		/// Zero is the default and is not written, so an id of 0 cannot be told apart from a
		/// missing one on load.
		/// </summary>
		private int _id = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int id {
			get { return _id; }
			set { _id = value; }
		}
		private string _nameDesc = String.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"nameDesc", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValueAttribute("")]
		public string nameDesc {
			get { return _nameDesc; }
			set { _nameDesc = value; }
		}
		private string _genre = String.Empty;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"genre", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValueAttribute("")]
		public string genre {
			get { return _genre; }
			set { _genre = value; }
		}
		/// <summary>
		/// Each ProjectNpc is a nested message under tag 5, kept in list order and appended to this
		/// list on load.
		/// </summary>
		private readonly List<PlayerSave.ProjectNpc> _pNpcs = new List<PlayerSave.ProjectNpc>();
		[global::ProtoBuf.ProtoMember(5, Name = @"pNpcs", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<PlayerSave.ProjectNpc> pNpcs {
			get { return _pNpcs; }
		}
		
		/// <summary>
		/// Both stages use the same type and differ only by tags 6 and 7. Each starts at
		/// default(ProjectStage) and stays there if its tag is absent.
		/// </summary>
		private ProjectStage _auditionStage = default(ProjectStage);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"auditionStage", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValueAttribute(default(ProjectStage))]
		public ProjectStage auditionStage {
			get { return _auditionStage; }
			set { _auditionStage = value; }
		}
		private ProjectStage _workingStage = default(ProjectStage);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"workingStage", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValueAttribute(default(ProjectStage))]
		public ProjectStage workingStage {
			get { return _workingStage; }
			set { _workingStage = value; }
		}
		/// <summary>
		/// Stored as an int varint under tag 8. Zero is omitted.
		/// </summary>
		private int _roleName = default(int);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"roleName", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int roleName {
			get { return _roleName; }
			set { _roleName = value; }
		}
		/// <summary>
		/// Tag 9 holds an int, separate from the genre string under tag 4. The two are saved and
		/// loaded independently.
		/// </summary>
		private int _genreId = default(int);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"genreId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int genreId {
			get { return _genreId; }
			set { _genreId = value; }
		}
		private string _platform = String.Empty;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"platform", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValueAttribute("")]
		public string platform {
			get { return _platform; }
			set { _platform = value; }
		}
		/// <summary>
		/// Keeps fields with undeclared tags so they round-trip unchanged.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
