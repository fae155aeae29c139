/*
 * xUnit tests drive scenes 2 and 3 through simulated time and mouse input, then check where
 * objects stand, their scale, sprites, sounds and colours. Each test loads its own scene, so the
 * tests share no state through the scene.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CounterTests
{
    /// <summary>
    /// Both values are rounded to two decimals before comparing, so 0.24 accepts anything that
    /// rounds to 0.24.
    /// </summary>
    static void Near(float expected, float actual) => Assert.Equal(expected, actual, 2);

    [Fact]
    public void IntroBodyWalksInThenOutAndBringsTheNextButton()
    {
        Game.Load(2);
        Engine.Wait(1);
        Near(0.24f, Game.At("body").x);
        Engine.Wait(9.1f);
        Assert.True(Game.At("body").x < 1);
        Engine.Wait(10);
        Near(8.24f, Game.At("body").x);
        Engine.Wait(3.1f);
        Near(3, Game.At("nextScene").x);
    }

    [Fact]
    public void CounterBringsTheDressAndTakesAColour()
    {
        Game.Load(3);
        GameManager.Instance.shape = 5;
        Engine.Wait(4.05f);
        Near(-0.74f, Game.At("character2").x);
        Assert.True(Game.Sprite("card").enabled);
        Engine.Wait(2);
        Assert.InRange(Game.Named("arm").transform.localScale.x, 1.19f, 1.2f);
        Assert.True(Game.Named("selection-4").GetComponent<AudioSource>().isPlaying);
        Engine.Wait(2.1f);
        Near(1, Game.Named("arm").transform.localScale.x);
        Assert.False(Game.Sprite("card").enabled);
        Assert.True(Game.Named("dress (5)").activeSelf);
        Assert.False(Game.Named("dress (2)").activeSelf);
        Engine.Wait(5);
        // Vectors are compared as text because ToString rounds to two decimals, while struct
        // equality would demand exact floats.
        Assert.Equal(new Vector3(4.14f, -0.24f).ToString(), Game.At("grid").ToString());

        var counter = Game.Script<CounterScene>();
        counter.onClickColorBtn(4);
        Engine.Wait(3);
        // The stub gives "color (4)" the colour (148, 108, 212)/255, distinct from "color (7)", so
        // this proves the chosen button's colour was taken.
        Assert.Equal(Game.Named("color (4)").GetComponent<Image>().color, Game.Sprite("1").color);
        Assert.Equal(new Vector3(1.24f, -2.51f).ToString(), Game.At("Ok").ToString());
        counter.onClickColorBtn(7);
        Assert.Equal(Game.Named("color (7)").GetComponent<Image>().color, Game.Sprite("1").color);

        counter.OnClickOkBtn();
        Engine.Wait(4);
        Near(7.36f, Game.At("grid").x);
        Near(-4.251f, Game.At("Ok").y);
        Assert.Equal(new Vector3(3.36f, -2.54f).ToString(), Game.At("nextScene").ToString());
        Near(1.2f, Game.Named("nextScene").transform.localScale.x);
    }

    [Fact]
    public void ColourWheelTurnsWithTheMouseAndSpinsWhilePressed()
    {
        Game.Load(3);
        var grid = Game.Named("outer-grid").transform;
        Engine.MouseDown(new Vector3(0, 1));
        // The pointer goes from 90° to 120° about the origin, so the wheel turns by that 30°
        // difference.
        Engine.MouseMove(new Vector3(-0.5f, (float)Math.Sqrt(3) / 2));
        Near(30, grid.eulerAngles.z);
        Engine.MouseUp();
        // Once the button is released, moving the mouse no longer turns the wheel.
        Engine.MouseMove(new Vector3(0, -1));
        Near(30, grid.eulerAngles.z);

        Engine.MouseDown(Game.Named("outer-grid"));
        Engine.Wait(1);
        Engine.MouseUp();
        float stopped = grid.eulerAngles.z;
        Assert.InRange(stopped, 335, 345);
        Engine.Wait(1);
        // The spin stops on release: a second later the angle has not moved.
        Assert.Equal(stopped, grid.eulerAngles.z);
    }
}
