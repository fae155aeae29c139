/*
 * Walks the stitching scene, scene 7, for shape 4. The machine and on buttons bring in the needle,
 * each stage is sewn by touching line segments with it, and then a colour and a texture are
 * chosen. OnClickOk1Btn moves from cloth to tail to middle through tailDone and middleShape. At
 * the end, GameManager holds every choice.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class StitchingTests
{
    static GameManager Manager => GameManager.Instance;

    static Color Swatch(int n) => Game.Named("color (" + n + ")").GetComponent<Image>().color;

    [Fact]
    public void ClothTailAndMiddleAreSewnColouredAndTextured()
    {
        Game.Load(7, shape: 4);
        // In play, the cutting scene sets tracedShape, as the cutting tests show, so it is set
        // here directly.
        Manager.tracedShape = 4;
        var stiching = Game.Script<stiching>();
        Assert.True(Game.Named("shape (4)").activeSelf);

        stiching.OnClickMachineBtn();
        Assert.False(Game.Sprite("hand").enabled);
        Engine.Wait(3);
        Assert.Equal(new Vector3(0.5f, 1.48f).ToString(), Game.At("machine").ToString());
        Assert.Equal(5.77f, Game.At("stichingBtn").x, 2);
        Assert.True(Game.Sprite("hand (1)").enabled);
        Assert.True(Game.Named("onBtn").GetComponent<Button>().enabled);

        stiching.OnClickOnBtn();
        Assert.True(Game.Sprite("off").enabled);
        Assert.True(Game.ColliderOn("needle"));
        Assert.True(Game.Named("stichingSound").GetComponent<AudioSource>().isPlaying);
        int line = Game.Touch("needle", 1, 130);
        Assert.Equal(4, Manager.shape);
        Assert.True(Game.Sprite("line (1)").enabled);
        line = Game.Touch("needle", line, 1);
        Assert.Equal(-1, Manager.shape);
        Assert.False(Game.Named("stichingSound").GetComponent<AudioSource>().isPlaying);
        Assert.False(Game.ColliderOn("cloth (1)"));
        Assert.Empty(Game.Named("wheel").GetComponents<iTween>());
        Engine.Wait(5);
        Assert.Equal(4, Game.At("color grid").x, 2);

        // The cloth takes the last swatch clicked, 5, not 3.
        stiching.onClickColorBtn(3);
        stiching.onClickColorBtn(5);
        Assert.Equal(Swatch(5), Game.Sprite("cloth (1)").color);
        stiching.OnClickOkBtn();
        stiching.OnClickTextrueBtn(2);
        Engine.Wait(3);
        Assert.Equal(4, Game.At("Texture grid").x, 2);
        Assert.True(Game.Sprite("texture (2)").enabled);
        Assert.False(Game.Sprite("texture (1)").enabled);
        Assert.Equal(-2.51f, Game.At("Ok1").y, 2);

        stiching.OnClickOk1Btn();
        Assert.True(Manager.tailDone);
        stiching.OnClickOnBtn();
        line = Game.Touch("needle", line, 106);
        Assert.Null(Game.Named("tailshape").GetComponent<Drag>());
        stiching.onClickColorBtn(7);
        stiching.OnClickOkBtn();
        stiching.OnClickTextrueBtn(4);
        Assert.True(Game.Sprite("tail_texture (4)").enabled);

        stiching.OnClickOk1Btn();
        Assert.True(Manager.middleShape);
        stiching.OnClickOnBtn();
        // The middle needs 110 touches: after 109, shape is still -1, and the 110th sets it back
        // to 4.
        Game.Touch("needle", line, 109);
        Assert.Equal(-1, Manager.shape);
        Game.Touch("needle", line + 109, 1);
        Assert.Equal(4, Manager.shape);
        stiching.onClickColorBtn(9);
        stiching.OnClickOkBtn();
        stiching.OnClickTextrueBtn(5);
        Assert.True(Game.Sprite("middle_texture (5)").enabled);

        stiching.OnClickOk1Btn();
        Assert.False(Manager.middleShape);
        Engine.Wait(3);
        Assert.Equal(3, Game.At("nextScene").x, 2);
        // Each stage's swatch and texture land in that stage's own GameManager field.
        Assert.Equal((Swatch(5), Swatch(7), Swatch(9)), (Manager.shapeclr, Manager.tailclr, Manager.middleClr));
        Assert.Equal((2, 4, 5), (Manager.shapeTexture, Manager.tailTexture, Manager.middleTexture));

        // The next level brings the stitching scene again: it starts on the main cloth.
        SceneManager.LoadScene(7);
        Engine.Frame();
        Game.Script<stiching>().OnClickTextrueBtn(3);
        Assert.True(Game.Sprite("texture (3)").enabled);
        Assert.Equal(3, Manager.shapeTexture);
    }
}
