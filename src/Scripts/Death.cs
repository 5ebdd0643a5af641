/*
 * Destroys its own game object when the same object's MessageHandler delivers a DIED message
 * carrying DeathData. The delegate is registered once in Start, so messages sent before then never
 * reach it.
 */
using UnityEngine;

public class Death : MonoBehaviour
{
	void Start ()
    {
        MessageHandler messageHandler = GetComponent<MessageHandler>();
        if (messageHandler)
        {
            messageHandler.RegisterDelegate(ReciveMessage);
        }

    }
    
    void ReciveMessage(MessageTypes msgType, GameObject go, MessageData msgData)
    {
        switch (msgType)
        {
            case (MessageTypes.DIED):
                DeathData data = msgData as DeathData;
                if(data != null)
                {
                    Die();
                } break;
        }
    }

    void Die()
    {
        Destroy(gameObject);
    }

}
