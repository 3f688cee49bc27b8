/*
 * Holds the per-instance progress of a project as a protobuf-net message: stage numbers, start
 * time and duration, performance ratings, bonus threshold, tweeter and style intro strings, energy
 * used and a style bonus flag. Members with ProtoMember tags are saved, and each is omitted when
 * it equals its default. The one untagged public field is skipped by the serializer and keeps its
 * initializer after a load. Unknown tags are preserved through the extension object.
 */
using System;
using ProtoBuf;

namespace PlayerSave {
	[ProtoContract(Name = "ProjectInstanceBasicData")]
	[Serializable]
	public class ProjectInstanceBasicData : IExtensible
	{
		/// <summary>
		/// Zero is the default and is not written.
		/// </summary>
		private int _uniqueId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"uniqueId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int uniqueId {
			get { return _uniqueId; }
			set { _uniqueId = value; }
		}
		/// <summary>
		/// stage and lastStartedStage are separate ints under tags 2 and 3. Each loads as 0 when
		/// absent.
		/// </summary>
		private int _stage = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"stage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int stage {
			get { return _stage; }
			set { _stage = value; }
		}
		private int _lastStartedStage = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"lastStartedStage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int lastStartedStage {
			get { return _lastStartedStage; }
			set { _lastStartedStage = value; }
		}
		private string _platformType = String.Empty;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"platformType", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValueAttribute("")]
		public string platformType {
			get { return _platformType; }
			set { _platformType = value; }
		}
		/// <summary>
		/// Starts at 0.0, and a save without tag 5 leaves it at 0.0.
		/// </summary>
		private double _stageStartedTime = default(double);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"stageStartedTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(double))]
		public double stageStartedTime {
			get { return _stageStartedTime; }
			set { _stageStartedTime = value; }
		}
		/// <summary>
		/// Unsigned, so it cannot hold a negative duration. Zero is omitted as the default.
		/// </summary>
		private uint _workingStageDuration = default(uint);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"workingStageDuration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint workingStageDuration {
			get { return _workingStageDuration; }
			set { _workingStageDuration = value; }
		}
		/// <summary>
		/// Both ratings are floats written as four fixed bytes when nonzero. Either one loads as 0
		/// when its tag is absent.
		/// </summary>
		private float _performanceRating = default(float);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"performanceRating", DataFormat = global::ProtoBuf.DataFormat.FixedSize), global::System.ComponentModel.DefaultValueAttribute(default(float))]
		public float performanceRating {
			get { return _performanceRating; }
			set { _performanceRating = value; }
		}
		private float _targetPerformanceRating = default(float);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"targetPerformanceRating", DataFormat = global::ProtoBuf.DataFormat.FixedSize), global::System.ComponentModel.DefaultValueAttribute(default(float))]
		public float targetPerformanceRating {
			get { return _targetPerformanceRating; }
			set { _targetPerformanceRating = value; }
		}
		private int _auditionBonusThreshold = default(int);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"auditionBonusThreshold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int auditionBonusThreshold {
			get { return _auditionBonusThreshold; }
			set { _auditionBonusThreshold = value; }
		}
		/// <summary>
		/// These three strings default to "" and are written only when non-empty.
		/// </summary>
		private string _instantTweeterListInfo = String.Empty;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"instantTweeterListInfo", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValueAttribute("")]
		public string instantTweeterListInfo {
			get { return _instantTweeterListInfo; }
			set { _instantTweeterListInfo = value; }
		}
		private string _aboveStyleIntro = String.Empty;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"aboveStyleIntro", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValueAttribute("")]
		public string aboveStyleIntro {
			get { return _aboveStyleIntro; }
			set { _aboveStyleIntro = value; }
		}
		private string _belowStyleIntro = String.Empty;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"belowStyleIntro", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValueAttribute("")]
		public string belowStyleIntro {
			get { return _belowStyleIntro; }
			set { _belowStyleIntro = value; }
		}
		/// <summary>
		/// Not saved (no tag): ProjectManager hands the project's variables over again on load.
		/// </summary>
		public string delayTweeterListInfo = String.Empty;
		/// <summary>
		/// Tagging continues at 13 after the untagged field above. protobuf-net matches members by
		/// tag number, so where a member is declared in the class does not affect the saved bytes.
		/// </summary>
		private int _energyUsed = default(int);
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"energyUsed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int energyUsed {
			get { return _energyUsed; }
			set { _energyUsed = value; }
		}
		/// <summary>
		/// A false value is not written and is what a missing tag 14 loads as.
		/// </summary>
		private bool _gotStyleBonus = default(bool);
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"gotStyleBonus", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValueAttribute(default(bool))]
		public bool gotStyleBonus {
			get { return _gotStyleBonus; }
			set { _gotStyleBonus = value; }
		}
		/// <summary>
		/// Unknown tags read from a save are kept here and emitted again on the next save.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
