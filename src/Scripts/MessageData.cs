/*
 * Declares the message kinds, the handler delegate signature and the base payload type.
 */
using UnityEngine;

public enum MessageTypes
{
    DAMAGE,
    HEALTHCHANGED,
    DIED
}

public delegate void MessageDelegate(MessageTypes msgType, GameObject go, MessageData msgData);

public abstract class MessageData
{

}
