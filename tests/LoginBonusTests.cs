using System;
using System.IO;
using UnityEngine;
using Xunit;

public class LoginBonusTests
{
    [Fact]
    public void TheAnimationsEventsPlayTheBonusSoundAndMarkItComplete()
    {
        Engine.Reset();
        GameObject speaker = new GameObject("SoundManager");
        SoundManager soundManager = speaker.AddComponent<SoundManager>();
        soundManager.audioSource = speaker.AddComponent<AudioSource>();
        soundManager.dailyLoginBonusClip = new AudioClip { name = "dailyLoginBonus" };
        GameObject idle = new GameObject("IdleTimeAway");
        idle.AddComponent<IdleTimeAway>().soundManager = soundManager;
        GameObject bonus = new GameObject("LoginBonus");
        bonus.transform.SetParent(idle.transform);
        LoginBonusAnim anim = bonus.AddComponent<LoginBonusAnim>();
        StringWriter output = new StringWriter();
        Console.SetOut(output);

        bonus.SendMessage("playLoginBonusSound");
        bonus.SendMessage("CompleteAnim");

        Assert.Contains("[sound] dailyLoginBonus", output.ToString());
        Assert.True(anim.AnimComplete);
    }
}
