/*
 * Fires openGoals and closeGoals triggers on the object's Animator, and m_tabopen records whether
 * the panel was last opened so that closeGoals fires only when it is open.
 */
using UnityEngine;
using gtUnity;

public class StarGoalsWindow : MonoBehaviour
{
    //animatio refrence
    Animator m_animator;
    bool m_tabopen;

    // Use this for initialization
    void Start()
    {
		m_tabopen = false;
        m_animator = this.gameObject.GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void GoalWindowOpen()
    {
        // Reopening an open panel fires closeGoals before openGoals.
        if (m_tabopen)
        {
            m_animator.SetTrigger("closeGoals");

        }
        m_animator.SetTrigger("openGoals");
        m_tabopen = true;
    }

	public void GoalWindowClose()
	{
		if (m_tabopen)
		{
			m_animator.SetTrigger("closeGoals");

		}
		m_tabopen = false;
	}
}
