/*
 * Holds every saved event and the name of the current one as a protobuf-net message. currentEvent
 * is a plain string, and nothing here checks that it names an entry in events. The events list is
 * created up front and filled in place on load, and an empty currentEvent equals its default and
 * is not written.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;

namespace PlayerSave
{
	[ProtoContract(Name="WeekendEvents")]
	[Serializable]
	public class WeekendEvents : IExtensible
	{
		private string _currentEvent = string.Empty;

		private readonly List<WeekendEvent> _events = new List<WeekendEvent>();

		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="currentEvent", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue("")]
		public string currentEvent
		{
			get
			{
				return this._currentEvent;
			}
			set
			{
				this._currentEvent = value;
			}
		}

		[global::ProtoBuf.ProtoMember(2, Name="events", DataFormat=global::ProtoBuf.DataFormat.Default)]
		public List<WeekendEvent> events
		{
			get
			{
				return this._events;
			}
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
