using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HealthTests
{
    [Fact]
    public void DamageMovesTheHealthBarAndDeathDestroysThePlayer()
    {
        GameObject player = new GameObject("Player");
        MessageHandler messageHandler = player.AddComponent<MessageHandler>();
        messageHandler.messages = new List<MessageTypes> { MessageTypes.DAMAGE, MessageTypes.HEALTHCHANGED, MessageTypes.DIED };
        player.AddComponent<PlayerHealth>();
        Slider slider = player.AddComponent<Slider>();
        slider.value = 1f;
        player.AddComponent<HealthUI>().slider = slider;
        player.AddComponent<Death>();
        Engine.RunFrame();

        DamageData damage = new DamageData();
        damage.damage = 30;
        Assert.True(messageHandler.GiveMessage(MessageTypes.DAMAGE, null, damage));
        Assert.Equal(0.7f, slider.value, 5);

        messageHandler.messages.Remove(MessageTypes.DAMAGE);
        Assert.False(messageHandler.GiveMessage(MessageTypes.DAMAGE, null, damage));
        Assert.Equal(0.7f, slider.value, 5);

        messageHandler.messages.Add(MessageTypes.DAMAGE);
        damage.damage = 100;
        messageHandler.GiveMessage(MessageTypes.DAMAGE, null, damage);
        Engine.RunFrame();
        Assert.Equal(0f, slider.value);
        Assert.False(player);
    }
}
