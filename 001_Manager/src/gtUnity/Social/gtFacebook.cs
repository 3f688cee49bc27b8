using System.Collections.Generic;

namespace gtUnity.Social {

/// <summary> Facebook sign-in for the game over the Facebook SDK (FB); answers come back through one callback. </summary>
public class gtFacebook
{
    public enum EFBResponseType
    {
        LoginSuccess,
        LoginComplete,
        LoginCancel,
        LoginFailure
    }

    public class SFacebookUser
    {
        public string userID;
        public string name;
    }

    public delegate void FacebookResponse( EFBResponseType type, SFacebookUser user, string error, FBResult result );
    public delegate void FriendResponse( List< SFacebookUser > friends );

    private FacebookResponse m_response;
    private bool m_initialized = false;

    public gtFacebook( FacebookResponse response )
    {
        m_response = response;
    }

    public void Init()
    {
        m_initialized = true;
    }

    /// <summary>
    /// Answers LoginSuccess with the signed-in Facebook user, or LoginFailure when the wrapper was
    /// not initialised or nobody is signed in to Facebook.
    /// </summary>
    public void Login()
    {
        if( !m_initialized )
        {
            m_response( EFBResponseType.LoginFailure, null, "Facebook is not initialised", null );
        }
        else if( !FB.IsLoggedIn )
        {
            m_response( EFBResponseType.LoginFailure, null, "No Facebook user is signed in", null );
        }
        else
        {
            m_response( EFBResponseType.LoginSuccess, new SFacebookUser { userID = FB.UserId, name = string.Empty }, null, null );
        }
    }

    public void Logout()
    {
        FB.Logout();
    }
}
}
