/*
 * Checks that the login bonus animation's two events, sent by name, play the bonus sound and mark
 * the animation complete.
 */
using Xunit;

public class LoginBonusTests
{
    [Fact]
    public void TheAnimationsEventsPlayTheBonusSoundAndMarkItComplete()
    {
        GameScene scene = Game.Load();

        scene.Find("LoginBonus").SendMessage("playLoginBonusSound");
        scene.Find("LoginBonus").SendMessage("CompleteAnim");

        Assert.Contains("[sound] dailyLoginBonus", Game.Output.ToString());
        Assert.True(scene.Get<LoginBonusAnim>("LoginBonus").AnimComplete);
    }
}
