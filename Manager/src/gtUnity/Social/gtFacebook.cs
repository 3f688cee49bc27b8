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
    /// Asks Facebook to sign in (FB.Login) and answers LoginSuccess with the signed-in Facebook user,
    /// LoginCancel when nobody signed in, or LoginFailure when the wrapper was not initialised.
    /// </summary>
    public void Login()
    {
        if( !m_initialized )
        {
            m_response( EFBResponseType.LoginFailure, null, "Facebook is not initialised", null );
        }
        else
        {
            FB.Login( "public_profile,user_friends", result =>
            {
                if( !FB.IsLoggedIn )
                    m_response( EFBResponseType.LoginCancel, null, null, result );
                else
                    m_response( EFBResponseType.LoginSuccess, new SFacebookUser { userID = FB.UserId, name = string.Empty }, null, result );
            } );
        }
    }

    public void Logout()
    {
        FB.Logout();
    }
}
}
