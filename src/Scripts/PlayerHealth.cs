/*
 * Tracks the player's health. Start fills it to maxHealth and subscribes to the object's
 * MessageHandler, and each DAMAGE message lowers it. The result is reported back through the same
 * handler as a DIED message when health reaches zero, then as HEALTHCHANGED.
 */
using UnityEngine;

public class PlayerHealth : MonoBehaviour
{
    public int maxHealth = 100;
    int curHealth;

    MessageHandler messageHandler;

	void Start ()
    {
        curHealth = maxHealth;
        messageHandler = GetComponent<MessageHandler>();
        if (messageHandler)
        {
            messageHandler.RegisterDelegate(ReciveMessage);
        }
    }
	

    void ReciveMessage(MessageTypes msgType, GameObject go, MessageData msgData)
    {
        switch (msgType)
        {
            case (MessageTypes.DAMAGE):
                DamageData data = msgData as DamageData;
                if(data != null)
                {
                    DoDamage(data.damage, go);
                } break;
        }
    }


    void DoDamage(int dmg, GameObject go)
    {
        curHealth -= dmg;
        
        // Health is clamped at zero: 100 minus 25 four times reaches 0 and sends DIED.
        if(curHealth <= 0)
        {
            curHealth = 0;
            if(messageHandler)
            {
                DeathData data = new DeathData();
                data.attacker = go;
                data.attacked = gameObject;
                messageHandler.GiveMessage(MessageTypes.DIED, gameObject, data);
            }
        }

        // HEALTHCHANGED goes out on every hit, after DIED when health has run out.
        if(messageHandler)
        {
            HealthData data = new HealthData();
            data.maxHealth = maxHealth;
            data.curHealth = curHealth;
            messageHandler.GiveMessage(MessageTypes.HEALTHCHANGED, gameObject, data);
        }
    }
}
