/*
 * A per-object message bus. Components register delegates, and GiveMessage passes a message to
 * every registered delegate, in registration order, only if its type appears in the messages list.
 * The payload classes below carry the data for DIED, HEALTHCHANGED and DAMAGE messages.
 */
using System.Collections.Generic;
using UnityEngine;

public class MessageHandler : MonoBehaviour
{
    //this is to give just check if a message is valid of not
    public List<MessageTypes> messages;

    List<MessageDelegate> messageDelegates = new List<MessageDelegate>();

    public void RegisterDelegate(MessageDelegate msgDele)
    {
        // Nothing prevents duplicates, so a delegate registered twice runs twice per message.
        messageDelegates.Add(msgDele);
    }

    // this is to send messages
    public bool GiveMessage(MessageTypes msgType, GameObject go, MessageData msgData)
    {
        bool check = false;
        for(int i = 0; i < messages.Count; i++)
        {
            if (messages[i] == msgType)
            {
                check = true;
                break;
            }
        }

        // An unlisted type returns false without calling any delegate; a listed one returns true
        // even with no delegates registered.
        if(!check)
        {
            return (false);
        }

        for(int i = 0; i < messageDelegates.Count; i++)
        {
            messageDelegates[i](msgType, go, msgData);
        }

        return (true);

    }

}

public class DeathData : MessageData
{
    public GameObject attacker;
    public GameObject attacked;
}

public class HealthData : MessageData
{
    public int maxHealth;
    public int curHealth;
}

public class DamageData : MessageData
{
    public int damage;
}
