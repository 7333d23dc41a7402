// Stand-in for Photon PUN classic's RaiseEventOptions and ReceiverGroup: who an event raised in a room goes to.
public enum ReceiverGroup : byte
{
    Others = 0
}

public class RaiseEventOptions
{
    /// <summary>Who receives the event; the other players by default.</summary>
    public ReceiverGroup Receivers;

    /// <summary>The ordering channel.</summary>
    public byte SequenceChannel;
}
