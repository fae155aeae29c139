/*
 * Checks the decoration scene, scene 8, and the scene loaded by index 6. The first test puts
 * colours, textures and shape 6 into GameManager, loads scene 8, and expects the garment rebuilt
 * from those values. It then walks the five accessory grids: OnClickBtn shows one grid, a grid
 * click picks one item, and MoveOkDown unlocks the next button. The second test checks when
 * NextScene arrives.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class DecorationTests
{
    static GameManager Manager => GameManager.Instance;

    static float Height(string name)
    {
        // Waits a tenth of a second before reading y, giving the renderer time to move after a
        // pick.
        Engine.Wait(0.1f);
        return Game.At(name).y;
    }

    [Fact]
    public void GarmentIsRebuiltAndFiveGridsUnlockInOrder()
    {
        // GameManager values set after this load are read when scene 8 loads, as tail_cr,
        // middle_cr, cloth1, the enabled textures and dress (6) confirm.
        Game.Load(6, shape: 6);
        (Manager.tailclr, Manager.middleClr, Manager.shapeclr) = (new Color(1, 0, 0), new Color(0, 1, 0), new Color(0, 0, 1));
        (Manager.tailTexture, Manager.middleTexture, Manager.shapeTexture) = (3, 4, 5);
        SceneManager.LoadScene(8);
        Engine.Frame();
        Assert.Equal(new Color(1, 0, 0), Game.Sprite("tail_cr").color);
        Assert.Equal(new Color(0, 1, 0), Game.Sprite("middle_cr").color);
        Assert.Equal(new Color(0, 0, 1), Game.Sprite("cloth1").color);
        Assert.True(Game.Sprite("tail_texture (3)").enabled && Game.Sprite("middle_texture (4)").enabled && Game.Sprite("texture (5)").enabled);
        Assert.False(Game.Sprite("texture (1)").enabled);
        Assert.True(Game.Named("dress (6)").activeSelf);
        Assert.NotEmpty(Game.Named("1 (5)").GetComponents<iTween>());

        var scene = Game.Script<DecoratonScene>();
        scene.OnClickBtn(1);
        // Only Grid[1] of Grid[1] to Grid[5] may be active after the first button.
        Assert.Equal(new[] { 1 }, Enumerable.Range(1, 5).Where(g => scene.Grid[g].activeSelf));
        Assert.False(Game.Sprite("1 (1)").enabled);
        scene.onclickNeckles("necklus (3)");
        // Each necklace sits at its own height: 3 gives 0.274, 8 gives 0.03 and 5 gives 0.18. The
        // last pick also sets the sprite.
        Assert.Equal(0.274f, Height("necklesRenderer"), 3);
        scene.onclickNeckles("necklus (8)");
        Assert.Equal(0.03f, Height("necklesRenderer"), 3);
        scene.onclickNeckles("necklus (5)");
        Assert.Equal(0.18f, Height("necklesRenderer"), 3);
        Assert.Equal("necklus (5)", Game.Sprite("necklesRenderer").sprite.name);
        Engine.Wait(3);
        Assert.Equal(-2.46f, Game.At("okBtn").y, 2);
        scene.MoveOkDown();
        Assert.True(Game.Sprite("1 (2)").enabled);
        Assert.True(Game.Named("bracletBtn").GetComponent<Button>().enabled);
        // MoveOkDown unlocks only the next button, so lenseBtn stays off until the bracelet step
        // is confirmed.
        Assert.False(Game.Named("lenseBtn").GetComponent<Button>().enabled);

        scene.OnClickBtn(2);
        scene.OnClickBresletsGrid("braslet (2)");
        Assert.Equal("braslet (2)", Game.Sprite("brasletRenderer").sprite.name);
        scene.MoveOkDown();
        Assert.True(Game.Named("lenseBtn").GetComponent<Button>().enabled);

        scene.OnClickBtn(3);
        scene.onclickLenseGrid("lense (4)");
        Assert.Equal("lense (4)", Game.Sprite("lenseRenderer").sprite.name);
        scene.MoveOkDown();
        Assert.True(Game.Named("HairBtn").GetComponent<Button>().enabled);

        scene.OnClickBtn(4);
        scene.OnClickHairGrid(2);
        // Picking 7 after 2 must leave hair 7 as the only one shown.
        scene.OnClickHairGrid(7);
        Assert.Equal(new[] { 7 }, Enumerable.Range(1, 10).Where(h => scene.hair[h].activeSelf));
        scene.MoveOkDown();
        Assert.True(Game.Named("tailBtn").GetComponent<Button>().enabled);

        scene.OnClickBtn(5);
        scene.OnClickTailGrid(10);
        Assert.Equal(new[] { 10 }, Enumerable.Range(1, 10).Where(t => scene.tail[t].activeSelf));
        // A new pick replaces the earlier one, so only 3 remains after 10.
        scene.OnClickTailGrid(3);
        Assert.Equal(new[] { 3 }, Enumerable.Range(1, 10).Where(t => scene.tail[t].activeSelf));
        scene.MoveOkDown();
        // After the fifth grid the last marker hides, and NextScene arrives by 4 s.
        Assert.False(Game.Sprite("1 (5)").enabled);
        Engine.Wait(4);
        Assert.Equal(-2.46f, Game.At("nextScene").y, 2);
    }

    [Fact]
    public void DanceBringsInItsButton()
    {
        Game.Load(6);
        // The object must be absent both through Engine.Named and through GameObject.Find.
        Assert.Null(Engine.Named("b.g56"));
        Assert.Null(GameObject.Find("b.g56"));
        Assert.True(Game.Logged("banner BottomRight"));
        // NextScene is still absent at 4.9 s and in place at y 1.9 by 6.9 s, with an iTween on it.
        Engine.Wait(4.9f);
        Assert.Null(Engine.Named("NextScene"));
        Engine.Wait(2);
        Assert.Equal(1.9f, Game.At("NextScene").y, 2);
        Assert.NotEmpty(Game.Named("NextScene").GetComponents<iTween>());
    }
}
