using System;

namespace Mobile.BLL.Common.BusinessObjects
{
    #region Session/Video Events

    /// <summary>
    /// An exception has occurred that has impacted the audio or video of a VCO experience.   Such exceptions include
    /// a subscriber's video failing and recovering, a subscriber's performance being suboptimal due to network
    /// congestion, or the like.  For a list of possible values see CONSTANT WARNING_*.  For further information please see
    /// https://tokbox.com/opentok/libraries/client/android/reference/com/opentok/android/Session.ExceptionHandler or https://tokbox.com/opentok/libraries/client/ios/reference/Protocols/OTSessionDelegate.html
    /// </summary>
    /// <param name="sender">VCO object associated with the Exception event</param>
    /// <param name="args"><see cref="MediaIssueEventArgs"/></param>
    public delegate void MediaIssueEventHandler(object sender, MediaIssueEventArgs args);

    #endregion
    #region Participant Events

    /// <summary>
    /// Event that represents Participant (Client *not* yourself) updated failed.
    /// </summary>
    /// <param name="sender">object related to this event</param>
    /// <param name="args">Event arguments and data <see cref="ParticipantUpdateFailedEventArgs"/></param>
    public delegate void ParticipantUpdateFailedEventHandler(object sender, ParticipantUpdateFailedEventArgs args);


    #endregion

    #region Subscriber Events

    /// <summary>
    /// The system has received the remote party's audio stream.
    /// </summary>
    /// <param name="sender">VCO object associated with the event</param>
    /// <param name="args"><see cref="RemoteAudioStartedEventArgs"/>Event arguments and data from the open tok async callback delegate</param>
    public delegate void RemoteAudioStartedEventHandler(object sender, RemoteAudioStartedEventArgs args);

    /// <summary>
    /// The remote party's audio stream is no longer streaming.
    /// </summary>
    /// <param name="sender">VCO object associated with the event</param>
    /// <param name="args"><see cref="RemoteAudioStoppedEventArgs"/>Event arguments and data</param>
    public delegate void RemoteAudioStoppedEventHandler(object sender, RemoteAudioStoppedEventArgs args);

    /// <summary>
    /// The system has received the remote participant's video.
    /// </summary>
    /// <param name="sender">VCO object associated with the event</param>
    /// <param name="args"><see cref="RemoteVideoStartedEventArgs"/>Event arguments and data</param>
    public delegate void RemoteVideoStartedEventHandler(object sender, RemoteVideoStartedEventArgs args);

    /// <summary>
    /// The system has stopped receiving the remote participant's video.
    /// </summary>
    /// <param name="sender">VCO object associated with the event</param>
    /// <param name="args"><see cref="RemoteVideoStoppedEventArgs"/>Event arguments and data</param>
    public delegate void RemoteVideoStoppedEventHandler(object sender, RemoteVideoStoppedEventArgs args);
    #endregion Subscriber Events
}
