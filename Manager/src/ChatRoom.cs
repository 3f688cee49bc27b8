/*
 * Holds the client-side state of one chat room: whether the player is in it, the room name and
 * type, a message history capped at 50, a set of muted player IDs, and a read marker counting
 * messages already seen. Messages from muted players are turned away when they arrive and purged
 * when a player is muted. Every removal of older messages moves the marker so it stays on the same
 * message.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

public class ChatMessage
{
	public string playerId;
	public string nickname;
	public string message;
	public DateTime timeStamp;
	public EChatUserType userType;
}

public class ChatRoom
{
	public ChatRoom(EChatType chattype = EChatType.Global)
	{
		chatType = chattype;
	}

	public void OnJoinRoom(string inRoomName)
	{
		roomName = inRoomName;
		isPlayerInRoom = true;
	}

	public void OnLeftRoom()
	{
		isPlayerInRoom = false;
	}

	public bool IsInRoom()
	{
		return isPlayerInRoom;
	}

	public EChatType GetChatType()
	{
		return chatType;
	}

	public void MutePlayer(string playerId)
	{
		muteList.Add(playerId);

		FilterMessageList();
	}

	private void FilterMessageList()
	{
		// Walks from the end so that RemoveAt does not shift entries still to be checked.
		for (int i = messages.Count - 1; i >= 0; --i)
		{
			if (muteList.Contains(messages[i].playerId))
			{
				messages.RemoveAt(i);
				// A read message going moves the marker down with it, so the unread stay unread.
				if (i < previousMessageCount)
				{
					--previousMessageCount;
				}
			}
		}
	}

	public void OnRecieveMessage(ChatMessage msg)
	{
		// ignore the message
		if (muteList.Contains(msg.playerId))
		{
			return;
		}

		messages.Add(msg);

		// Example: adding a 51st message gives dropped = 1, so index 0 is removed and a marker of
		// 10 becomes 9.
		if (messages.Count > k_MaxMessageHistory)
		{
			int dropped = messages.Count - k_MaxMessageHistory;
			messages.RemoveRange(0, dropped);
			// The marker moves down by the read messages dropped, so it stays on the same message.
			previousMessageCount = Mathf.Max(0, previousMessageCount - dropped);
		}
	}

	public List<ChatMessage> GetMessages()
	{
		return messages;
	}

	public void ClearMessages()
	{
		messages.Clear();
	}

	public int PreviousMessageCount()
	{
		return previousMessageCount;
	}

	public void ResetPreviousMessageCount()
	{
		previousMessageCount = 0;
	}

	public void UpdateMessageCount(int offset = 0)
	{
		previousMessageCount = messages.Count + offset;
	}

	List<ChatMessage> messages = new List<ChatMessage>();
	HashSet<string> muteList = new HashSet<string>();

	EChatType chatType;
	public string roomName = String.Empty;
	private static readonly int k_MaxMessageHistory = 50;
	int previousMessageCount = 0;

	private bool isPlayerInRoom = false;
}
