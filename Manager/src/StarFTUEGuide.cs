using System.Collections.Generic;
using UnityEngine;
using gtUnity;
using gtUnity.Manager;
using gtUnity.Objects;

/// <summary>
/// The tutorial guide on the game manager. Quest events drive the pointer arrow (point_to, queued
/// until each is clicked), the scroll hand (scroll_to, stop_scrolling) and reveal the HUD elements
/// of the list "ftue_hud:name" one at a time (enable_next_hud).
/// </summary>
public class StarFTUEGuide : MonoBehaviour
{
	private class PointToRequest
	{
		public string targetName;
		public string rectName;
		public string direction;
		public bool isBlocking;
	}

	public StarFTUEPointer pointer;
	public StarFTUEScrollHand scrollHand;

	// The first request is pointed at as soon as its target is in the scene; it leaves the queue
	// when the target is clicked.
	private Queue<PointToRequest> m_PointToQueue = new Queue<PointToRequest>();

	private string m_ScrollTargetName;
	private GameObject m_ScrollTarget;

	private bool m_Initialized = false;

	private static readonly int kHudCount = gtHelpers.Hash("ftue_hud_count");

	private static StarFTUEGuide Instance { get { return gtStaticComponent<StarFTUEGuide>.Instance; } }

	public void Init()
	{
		if (pointer == null)
			pointer = GetComponentInChildren<StarFTUEPointer>();
		if (scrollHand == null)
			scrollHand = GetComponentInChildren<StarFTUEScrollHand>();

		StarGameManager.Instance.EventHandler.AddCallback(ESceneTransition_Type.PreSceneChange, OnPreSceneChange, null, true);
		StarGameManager.Instance.EventHandler.AddCallback(ESceneTransition_Type.FadeInComplete, OnFadeInComplete, null, true);

		m_Initialized = true;
	}

	void Update()
	{
		if (!m_Initialized)
			return;

		if (pointer != null && !pointer.isPointing && m_PointToQueue.Count > 0)
		{
			PointToRequest request = m_PointToQueue.Peek();
			GameObject target = GameObject.Find(request.targetName);
			GameObject rectTarget = string.IsNullOrEmpty(request.rectName) ? null : GameObject.Find(request.rectName);
			if (target != null && rectTarget != null)
				pointer.PointAtObject(target, rectTarget, request.direction, request.isBlocking);
			else if (target != null && string.IsNullOrEmpty(request.rectName))
				pointer.PointAtObject(target, request.direction, request.isBlocking);
		}

		// The scroll target is looked for again after a scene change.
		if (scrollHand != null && m_ScrollTargetName != null && m_ScrollTarget == null)
		{
			m_ScrollTarget = GameObject.Find(m_ScrollTargetName);
			if (m_ScrollTarget != null)
				scrollHand.SetTarget(m_ScrollTarget);
		}
	}

	// Sent by the pointer once its target was clicked.
	void OnPointToComplete()
	{
		if (m_PointToQueue.Count > 0)
			m_PointToQueue.Dequeue();
	}

	// The targets go with the scene; pending requests wait for the next one.
	void OnPreSceneChange(gtEvent evt)
	{
		if (pointer != null)
			pointer.StopPointing();
		if (scrollHand != null)
			scrollHand.Deactivate();
		m_ScrollTarget = null;
	}

	void OnFadeInComplete(gtEvent evt)
	{
		ShowEnabledHud();
	}

	// The first "ftue_hud_count" elements of the list are shown, the others hidden.
	private void ShowEnabledHud()
	{
		int enabledCount = gtVariableTable.GetValue(kHudCount);
		int hudCount = gtVariableTable.ListManager.GetListSize("ftue_hud:name");
		for (int i = 0; i < hudCount; ++i)
		{
			GameObject hud = GameObject.Find(gtVariableTable.ListManager.GetItemAtIndex("ftue_hud:name", i));
			if (hud != null)
				hud.SetActive(i < enabledCount);
		}
	}

	private static bool ParamIsTrue(QuestEventData eventData, int index)
	{
		if (eventData.eventParams.Count <= index)
			return false;
		string param = eventData.eventParams[index];
		return param == "1" || string.Compare(param, "true", true) == 0;
	}

	// params: target object, then optionally the arrow direction (down), "1" to dim the rest of the
	// screen, and the object whose rect the arrow frames when it is not the target.
	public static void pointTo(QuestEventData eventData)
	{
		PointToRequest request = new PointToRequest();
		request.targetName = eventData.eventParams[0];
		request.direction = (eventData.eventParams.Count > 1) ? eventData.eventParams[1] : null;
		request.isBlocking = ParamIsTrue(eventData, 2);
		request.rectName = (eventData.eventParams.Count > 3) ? eventData.eventParams[3] : null;
		Instance.m_PointToQueue.Enqueue(request);
	}

	public static void clearPointToQueue(QuestEventData eventData)
	{
		Instance.m_PointToQueue.Clear();
		if (Instance.pointer != null)
			Instance.pointer.StopPointing();
	}

	// params: the object to scroll to.
	public static void scrollTo(QuestEventData eventData)
	{
		Instance.m_ScrollTargetName = eventData.eventParams[0];
		Instance.m_ScrollTarget = null;
	}

	public static void stopScrolling(QuestEventData eventData)
	{
		Instance.m_ScrollTargetName = null;
		Instance.m_ScrollTarget = null;
		if (Instance.scrollHand != null)
			Instance.scrollHand.Deactivate();
	}

	public static void enableNextHud(QuestEventData eventData)
	{
		gtVariableTable.SetValue(kHudCount, gtVariableTable.GetValue(kHudCount) + 1);
		Instance.ShowEnabledHud();
	}
}
