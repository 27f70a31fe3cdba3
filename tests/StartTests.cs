/*
 * Checks the start screens and the NumericType value wrapper. The loading test covers the slider
 * and the interstitial, the menu test the rate, privacy and exit panels. Comparisons hold only
 * between values of one underlying type. Calls the game makes to the platform are read back from
 * the console output Play captures.
 */
using System;
using Exceptions;
using UnityEngine;
using Xunit;

public class StartTests : Play
{
    [Fact]
    public void LoadingFillsItsSliderAndLoadsTheMenuAfterAnInterstitial()
    {
        BTCMLoading loading = Game.BuildLoading();
        Run(1);
        Assert.Contains("UnityMainActivity.showInsert()", Log);
        // After one second the slider sits between 0.2 and 0.3; four seconds more reach the menu.
        Assert.InRange(loading.slider.value, 0.2f, 0.3f);
        Run(4);
        Assert.Equal("MainMenu", Scene);
    }

    [Fact]
    public void MenuPlaysRatesShowsPrivacyAndExits()
    {
        GameObject menu = Game.BuildMenu();
        menu.SendMessage("Rate");
        Run(1);
        Assert.Equal(0.9f, GameObject.Find("RateUsPanel").transform.localScale.x, 3);
        menu.SendMessage("YesRateApp");
        Assert.Contains("Application.OpenURL https://play.google.com/store/apps/details?id=", Log);
        menu.SendMessage("Privacy");
        menu.SendMessage("VisitSite");
        Run(1);
        Assert.Equal(0.9f, GameObject.Find("PrivacyPanel").transform.localScale.x, 3);
        Assert.Contains("Application.OpenURL https://privacy.example/policy.html", Log);
        // Escape opens the exit panel to full scale; NoExit shrinks it back to zero.
        Engine.KeyUp(KeyCode.Escape);
        Run(1.1f);
        Assert.Equal(1f, GameObject.Find("ExitPanel").transform.localScale.x, 3);
        menu.SendMessage("NoExit");
        Run(1.1f);
        Assert.Equal(0f, GameObject.Find("ExitPanel").transform.localScale.x, 3);
        // Starting play must show exactly one more interstitial than were shown before.
        int inserts = Count("UnityMainActivity.showInsert()");
        menu.SendMessage("ClickButtoPlay");
        Engine.Frame(Game.Step);
        Assert.Equal("SelectionScene", Scene);
        Assert.Equal(inserts + 1, Count("UnityMainActivity.showInsert()"));
    }

    [Fact]
    public void NumericTypeComparesValuesOfOneTypeAndRejectsOthers()
    {
        Assert.True(new NumericType(3) == new NumericType(3));
        Assert.True(new NumericType(2.5) < new NumericType(4.0));
        Assert.True(new NumericType((byte)7) >= new NumericType((byte)7));
        Assert.True(new NumericType(5L) != new NumericType(6L));
        Assert.True(new NumericType(42).Equals(42));
        Assert.False(new NumericType(42).Equals(43));
        Assert.False(new NumericType(42).Equals((NumericType)null));
        Assert.False(new NumericType(42) == null);
        Assert.True(null != new NumericType(42));
        // An int against a long throws InvalidCastException, a string is refused at construction,
        // and null never equals a value.
        Assert.Throws<InvalidCastException>(() => new NumericType(1) < new NumericType(1L));
        Assert.Throws<NumericTypeExpectedException>(() => new NumericType("3"));
    }
}
