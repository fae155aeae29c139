/*
 * An xUnit test plays scene 4 from first tool to last. It clicks each tool button in turn, waits
 * the simulated seconds each step needs, and checks that the next button slides to x 3.25. Along
 * the way it checks animators, sounds, particles, the marker's drawn lines and the fading
 * wrinkles.
 */
using UnityEngine;
using Xunit;

public class CuttingClothesTests
{
    static void Click(string name) => Engine.Click(Game.Named(name));

    static bool Playing(string name) => Game.Named(name).GetComponent<AudioSource>().isPlaying;

    [Fact]
    public void ToolsRevealEachOtherUpToTheNextButton()
    {
        Game.Load(4);
        Click("Rol");
        Assert.True(Game.Named("clothRoll").GetComponent<Animator>().enabled);
        Engine.Wait(7.5f);
        Assert.Equal(3.25f, Game.At("Inchitapbtn").x, 2);

        Click("Inchitapbtn");
        Engine.Wait(3);
        Assert.Equal(5.82f, Game.At("Inchitapbtn").x, 2);
        Click("inchtapback");
        Assert.True(Game.Named("inchtapback").GetComponent<Animator>().enabled);
        Assert.True(Playing("inchi tap"));
        Engine.Wait(4.1f);
        Assert.False(Playing("inchi tap"));
        // A second click after the sound has ended does not start it again.
        Click("inchtapback");
        Assert.False(Playing("inchi tap"));
        Engine.Wait(2.5f);
        Assert.Equal(3.25f, Game.At("Markerbtn").x, 2);

        Click("Markerbtn");
        Engine.Wait(3);
        Click("marker");
        Assert.False(Game.Named("marker").GetComponent<PolygonCollider2D>().enabled);
        // Only the touched line appears; line (2) stays hidden, as the scene starts all lines
        // hidden.
        Engine.Touch(Game.Named("MarkerCollider"), Game.Named("line (1)"));
        Assert.True(Game.Sprite("line (1)").enabled);
        Assert.False(Game.Sprite("line (2)").enabled);
        Engine.Wait(11.5f);
        Assert.Equal(3.25f, Game.At("Sissorbtn").x, 2);

        Click("Sissorbtn");
        Engine.Wait(3);
        Click("sissorCollider");
        Engine.Wait(9.1f);
        Assert.Equal(-3.69f, Game.At("Rol").x, 2);
        Assert.Equal(-5.4f, Game.At("inchtapback").x, 2);
        Assert.True(Game.Sprite("wrinkles").enabled);
        Engine.Wait(5);
        Assert.Equal(3.25f, Game.At("showerBtn").x, 2);

        Click("showerBtn");
        Engine.Wait(4);
        Click("Shower");
        Assert.True(Game.Named("showerParticle").GetComponent<ParticleSystem>().isPlaying);
        Engine.Wait(10.5f);
        Assert.Equal(3.25f, Game.At("ironBtn").x, 2);

        Click("ironBtn");
        Engine.Wait(4);
        Click("ironbutton");
        Engine.Wait(20);
        // Midway through ironing the wrinkles are part faded; eight seconds later their alpha is
        // fully 0.
        Assert.InRange(Game.Sprite("wrinkles").color.a, 0.1f, 0.5f);
        Engine.Wait(8);
        Assert.Equal(0, Game.Sprite("wrinkles").color.a);
        Assert.Equal(3f, Game.At("nextScene").x, 2);
    }
}
