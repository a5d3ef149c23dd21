/*
 * Each test starts a scene through Play, drives it with text commands such as clicks, waits and
 * key presses, and checks the scene name, positions or angles that follow. Tests that need another
 * scene call Start again, which replaces the game the constructor built.
 */
using UnityEngine;
using Xunit;

/// <summary>The scenes around the room: the title menu, the slide puzzle and the credits.</summary>
public class MenuTests : Play
{
    public MenuTests() : base("StartMenu")
    {
    }

    [Fact]
    public void StartLoadsThePuzzleAndQuitQuits()
    {
        Do("click Start");
        Assert.Equal("SlidePuzzle", game.Scene);
        Start("StartMenu");
        Do("click Quit");
        Assert.True(Engine.HasQuit);
    }

    [Fact]
    public void TitleRocksAndMusicOutlivesLoads()
    {
        var angles = new System.Collections.Generic.List<float>();
        for (int i = 0; i < 20; i++)
        {
            Do("wait 0.2");
            angles.Add(game.Find("Title").transform.rotation.eulerAngles.z);
        }
        // Twenty samples 0.2 s apart span 4 s: some sample must tilt past 20 degrees, and one of
        // the last ten must sit below 2, which with angles kept from 0 to 360 means just past zero
        // on the positive side.
        Assert.Contains(angles, a => a > 20);
        Assert.Contains(angles.GetRange(10, 10), a => a < 2);
        Do("click Start");
        Assert.NotNull(game.Find("Music"));
    }

    [Fact]
    public void CreditsGoBackAfterMaxTimerOrOnAClick()
    {
        Start("CREDITS");
        // Start has already waited 0.1 s, so the credits are still up at 9.8 s and gone by 10.1 s.
        Do("wait 9.7");
        Assert.Equal("CREDITS", game.Scene);
        Do("wait 0.3");
        Assert.Equal("StartMenu", game.Scene);
        Start("CREDITS");
        Do("click");
        Assert.Equal("StartMenu", game.Scene);
    }

    [Fact]
    public void SlidePuzzleLaysOutMovesAndLoadsTheRoomWhenSolved()
    {
        Start("SlidePuzzle");
        // Tiles stand 250 apart; Tile1 is not beside the blank, so its click changes nothing,
        // while Tile5 swaps places with the blank.
        Assert.Equal(new Vector3(100, 600, 0), At("Tile1"));
        Assert.Equal(new Vector3(600, 350, 0), At("Blank"));
        Do("click Tile1");
        Assert.Equal(new Vector3(100, 600, 0), At("Tile1"));
        Do("click Tile5");
        Assert.Equal(new Vector3(600, 350, 0), At("Tile5"));
        Assert.Equal(new Vector3(350, 350, 0), At("Blank"));
        Do("click Tile4", "click Tile1");
        Assert.Equal("Main scnee 1", game.Scene);
    }

    [Fact]
    public void TheDefaultLayoutSolvesAfterAClickOnTheBlank()
    {
        // The game is built without Start's first 0.1 s step, so the scene's piece order is
        // replaced by the order a new SlidePuzzle starts with before any frame runs.
        game = new Game("SlidePuzzle");
        Set(game.Find("Puzzle").GetComponent<SlidePuzzle>(), "puzlePieceOrder", new SlidePuzzle().puzlePieceOrder);
        Do("wait 0.1", "click Blank");
        foreach (var tile in new[] { 3, 2, 4, 1, 5, 4, 2, 3, 1, 2, 4, 5, 2, 1 })
            Do("click Tile" + tile);
        Assert.Equal("Main scnee 1", game.Scene);
    }

    [Fact]
    public void SlidePuzzleMovesNoPieceAcrossRowsAndPSkips()
    {
        Start("SlidePuzzle");
        // After Tile5 and Tile3 the blank is at (100, 350); Tile2 at (600, 600) ends the row
        // above, next to the blank in order but not on the grid, so it must stay.
        Do("click Tile5", "click Tile3");
        Assert.Equal(new Vector3(100, 350, 0), At("Blank"));
        Do("click Tile2");
        Assert.Equal(new Vector3(600, 600, 0), At("Tile2"));
        Do("key p");
        Assert.Equal("Main scnee 1", game.Scene);
    }

    [Fact]
    public void FaceEntityGivesDegreesClockwiseFromUp()
    {
        var rotation = new GameObject("Pointer").AddComponent<MouseRotation>();
        Assert.Equal(90, rotation.faceEntity(1, 0, 0, 0), 3);
        Assert.Equal(180, rotation.faceEntity(0, -1, 0, 0), 3);
        Assert.Equal(270, rotation.faceEntity(-1, 0, 0, 0), 3);
    }
}
