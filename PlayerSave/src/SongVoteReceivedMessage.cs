/*
 * Carries one vote notice for an album as a protobuf-net message: a creation timestamp, a count of
 * new votes and a current total, a 64-bit server sales figure, and flags for acknowledgement and
 * song expiry. The properties only store and return their fields. How newVotes relates to
 * currentVotes is decided by the code that fills and reads the message. Values equal to their
 * defaults (an empty albumID, zeros, false flags) are left out when written and come back as those
 * same defaults on load.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace PlayerSave
{
	[ProtoContract(Name="SongVoteReceivedMessage")]
	[Serializable]
	public class SongVoteReceivedMessage : IExtensible
	{
		private string _albumID = string.Empty;

		private long _dateCreated;

		private int _newVotes;

		private int _currentVotes;

		private bool _acknowledged;

		private long _currentServerSalesFromVotes;

		private bool _songExpired;

		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="albumID", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue("")]
		public string albumID
		{
			get
			{
				return this._albumID;
			}
			set
			{
				this._albumID = value;
			}
		}

		/// <summary>
		/// A 64-bit varint; the unit and epoch come from whatever code fills it, not from this
		/// class.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="dateCreated", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
		public long dateCreated
		{
			get
			{
				return this._dateCreated;
			}
			set
			{
				this._dateCreated = value;
			}
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired=false, Name="newVotes", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
		public int newVotes
		{
			get
			{
				return this._newVotes;
			}
			set
			{
				this._newVotes = value;
			}
		}

		[global::ProtoBuf.ProtoMember(4, IsRequired=false, Name="currentVotes", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
		public int currentVotes
		{
			get
			{
				return this._currentVotes;
			}
			set
			{
				this._currentVotes = value;
			}
		}

		/// <summary>
		/// False is the default and isn't written, so the field appears on the wire only once a
		/// message is marked acknowledged.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired=false, Name="acknowledged", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(false)]
		public bool acknowledged
		{
			get
			{
				return this._acknowledged;
			}
			set
			{
				this._acknowledged = value;
			}
		}

		/// <summary>
		/// A long, so it can hold sales totals past int's range, as serverSideVoterSales does in
		/// SongInfo.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired=false, Name="currentServerSalesFromVotes", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
		public long currentServerSalesFromVotes
		{
			get
			{
				return this._currentServerSalesFromVotes;
			}
			set
			{
				this._currentServerSalesFromVotes = value;
			}
		}

		[global::ProtoBuf.ProtoMember(7, IsRequired=false, Name="songExpired", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(false)]
		public bool songExpired
		{
			get
			{
				return this._songExpired;
			}
			set
			{
				this._songExpired = value;
			}
		}

		/// <summary>
		/// Keeps fields this class doesn't declare, so they are written back unchanged.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
