using System.Collections.Generic;
using UnityEngine;

namespace gtUnity.Manager {

/// <summary> Buffers commands and hands them, in order, to the game's controller once a frame. </summary>
public class gtCommandBufferManager : MonoBehaviour
{
    private gtCommandBufferController m_controller;
    private List< gtCommand > m_commands = new List< gtCommand >();

    public void SetController< T >() where T : gtCommandBufferController, new()
    {
        m_controller = new T();
    }

    public void AddCommand( gtCommand cmd )
    {
        m_commands.Add( cmd );
    }

    /// <summary> Commands stay buffered while there is no controller; handling stops at the first one not handled. </summary>
    void Update()
    {
        while( m_controller != null && m_commands.Count > 0 && m_controller.HandleCommand( m_commands[ 0 ] ) )
        {
            m_commands.RemoveAt( 0 );
        }
    }
}
}
