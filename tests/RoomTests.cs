/*
 * Each test begins in the room and checks one part of it through clicks, hovers, waits and pointer
 * moves: camera panning and the door, dialogue, the iPad keypad and dial, dragging items into
 * hotbar slots, pausing, and the drawer, lamp, poster and Nessie props. Clips are checked by
 * counting printed lines such as "plays splash".
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The room, "Main scnee 1", and what it holds.</summary>
public class RoomTests : Play
{
    public RoomTests() : base("Main scnee 1")
    {
    }

    [Fact]
    public void ArrowsPanTheCameraWithinTheBounds()
    {
        // Left for 3 s and right for 5 s end near -200 and 200, up for 2 s and down for 3 s near
        // 100 and -100; each range allows about 2 units past the bound.
        Do("hover ArrowLeft", "wait 3");
        Assert.InRange(At("Camera").x, -202.1f, -199.9f);
        Do("hover ArrowRight", "wait 5");
        Assert.InRange(At("Camera").x, 199.9f, 202.1f);
        Do("hover ArrowUp", "wait 2");
        Assert.InRange(At("Camera").y, 99.9f, 102.1f);
        Do("hover ArrowDown", "wait 3");
        Assert.InRange(At("Camera").y, -102.1f, -99.9f);
    }

    [Fact]
    public void HudIsPinnedToTheCamera()
    {
        Do("hover ArrowRight", "wait 1");
        // After a second of panning right the HUD shares the camera's x and has moved past 90.
        Assert.Equal(At("Camera").x, At("HUD").x);
        Assert.True(At("HUD").x > 90);
    }

    [Fact]
    public void DoorFadesThenMovesTheCameraAndBackReturnsItEveryTime()
    {
        Do("hover Door");
        Assert.Equal("Go through the door", game.Find("HoverText").GetComponent<Text>().text);
        Assert.True(Shown("HoverText"));
        Do("leave Door");
        Assert.False(Shown("HoverText"));
        Do("click Door");
        // Counting from the click: at 1.2 s the fade has moved down and the camera has not moved,
        // by 1.5 s the camera is at x 2000, and by 2.0 s the fade object is gone. Back brings the
        // camera home within 1.5 s, and the second round repeats the same timings.
        var fade = At("Fade(Clone)");
        Do("wait 1.2");
        Assert.True(At("Fade(Clone)").y < fade.y);
        Assert.Equal(new Vector3(0, 0, -10), At("Camera"));
        Do("wait 0.3");
        Assert.Equal(new Vector3(2000, 0, -10), At("Camera"));
        Do("wait 0.5");
        Assert.Null(game.Find("Fade(Clone)"));
        Do("click Back", "wait 1.5");
        Assert.Equal(new Vector3(0, 0, -10), At("Camera"));
        Do("click Door", "wait 1.2");
        Assert.Equal(new Vector3(0, 0, -10), At("Camera"));
        Do("wait 0.3");
        Assert.Equal(new Vector3(2000, 0, -10), At("Camera"));
    }

    [Fact]
    public void DoorWithoutTheFadeMovesTheCameraAtOnce()
    {
        // With the fade off, one click moves the camera at once and spawns no fade object.
        Set(game.Find("Door").GetComponent<WindowChanger>(), "UseFadein", false);
        Do("click Door");
        Assert.Equal(new Vector3(2000, 0, -10), At("Camera"));
        Assert.Null(game.Find("Fade(Clone)"));
    }

    [Fact]
    public void DialogueOpensAndAdvancesToTheEndOfTheSet()
    {
        Do("send Intro ActivateTest");
        Assert.True(Shown("DialogueBox"));
        Assert.Equal("Where am I?", Text("DialogueText"));
        Do("click Next");
        Assert.Equal("The door is locked from the outside.", Text("DialogueText"));
        // The box stays up after the third Next and closes on the fourth.
        Do("click Next", "click Next");
        Assert.True(Shown("DialogueBox"));
        Do("click Next");
        Assert.False(Shown("DialogueBox"));
    }

    [Fact]
    public void ActivateTextIgnoresAnEqualSet()
    {
        // Setting the current set to 0 makes the Intro request equal to it, so the box stays
        // hidden.
        game.Find("Dialogue").GetComponent<DialogueTest>().CurrentDialogueSet = 0;
        Do("send Intro ActivateTest");
        Assert.False(Shown("DialogueBox"));
    }

    [Fact]
    public void IpadTurnsOnUnlocksCallsQuitsAndComesBackUnlocked()
    {
        Do("click PowerButton");
        Assert.True(Shown("PasswordScreen"));
        Do("click Key1", "click Key9");
        Assert.Equal("**", Text("Keypad"));
        // The code 1904 shows one star per digit and plays the unlock clip once.
        Do("click Key0", "click Key4");
        Assert.Equal(1, Count("plays unlocked"));
        Assert.True(Shown("AppScreen"));
        Do("click CallButton");
        Assert.True(Shown("CallScreen"));
        Assert.False(Shown("AppScreen"));
        // Quitting hides the iPad; reopening it through Tablet and the power button goes straight
        // to the app screen, and a second press turns that off.
        Do("click QuitIpad");
        Assert.False(Shown("iPad"));
        Do("click Tablet", "click PowerButton");
        Assert.True(Shown("AppScreen"));
        Do("click PowerButton");
        Assert.False(Shown("AppScreen"));
    }

    [Fact]
    public void KeypadDropsZerosClearsAWrongCodeAndUnlocksOnce()
    {
        // Four zeros on an empty keypad leave it empty and print neither verdict; 1234 then plays
        // the wrong-code clip once and clears the entry.
        Do("click PowerButton", "click Key0", "click Key0", "click Key0", "click Key0");
        Assert.Equal("", Text("Keypad"));
        Assert.Equal(0, Count("WAHWAH!") + Count("CORRECT!"));
        Do("click Key1", "click Key2", "click Key3", "click Key4");
        Assert.Equal(1, Count("plays wrong code"));
        Assert.Equal("", Text("Keypad"));
        Do("click Key1", "click Key9", "click Key0", "click Key4");
        // With IpadState forced back to 1 for a frame, a second 1904 prints CORRECT! again, yet
        // the password screen stays and the unlock clip is not replayed.
        game.Find("iPad").GetComponent<Ipadcontroller>().IpadState = 1;
        Do("wait 0.1");
        Do("click Key1", "click Key9", "click Key0", "click Key4");
        Assert.Equal(2, Count("CORRECT!"));
        Assert.True(Shown("PasswordScreen"));
        Assert.Equal(1, Count("plays unlocked"));
    }

    [Fact]
    public void DialFacesThePointerAndDials112ToTheCredits()
    {
        Do("mouse 100 -100");
        Assert.Equal(90, game.Find("Dial").transform.rotation.eulerAngles.z, 3);
        Do("touch Dial1");
        Assert.Equal("light on", game.Find("DialLight").GetComponent<Image>().sprite.name);
        // A send while Dial1 is touched records one star; untouching puts the light out.
        Do("click DialSend", "untouch Dial1");
        Assert.Equal("light off", game.Find("DialLight").GetComponent<Image>().sprite.name);
        Assert.Equal("*", Text("DialText"));
        // The first send already gave 1, so these add 1 and 2, making 112.
        Do("touch Dial1", "click DialSend", "touch Dial2", "click DialSend");
        Assert.Equal("CREDITS", game.Scene);
    }

    [Fact]
    public void AWrongNumberResetsTheDialAndPlaysItsClip()
    {
        // Three sends on Dial3 make 333 and play the wrong-number clip once; the 112 after it
        // still reaches the credits, so the dial was cleared.
        Do("touch Dial3", "click DialSend", "click DialSend", "click DialSend");
        Assert.Equal(1, Count("plays wrong number"));
        // Dial1 stays touched across two sends, giving 1 and 1, then Dial2 gives 2.
        Do("touch Dial1", "click DialSend", "click DialSend", "touch Dial2", "click DialSend");
        Assert.Equal("CREDITS", game.Scene);
    }

    [Fact]
    public void ItemFollowsThePointerGoesHomeOrIntoAFreeSlot()
    {
        var home = At("Shell");
        // The first click on Slot2 comes while nothing is held. The grabbed shell follows the
        // pointer to (30, 40), and a click on no slot sends it home within 1 s.
        Do("click Slot2", "wait 0.5", "click ShellButton", "mouse 30 40");
        Assert.Equal(new Vector3(30, 40, 0), At("Shell"));
        Do("wait 0.5", "click", "wait 1");
        Assert.Equal(home, At("Shell"));
        Do("click ShellButton", "mouse 30 40", "wait 0.5");
        // Setting mouseDown and stepping the engine directly holds the button for ten frames of
        // 0.14 s, 1.4 s in all; the shell must end at home with nothing grabbed.
        Input.mouseDown = true;
        for (int frame = 0; frame < 10; frame++)
            Engine.Step(0.14f);
        Assert.Equal(home, At("Shell"));
        Assert.Null(game.Find("Hotbar").GetComponent<Hotbar>().grabbedItem);
        // Dropped on Slot1 the shell stays on it a further second; the coin then goes into Slot2.
        Do("click ShellButton", "wait 0.5", "click Slot1", "wait 1");
        Assert.Equal(At("Slot1"), At("Shell"));
        Do("wait 1");
        Assert.Equal(At("Slot1"), At("Shell"));
        Do("click CoinButton", "wait 0.5", "click Slot2", "wait 1");
        Assert.Equal(At("Slot2"), At("Coin"));
    }

    [Fact]
    public void ATakenSlotRefusesAndPickingFromTheSlotFreesIt()
    {
        var coinHome = At("Coin");
        // With the shell in Slot1 the coin is refused and goes home; taking the shell out and
        // dropping it elsewhere frees Slot1 for the coin.
        Do("click ShellButton", "wait 0.5", "click Slot1", "wait 1");
        Do("click CoinButton", "wait 0.5", "click Slot1", "wait 1");
        Assert.Equal(coinHome, At("Coin"));
        Do("click ShellButton", "wait 0.5", "click", "wait 1");
        Do("click CoinButton", "wait 0.5", "click Slot1", "wait 1");
        Assert.Equal(At("Slot1"), At("Coin"));
    }

    [Fact]
    public void EscapeAndTheButtonsPauseAndResumeAndTitleRunsTimeAgain()
    {
        // Escape toggles the pause menu and the time scale between 0 and 1, the pause button and
        // Resume do the same, and leaving to the title sets the scale back to 1.
        Do("key Escape");
        Assert.Equal(0, Time.timeScale);
        Assert.True(Shown("PauseMenu"));
        Do("key Escape");
        Assert.Equal(1, Time.timeScale);
        Assert.False(Shown("PauseMenu"));
        Do("click PauseButton");
        Assert.Equal(0, Time.timeScale);
        Do("click Resume");
        Assert.Equal(1, Time.timeScale);
        Do("click PauseButton", "click ToTitle");
        Assert.Equal("StartMenu", game.Scene);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void KeyUnlocksTheDrawerWhichThenOpensAndCloses()
    {
        // Before the key is used the drawer does not open. Clicking the key hides its sprite and
        // plays its clip at once, and the key object is gone between 0.7 and 1.0 s later.
        Do("click Drawer");
        Assert.False(Shown("DrawerOpen"));
        Do("click DrawerKey");
        Assert.False(game.Find("DrawerKey").GetComponent<SpriteRenderer>().enabled);
        Assert.Equal(1, Count("plays key turns"));
        Do("wait 0.7");
        Assert.NotNull(game.Find("DrawerKey"));
        Do("wait 0.3");
        Assert.Null(game.Find("DrawerKey"));
        Do("click Drawer");
        Assert.True(Shown("DrawerOpen"));
        Do("click Drawer");
        Assert.False(Shown("DrawerOpen"));
    }

    [Fact]
    public void LampTogglesOnHoverAndPosterSwapsForTheSafe()
    {
        // Each hover toggles the light and leaving does not: on, then off after a leave and a
        // second hover.
        Do("hover Lamp");
        Assert.True(Shown("LampLight"));
        Do("leave Lamp", "hover Lamp");
        Assert.False(Shown("LampLight"));
        Do("click Poster");
        Assert.False(Shown("Poster"));
        Assert.True(Shown("Safe"));
    }

    [Fact]
    public void NessieShowsOnAMatchCloudBobsAndSplashPlaysAfterThreeSeconds()
    {
        var nessie = game.Find("Nessie").GetComponent<NessieEasterEgg>();
        var sprite = game.Find("Nessie").GetComponent<SpriteRenderer>();
        // With ShowNumber at 240 Nessie stays hidden through 5 s, in which the timer must have
        // started over below 1.
        Set(nessie, "ShowNumber", 240f);
        Do("wait 5");
        Assert.True((float)Field(nessie, "Timer") < 1);
        Assert.False(sprite.enabled);
        // Copying the current random draw into ShowNumber shows Nessie within 0.1 s.
        Set(nessie, "ShowNumber", Field(nessie, "RandomNum"));
        Do("wait 0.1");
        Assert.True(sprite.enabled);

        var heights = new List<float>();
        // 157 steps of 0.02 s cover 3.14 s; the cloud must swing over 35 units, stay within 280 to
        // 320 and end within 3 of where it began.
        for (int i = 0; i < 157; i++)
        {
            Do("wait 0.02");
            heights.Add(At("Cloud").y);
        }
        Assert.True(heights.Max() - heights.Min() > 35);
        Assert.All(heights, height => Assert.InRange(height, 280, 320));
        Assert.InRange(heights[^1], heights[0] - 3, heights[0] + 3);
        Set(game.Find("Cloud").GetComponent<WobbleWobble>(), "scaling", true);
        Do("wait 0.5");
        Assert.Equal(game.Find("Cloud").transform.localScale.y, game.Find("Cloud").transform.localScale.z);

        // The splash shows by 2.7 s after the stone click with no clip yet; by 3 s the splash and
        // stone are hidden and the clip has played once.
        Do("click Stone", "wait 2.7");
        Assert.True(Shown("Splash"));
        Assert.Equal(0, Count("plays splash"));
        Do("wait 0.3");
        Assert.False(Shown("Splash"));
        Assert.False(Shown("Stone"));
        Assert.Equal(1, Count("plays splash"));
    }
}
