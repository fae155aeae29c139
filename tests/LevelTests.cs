/*
 * Checks level unlocking through the levels scene's btn array. Picking a level stores it under the
 * levels key and sets a shape from 1 to 10. Finishing the dance after decoration then opens that
 * level's button.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class LevelTests
{
    static Button[] Buttons() => Game.Script<levels>().btn;

    [Fact]
    public void PickingAndFinishingALevelOpensItsButton()
    {
        Game.Load(1);
        Assert.True(Game.Logged("banner hidden"));
        Assert.True(Buttons()[1].interactable);
        Assert.False(Buttons()[3].interactable);

        Game.Script<levels>().Button_Levels(3);
        Assert.Equal(3, PlayerPrefs.GetInt("levels"));
        Assert.InRange(GameManager.Instance.shape, 1, 10);
        Engine.Wait(2.1f);
        Assert.Equal("scene1", Engine.Scene.name);

        Game.Script<NextSceneScript>().OnClickNextButton(8);
        Engine.Wait(3.1f);
        Game.Script<NextSceneScript>().OnClickDecorationNextBtn();
        Engine.Wait(3.1f);
        Assert.Equal("Dance", Engine.Scene.name);
        Game.Script<NextSceneScript>().OnClickNextButton(1);
        Engine.Wait(3.1f);
        // Level 3 is now open and level 4 still locked.
        Assert.True(Buttons()[3].interactable);
        Assert.False(Buttons()[4].interactable);
    }

    [Fact]
    public void FinishingEachLevelOpensOnlyItsOwnButton()
    {
        for (int level = 2; level <= 30; level++)
        {
            Game.Load(6);
            PlayerPrefs.SetInt("levels", level);
            Game.Script<NextSceneScript>().OnClickDecorationNextBtn();
            SceneManager.LoadScene(1);
            Engine.Frame();
            // Range(2, 29) covers buttons 2 to 30. Since Load starts with fresh saved keys, each
            // pass expects only its own level open.
            var open = Enumerable.Range(2, 29).Where(i => Buttons()[i].interactable);
            Assert.Equal(new[] { level }, open);
        }
    }
}
