/*
 * Plays the game through text commands sent to Program.Do ("enter", "exit", "wait", "look") and
 * checks the resulting scene objects, UI text and console output. Each test starts with Open,
 * which relaunches the program and can delete the saved prefs so the run behaves as a first
 * launch. Gaze and Use build the dwell-based interaction from those commands, and Seen captures
 * what the game logs while an action runs. Parallel runs are switched off because tests share the
 * global object list, Console.Out, the prefs file and the static Program and Engine state.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// What the game does, played through the start's scenes and commands as a player would.
/// </summary>
public class GameTests
{
    /// <summary>
    /// Looks an object up by name in the global object list; the intro test relies on this giving
    /// null while the object does not exist yet.
    /// </summary>
    static GameObject Find(string name) => GameObject.all.Find(o => o.name == name);
    static string TextOf(string name) => Find(name).GetComponent<Text>().text;
    /// <summary>
    /// Slot names are 1-based, so SlotOf(1) is the object named "Slot1".
    /// </summary>
    static Slot SlotOf(int i) => Find("Slot" + i).GetComponent<Slot>();

    static void Run(params string[] lines)
    {
        foreach (string line in lines) Program.Do(line);
    }
    /// <summary>
    /// A gaze of 2.1 seconds passes the dwell time, while the 1.5-second glance in
    /// GlanceShorterThanTheDwellDoesNothing triggers nothing; the final exit leaves the object so
    /// the next gaze starts fresh.
    /// </summary>
    static void Gaze(string name) => Run("enter " + name, "wait 2.1", "exit " + name);
    /// <summary>Picks up an item, equips it from its slot and uses it on an element.</summary>
    static void Use(string pickup, string element, int slot = 1)
    {
        Gaze(pickup);
        Run("enter Inventory");
        // The inventory is entered first because its canvas only shows while it is gazed, and
        // gazing a slot equips that slot's item.
        Gaze("Slot" + slot);
        Run("exit Inventory");
        // The item is not removed by equipping; TheRightItemMakesEachElementActAndLeavesItsSlot
        // shows the slot frees only when the right element is gazed.
        Gaze(element);
    }
    static string Seen(Action play)
    {
        // The previous writer is restored in finally, so a failing action cannot leave later tests
        // writing into a stale StringWriter.
        TextWriter console = Console.Out;
        StringWriter seen = new StringWriter();
        Console.SetOut(seen);
        try { play(); }
        finally { Console.SetOut(console); }
        return seen.ToString();
    }
    static void Open(string scene, bool firstLaunch = true)
    {
        // Deleting the prefs file drops any saved language, so the menu opens in Spanish; passing
        // firstLaunch false keeps the saved choice.
        if (firstLaunch) File.Delete(Application.dataPath + "/PlayerPrefs.json");
        Program.Launch();
        // Launch alone ends up in the Intro scene, so any other scene is requested afterwards.
        if (scene != "Intro") SceneManager.LoadSceneAsync(scene);
        // The short wait lets the requested scene load before the test acts on its objects.
        Run("wait 0.1");
    }

    [Fact]
    public void IntroAsksForAnAdBlackensTheScreenAndLoadsTheMenu()
    {
        string seen = Seen(() => Open("Intro"));
        Assert.Contains("ad requested", seen);
        // At 2.1 seconds the loader is black with white text but the menu is not there yet; it
        // appears by 4.1 seconds.
        Run("wait 2.1");
        Assert.Equal(Color.black, Find("LoaderImage").GetComponent<Image>().color);
        Assert.Equal(Color.white, Find("LoaderText").GetComponent<Text>().color);
        Assert.Null(Find("Play"));
        Run("wait 2");
        Assert.NotNull(Find("Play"));
    }

    [Fact]
    public void MenuButtonsShowTheirMessageAndActAfterTheDwell()
    {
        Open("Menu");
        Run("enter Credits");
        Assert.Equal("Créditos", TextOf("Hint"));
        Assert.False(Find("CreditsCanvas").activeSelf);
        // The canvas opens only once the dwell has passed, not when the gaze begins.
        Run("wait 2.1", "exit Credits");
        Assert.True(Find("CreditsCanvas").activeSelf);
        Gaze("Language");
        Assert.False(Find("CreditsCanvas").activeSelf);
        Assert.True(Find("LanguageCanvas").activeSelf);
        Gaze("Exit");
        Assert.True(Engine.quit);
        // The program is opened again after Exit set the quit flag, so Play can be tested from a
        // fresh menu.
        Open("Menu");
        Gaze("Play");
        Run("wait 2");
        Assert.NotNull(Find("Footprint1"));
    }

    [Fact]
    public void LanguageSwitchesEveryShownTextAndIsKeptForTheNextLaunch()
    {
        Open("Menu");
        Assert.Equal("Jugar", TextOf("Play"));
        Gaze("Language");
        Gaze("English");
        Assert.Equal("Play", TextOf("Play"));
        Assert.Equal("Exit", TextOf("Exit"));
        // Reopening without deleting prefs shows the language chosen in the previous launch.
        Open("Menu", firstLaunch: false);
        Assert.Equal("Credits", TextOf("Credits"));
        Assert.Equal("Localized text not found", LocalizationManager.Instance.GetLocalizedValue("no_such_key"));
    }

    [Fact]
    public void WalkingMovesThePlayerAndOpensTheNextFootprint()
    {
        Open("Level");
        Gaze("Footprint1");
        // Only the next footprint keeps its collider, which forces the walk to follow the
        // footprints in order.
        Assert.Equal(new Vector3(0, 1, 2), Find("Player").transform.position);
        Assert.True(Find("Footprint2").GetComponent<Collider>().enabled);
        Assert.False(Find("Footprint1").GetComponent<Collider>().enabled);
    }

    [Fact]
    public void EventTextsShowAndFadeOut()
    {
        Open("Level");
        // The opening hint is up by 0.8 seconds, half faded at 2.3, hidden by 3.9, and its alpha
        // is reset to 1 so a later hint shows fully opaque.
        Run("wait 0.8");
        Assert.Equal("Mira una huella para caminar", TextOf("Hint"));
        Run("wait 1.5");
        Assert.InRange(Find("Hint").GetComponent<Text>().color.a, 0.1f, 0.9f);
        Run("wait 1.6");
        Assert.False(Find("Hint").activeSelf);
        Assert.Equal(1, Find("Hint").GetComponent<Text>().color.a);
        Gaze("Footprint1");
        Assert.False(Find("Hint").activeSelf);
        // Footprint1 raises no hint, while reaching Footprint2 shows the next one.
        Gaze("Footprint2");
        Assert.True(Find("Hint").activeSelf);
        Assert.Equal("Algo brilla en la sala", TextOf("Hint"));
    }

    [Fact]
    public void PickUpFillsASlotAndTheInventoryShowsOnGaze()
    {
        Open("Level");
        Gaze("Hammer");
        Assert.False(Find("Hammer").activeSelf);
        Assert.False(Find("InventoryCanvas").activeSelf);
        Run("enter Inventory");
        Assert.True(Find("Slot1Image").activeSelf);
        Assert.Equal("Hammer", Find("Slot1Image").GetComponent<Image>().sprite.name);
        Gaze("Slot1");
        Assert.True(Find("Hammer").GetComponent<ElementPickUp>().item.isEquiped);
        // After turning the view 90 degrees the inventory's rotation follows, checked as (90, 0,
        // -90).
        Run("exit Inventory", "look 90", "wait 0.1");
        Assert.False(Find("InventoryCanvas").activeSelf);
        Assert.Equal(new Vector3(90, 0, -90), Find("Inventory").transform.rotation.eulerAngles);
    }

    [Fact]
    public void TheRightItemMakesEachElementActAndLeavesItsSlot()
    {
        Open("Level");
        string seen = Seen(() =>
        {
            Use("Hammer", "Crate");
            Use("Key", "Box");
            Use("SmallKey", "Cabinet");
            Use("Gun", "Zombie");
            Use("Book", "Shelf");
            Use("Crowbar", "Planks");
            Use("Knife", "Rope");
            // Gazing the cut rope picks it up into slot 1, so the door key that follows goes to
            // slot 2.
            Gaze("Rope");
            Use("DoorKey", "Door", 2);
            Assert.False(SlotOf(1).isFreeSlot());
            Assert.True(SlotOf(2).isFreeSlot());
            // The wait lets the door's scene change finish, which shows up in the log as the Menu
            // load.
            Run("wait 2.1");
        });
        foreach (string line in new[] { "CrateBroken shown", "Lid hidden", "Box: EventTrigger destroyed", "Gun: collider on",
            "Zombie animator: Dead", "Zombie: BoxCollider destroyed", "Filing animator: Open", "Plank2: falls",
            "DoorBack: collider on", "Rope hidden", "scene Menu loaded" })
            Assert.Contains(line, seen);
        // No logged line may mention an exception across the whole sequence.
        Assert.DoesNotContain("exception", seen);
    }

    [Fact]
    public void RunesSwitchTheRadioOnWhichThenOpensTheWoodenDoorOnce()
    {
        Open("Level");
        // One rune alone leaves the radio dead; the rope as the second rune turns it on.
        Use("Rune1", "RuneSpot");
        Gaze("Radio");
        Assert.Equal("La radio no funciona", TextOf("Hint"));
        Use("Knife", "Rope");
        string seen = Seen(() => Use("Rope", "RuneSpot"));
        Assert.Contains("Radio plays", seen);
        Assert.False(Find("RuneSpot").GetComponent<Collider>().enabled);
        seen = Seen(() => Gaze("Radio"));
        Assert.Contains("Radio stops", seen);
        Assert.Contains("DoorWood animator: OpenDoor", seen);
        // A third gaze reports no hit, so the wooden door opens only once.
        Assert.Contains("Radio is not hit", Seen(() => Gaze("Radio")));
        Gaze("DoorWood");
        Run("wait 2.1");
        Assert.NotNull(Find("Play"));
    }

    [Fact]
    public void GlanceShorterThanTheDwellDoesNothing()
    {
        Open("Level");
        Run("enter Hammer", "wait 1.5", "exit Hammer", "wait 2");
        Assert.True(Find("Hammer").activeSelf);
        Assert.True(SlotOf(1).isFreeSlot());
    }

    [Fact]
    public void WrongOrNoItemShowsTheHintAndKeepsTheSlot()
    {
        Open("Level");
        // Waiting 4 seconds lets the opening hint fade, so the assert reads the hint raised by the
        // crate.
        Run("wait 4");
        Gaze("Crate");
        Assert.Equal("Necesitas otro objeto", TextOf("Hint"));
        // The hammer is the wrong item for the box, so the slot stays full and the lid stays.
        Use("Hammer", "Box");
        Assert.False(SlotOf(1).isFreeSlot());
        Assert.True(Find("Lid").activeSelf);
        Assert.True(Find("Hint").activeSelf);
    }

    [Fact]
    public void FullInventoryDropsTheItem()
    {
        Open("Level");
        // Four pickups fill every slot; the fifth, the crowbar, still leaves the scene but is not
        // stored.
        foreach (string pickup in new[] { "Hammer", "Key", "Book", "Knife", "Crowbar" }) Gaze(pickup);
        Assert.False(Find("Crowbar").activeSelf);
        Run("enter Inventory");
        // Slots fill in pickup order, from 1 to 4.
        Assert.Equal(new[] { "Hammer", "Key", "Book", "Knife" },
            Enumerable.Range(1, 4).Select(i => Find("Slot" + i + "Image").GetComponent<Image>().sprite.name));
    }

    [Fact]
    public void MetalDoorOpensOnTheThirdCoinOnly()
    {
        Open("Level");
        Run("wait 4");
        Gaze("DoorMetal");
        Assert.Equal("La puerta está cerrada", TextOf("Hint"));
        Use("Coin1", "CoinSlot");
        Use("Coin2", "CoinSlot");
        Assert.False(Find("DoorMetal").GetComponent<ElementOpenDoorMetal>().isOpen);
        string seen = Seen(() => Use("Coin3", "CoinSlot"));
        // Only the third coin turns the lamp green and disables the coin slot.
        Assert.Contains("LampMaterial colour RGBA(0, 1, 0, 1)", seen);
        Assert.False(Find("CoinSlot").GetComponent<Collider>().enabled);
        Gaze("DoorMetal");
        Run("wait 2.1");
        Assert.NotNull(Find("Play"));
    }

    [Fact]
    public void SafeOpensOnTheThirdMaskOnly()
    {
        Open("Level");
        Use("Mask1", "MaskSpot");
        Use("Mask2", "MaskSpot");
        Assert.True(Find("Safe").GetComponent<Collider>().enabled);
        Assert.Contains("Safe animator: Open", Seen(() => Use("Mask3", "MaskSpot")));
        Assert.False(Find("Safe").GetComponent<Collider>().enabled);
    }

    [Fact]
    public void SkullStepsDriveTheGateAndTheFiling()
    {
        Open("Level");
        string seen = Seen(() => { for (int i = 0; i < 4; i++) Gaze("Skull"); });
        // Only animator lines are kept, trimmed, so their order can be compared: steps 1 and 2
        // open and close the gate, steps 2 and 3 do the same for the filing.
        string[] animations = seen.Split('\n').Where(l => l.Contains("animator")).Select(l => l.Trim()).ToArray();
        Assert.Equal(new[] { "Skull animator: pos_1", "Gate animator: Open", "Skull animator: pos_2",
            "Gate animator: Close", "Filing animator: Open", "Skull animator: pos_3",
            "Filing animator: Close", "Skull animator: pos_4" }, animations);
    }
}
