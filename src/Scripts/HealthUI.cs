/*
 * Shows health as a fraction on a Slider. Start subscribes to the object's MessageHandler, and
 * each HEALTHCHANGED message carrying HealthData sets the slider to current over maximum health.
 */
using UnityEngine;
using UnityEngine.UI;

public class HealthUI : MonoBehaviour
{
    public Slider slider;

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
        switch(msgType)
        {
            case (MessageTypes.HEALTHCHANGED):
                HealthData data = msgData as HealthData;
                if(data != null)
                {
                    UpdateUi(data.maxHealth, data.curHealth);
                } break;
        }
    }

    void UpdateUi(int maxHealth, int curHealth)
    {
        // For max 100 and current 75 this gives 0.01 * 75 = 0.75.
        slider.value = (1f / maxHealth) * curHealth;
    }
}
