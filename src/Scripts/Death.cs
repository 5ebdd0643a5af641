using UnityEngine;

public class Death : MonoBehaviour
{
	void Start ()
    {
        MessageHandler ai = GetComponent<MessageHandler>();
        if (ai)
        {
            ai.RegisterDelegate(ReciveMessage);
        }

    }
    
    void ReciveMessage(MessageTypes msgType, GameObject go, MessageData msgData)
    {
        switch (msgType)
        {
            case (MessageTypes.DIED):
                DeathData dedata = msgData as DeathData;
                if(dedata != null)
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
