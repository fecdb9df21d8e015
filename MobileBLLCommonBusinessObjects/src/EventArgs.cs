/*
 * The arguments of the events that the delegates in eVisitStep.cs and OpenTokDelegates.cs name.
 * Nothing raises these events here, so they carry no data.
 */
using System;

namespace Mobile.BLL.Common.BusinessObjects
{
    public class eVisitStepChangedEventArgs : EventArgs
    {
    }

    public class MediaIssueEventArgs : EventArgs
    {
    }

    public class ParticipantUpdateFailedEventArgs : EventArgs
    {
    }

    public class RemoteAudioStartedEventArgs : EventArgs
    {
    }

    public class RemoteAudioStoppedEventArgs : EventArgs
    {
    }

    public class RemoteVideoStartedEventArgs : EventArgs
    {
    }

    public class RemoteVideoStoppedEventArgs : EventArgs
    {
    }
}
