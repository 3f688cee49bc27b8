/*
 * Holds a player's project-related save data as a protobuf-net message: invited guests, completed
 * projects, songs, a bracket weight and two kinds of saved song messages. All members except
 * bracketWeight are read-only lists that the serializer fills through their getters. Unknown tags
 * are preserved in the extension object across a load and re-save.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace PlayerSave {
	[ProtoContract(Name = "PlayerProjectData")]
	[Serializable]
	public class PlayerProjectData : IExtensible
	{
		/// <summary>
		/// The serializer appends loaded guests to this instance's list, so it should be empty
		/// before loading unless merging is intended.
		/// </summary>
		private readonly List<PlayerSave.InvitedGuest> _guests = new List<PlayerSave.InvitedGuest>();
		[global::ProtoBuf.ProtoMember(1, Name = @"guests", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<PlayerSave.InvitedGuest> guests {
			get { return _guests; }
		}
		
		/// <summary>
		/// Tags 2 and 3 both hold CompletedProject items and are told apart only by number.
		/// Swapping the numbers would load old saves' entries into the wrong list.
		/// </summary>
		private readonly List<PlayerSave.CompletedProject> _completedProjectsWindows = new List<PlayerSave.CompletedProject>();
		[global::ProtoBuf.ProtoMember(2, Name = @"completedProjectsWindows", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<PlayerSave.CompletedProject> completedProjectsWindows {
			get { return _completedProjectsWindows; }
		}
		
		private readonly List<PlayerSave.CompletedProject> _completedProjectsReviews = new List<PlayerSave.CompletedProject>();
		[global::ProtoBuf.ProtoMember(3, Name = @"completedProjectsReviews", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<PlayerSave.CompletedProject> completedProjectsReviews {
			get { return _completedProjectsReviews; }
		}
		
		private readonly List<PlayerSave.SongInfo> _songs = new List<PlayerSave.SongInfo>();
		[global::ProtoBuf.ProtoMember(4, Name = @"songs", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<PlayerSave.SongInfo> songs {
			get { return _songs; }
		}
		
		/// <summary>
		/// The only scalar member here. Zero is not written and is what a missing tag 5 loads as.
		/// </summary>
		private int _bracketWeight = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"bracketWeight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int bracketWeight {
			get { return _bracketWeight; }
			set { _bracketWeight = value; }
		}
		
		private readonly List<PlayerSave.SongVoteReceivedMessage> _songVoteReceivedMessages = new List<PlayerSave.SongVoteReceivedMessage>();
		[global::ProtoBuf.ProtoMember(6, Name = @"songVoteReceivedMessages", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<PlayerSave.SongVoteReceivedMessage> songVoteReceivedMessages {
			get { return _songVoteReceivedMessages; }
		}
		
		private readonly List<PlayerSave.SongFinishedBracketChangeMessageSaveData> _songFinishedBracketChangeMessages = new List<PlayerSave.SongFinishedBracketChangeMessageSaveData>();
		[global::ProtoBuf.ProtoMember(7, Name = @"songFinishedBracketChangeMessages", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<PlayerSave.SongFinishedBracketChangeMessageSaveData> songFinishedBracketChangeMessages {
			get { return _songFinishedBracketChangeMessages; }
		}
		
		/// <summary>
		/// Unknown fields from newer or other schemas are kept here and written back on save.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
