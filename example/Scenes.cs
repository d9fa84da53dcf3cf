// The start's scene builders: what the engine's scene files would hold, made with the real src/
// components and their fields set as the editor would (private [SerializeField] ones by reflection).
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Shared across builders: Player and Loader set them, and later steps of MenuScene and
    /// LevelScene read them, so those calls must come first; until a builder sets them again they
    /// refer to objects of an earlier scene, which may already be destroyed.
    /// </summary>
    static Text hint;
    static LoaderScene loader;
    static PlayerController player;
    static Camera camera;

    /// <summary>
    /// Every builder runs inside SceneManager.LoadSceneAsync while Engine.loading is true, so
    /// nothing prints and no Awake or OnEnable runs until the whole scene is built and all fields
    /// below are set.
    /// </summary>
    public static void IntroScene()
    {
        Intro intro = Add<Intro>("Intro");
        intro._loaderScene = Loader();
        intro.nameScene = "Menu";
        Add<LoadAdds>("Ads");
    }

    public static void MenuScene()
    {
        Player();
        ManagerMenu manager = Add<ManagerMenu>("Manager");
        manager.loaderScene = Loader();
        manager.nameFirstScene = "Level";
        GameObject menu = Add<Canvas>("MenuCanvas").gameObject;
        Add<Text>("Title", menu).gameObject.AddComponent<LocalizedText>().key = "title";
        Canvas credits = Add<Canvas>("CreditsCanvas");
        Label("CreditsText", credits.gameObject, "credits");
        Canvas language = Add<Canvas>("LanguageCanvas");
        // Each pass declares its own file variable, so the Spanish button's listener loads
        // localizeText_ES and the English one loads localizeText_EN.
        foreach (string name in new[] { "Spanish", "English" })
        {
            Button button = Add<Button>(name, language.gameObject);
            string file = name == "Spanish" ? "localizeText_ES" : "localizeText_EN";
            button.onClick.AddListener(() => LocalizationManager.Instance.LoadLocalizedText(file));
            button.gameObject.AddComponent<EventTrigger>();
            button.gameObject.AddComponent<ElementButton>();
        }
        // One array instance is given to all four menu buttons as their private _arrayCanvas.
        Canvas[] canvases = { credits, language };
        MenuButton<ElementMenuPlay>("Play", menu, "menu_play", canvases, manager);
        MenuButton<ElementMenuCredits>("Credits", menu, "menu_credits", canvases, manager).canvasCredits = credits;
        MenuButton<ElemenetMenuLanguage>("Language", menu, "menu_language", canvases, manager)._canvas = language;
        MenuButton<ElementMenuExit>("Exit", menu, "menu_exit", canvases, manager);
    }

    public static void LevelScene()
    {
        Player();
        // The returned loader is not kept here; the call matters because it sets the static loader
        // that the doors below read.
        Loader();
        TextOnLoadScene onLoad = Add<TextOnLoadScene>("LoadText");
        onLoad.infoText = hint.GetComponent<InformationText>();
        onLoad.loadText = "text_start";

        // The inventory panel; its canvas holds the slots.
        Inventory inventory = Target<Inventory>("Inventory");
        inventory.m_camera = camera;
        inventory.m_canvas = Add<Canvas>("InventoryCanvas", inventory.gameObject);
        // The ManagerInventory lives on the inventory object and is also the player's inventory,
        // through which PlayerController.OnPickUpItem adds items.
        ManagerInventory manager = player.inventory = inventory.gameObject.AddComponent<ManagerInventory>();
        manager.arraySlots = new Slot[4];
        for (int i = 0; i < 4; i++)
        {
            // Slot i gets position i (0 to 3) and an Image child, e.g. the first is Slot1 with
            // position 0 and image Slot1Image; both fields are private, hence Set.
            Slot slot = manager.arraySlots[i] = Add<Slot>("Slot" + (i + 1), inventory.m_canvas.gameObject);
            slot.gameObject.AddComponent<EventTrigger>();
            Set(slot, "position", i);
            Set(slot, "imageSlot", Add<Image>("Slot" + (i + 1) + "Image", slot.gameObject));
        }
        // Method groups convert to System.Action, so these inventory methods are called with no
        // event data when the gaze enters or leaves the inventory's collider.
        Entry(inventory, EventTriggerType.PointerEnter, inventory.PointerEnterActiveCanvas);
        Entry(inventory, EventTriggerType.PointerExit, inventory.PointerExitDesactiveCanvas);

        // Footprints, each opening the next; a text shows at the second.
        ElementFootprint[] steps = new ElementFootprint[3];
        // Only Footprint1 starts with its collider on, at z = 2; Footprint2 at z = 4 and
        // Footprint3 at z = 6 start unhittable. Each footprint holds its own collider to disable,
        // footprint i holds footprint i + 1's to enable, and the last gets no collidersForActive
        // here.
        for (int i = 0; i < 3; i++)
        {
            steps[i] = Target<ElementFootprint>("Footprint" + (i + 1), i == 0);
            steps[i].transform.position = new Vector3(0, 0, 2 * i + 2);
            steps[i].collidersForDesactive = new[] { steps[i].GetComponent<Collider>() };
            if (i > 0)
            {
                steps[i - 1].collidersForActive = new[] { steps[i].GetComponent<Collider>() };
            }
        }
        TextOnEvent onEvent = Add<TextOnEvent>("EventText");
        onEvent.infoText = hint.GetComponent<InformationText>();
        onEvent.loadText = "text_event";
        onEvent.positionEvent = steps[1].transform;
        onEvent.player = player;

        // Pick makes a new Item and the crate is given that same instance;
        // PlayerController.OnUseItem compares by reference, so only the hammer picked up here
        // counts for the crate.
        ElementBreakable crate = Use<ElementBreakable>("Crate", Pick("Hammer").item);
        crate.crateBreakable = Hidden("CrateBroken").transform;

        ElementOpenBox box = Use<ElementOpenBox>("Box", Pick("Key").item);
        box.lid_box = Add<Transform>("Lid", box.gameObject).gameObject;
        Sound(box);

        ElementOpenCabinet cabinet = Use<ElementOpenCabinet>("Cabinet", Pick("SmallKey").item);
        cabinet.anim = Anim(cabinet);
        cabinet.audioSource = Sound(cabinet);
        // Engine.Point reports the gun as not hit while its collider is off; the cabinet holds
        // that collider as colliderElement.
        ElementPickUp gun = Pick("Gun");
        cabinet.colliderElement = gun.GetComponent<Collider>();
        cabinet.colliderElement.enabled = false;

        ElementUseGun zombie = Use<ElementUseGun>("Zombie", gun.item);
        zombie.anim = Anim(zombie);
        zombie.colBox = zombie.GetComponent<Collider>();
        zombie.source = Sound(zombie);
        // This sound sits on the Player object, so its clip is named PlayerSound, while
        // audioClipGun is a separate clip named GunShot.
        zombie.sourceItem = Sound(player);
        zombie.audioClipGun = new AudioClip { name = "GunShot" };

        ElementOpenDoor door = Use<ElementOpenDoor>("Door", Pick("DoorKey").item);
        door.loadscene = loader;
        door.nameScene = "Menu";

        // The filing has no collider or EventTrigger, so it cannot be gazed at; only the shelf and
        // the skull hold it. Its Animator and sound are added but assigned to no field here.
        OpenFiling filing = Add<OpenFiling>("Filing");
        Anim(filing);
        Sound(filing);
        ElementUseBook shelf = Use<ElementUseBook>("Shelf", Pick("Book").item);
        shelf.book = Hidden("ShelfBook");
        shelf.filing = filing;

        // Three coins open the metal door and turn the lamp green.
        ElementOpenDoorMetal doorMetal = Target<ElementOpenDoorMetal>("DoorMetal");
        doorMetal.loaderScene = loader;
        doorMetal.informationText = hint;
        doorMetal.keyText = "hint_door";
        doorMetal.source = Sound(doorMetal);
        doorMetal.nameScene = "Menu";
        ChangeColorLamp lamp = Add<ChangeColorLamp>("Lamp");
        // The material's colour starts as the default Color with all four channels zero until
        // something sets it.
        lamp.material = new Material { name = "LampMaterial" };
        ElementUseCoin coinSlot = Use<ElementUseCoin>("CoinSlot", Pick("Coin1").item);
        // Passing the slot's item makes all three coin pickups give one shared Item instance, the
        // one the coin slot requires.
        Pick("Coin2", coinSlot.item);
        Pick("Coin3", coinSlot.item);
        coinSlot.door = doorMetal;
        coinSlot.changeColor = lamp;
        coinSlot.source = Sound(coinSlot);

        ElementUseCrowbar planks = Use<ElementUseCrowbar>("Planks", Pick("Crowbar").item);
        planks.rigidbodyPlanks = new Rigidbody[2];
        // The planks are children of Planks and start kinematic; each gets its own sound, with
        // clips Plank1Sound and Plank2Sound.
        for (int i = 0; i < 2; i++)
        {
            planks.rigidbodyPlanks[i] = Add<Rigidbody>("Plank" + (i + 1), planks.gameObject);
            planks.rigidbodyPlanks[i].isKinematic = true;
            Sound(planks.rigidbodyPlanks[i]);
        }
        // DoorBack is built with its collider off and loads Menu through the loader; the planks
        // element keeps that collider.
        planks.doorCollider = DoorNoItem("DoorBack").GetComponent<BoxCollider>();

        // Three masks open the safe.
        SafeBox safe = Add<SafeBox>("Safe");
        Set(safe, "_collider", safe.gameObject.AddComponent<BoxCollider>());
        Set(safe, "_animator", Anim(safe));
        ElementUseMask maskSpot = Use<ElementUseMask>("MaskSpot", Pick("Mask1").item);
        Pick("Mask2", maskSpot.item);
        Pick("Mask3", maskSpot.item);
        maskSpot.mask = Hidden("MaskShown");
        maskSpot.numberMask = Add<NumberMask>("MaskCounter");
        maskSpot.numberMask.safebox = safe;

        // Two rune stones, the second freed by the knife, switch the radio on; it opens the wooden door.
        ElementRadioNoItem radio = Target<ElementRadioNoItem>("Radio");
        radio.informationText = hint;
        radio.keyText = "hint_radio";
        radio.source = Sound(radio);
        radio.boxCollider = radio.GetComponent<BoxCollider>();
        // DoorWood starts with its collider off; its OpenDoorWood, reached through radio.openDoor,
        // gets the door's animator, collider and sound.
        ElementOpenDoorNoItem doorWood = DoorNoItem("DoorWood");
        radio.openDoor = doorWood.gameObject.AddComponent<OpenDoorWood>();
        radio.openDoor.anim = Anim(doorWood);
        radio.openDoor.boxCollider = doorWood.GetComponent<BoxCollider>();
        radio.openDoor.source = Sound(doorWood);
        ElementUseRuneStone runeSpot = Use<ElementUseRuneStone>("RuneSpot", Pick("Rune1").item);
        runeSpot.myCollider = runeSpot.GetComponent<BoxCollider>();
        runeSpot.runes = new[] { Hidden("RuneShown1").transform, Hidden("RuneShown2").transform };
        runeSpot.radio = radio;
        ElementUseKnife rope = Use<ElementUseKnife>("Rope", Pick("Knife").item);
        // The rope carries a second, disabled pickup that gives runeSpot's item, the same instance
        // Rune1 gives, so both rune pickups give one Item.
        rope.pickup = rope.gameObject.AddComponent<ElementPickUp>();
        rope.pickup.item = runeSpot.item;
        rope.pickup.enabled = false;

        // The skull drives the gate and the filing.
        ElementSkull skull = Target<ElementSkull>("Skull");
        skull.anim = Anim(skull);
        skull.filing = filing;
        skull.doorMetal = Add<OpenDoorMetal>("Gate");
        skull.doorMetal.anim = Anim(skull.doorMetal);
        skull.doorMetal.source = Sound(skull.doorMetal);
    }

    /// <summary>
    /// With a null parent the object is a root; otherwise its Transform records the parent's.
    /// </summary>
    static GameObject Make(string name, GameObject parent = null)
    {
        GameObject o = new GameObject(name);
        o.transform.parent = parent?.transform;
        return o;
    }
    static T Add<T>(string name, GameObject parent = null) where T : Component
    {
        return Make(name, parent).AddComponent<T>();
    }
    static GameObject Hidden(string name)
    {
        GameObject o = Make(name);
        o.SetActive(false);
        return o;
    }
    /// <summary>
    /// A gaze target: a collider and the EventTrigger that its elements fill.
    /// </summary>
    static T Target<T>(string name, bool colliderOn = true) where T : Component
    {
        GameObject o = Make(name);
        // With colliderOn false the collider exists, but Engine.Point reports the target as not
        // hit until it is enabled.
        o.AddComponent<BoxCollider>().enabled = colliderOn;
        o.AddComponent<EventTrigger>();
        return o.AddComponent<T>();
    }
    static T Use<T>(string name, Item item) where T : ElementUseItem
    {
        T element = Target<T>(name);
        element.informationText = hint;
        element.keyText = "hint_item";
        element.item = item;
        return element;
    }
    static ElementPickUp Pick(string name, Item item = null)
    {
        ElementPickUp pickup = Target<ElementPickUp>(name);
        // Without an item a new one is made, named after the pickup with a sprite of the same
        // name, e.g. Pick("Key") gives item Key with sprite Key.
        pickup.item = item ?? new Item { name = name, imageItem = new Sprite { name = name } };
        return pickup;
    }
    static ElementOpenDoorNoItem DoorNoItem(string name)
    {
        ElementOpenDoorNoItem door = Target<ElementOpenDoorNoItem>(name, false);
        door.loadscene = loader;
        door.nameScene = "Menu";
        return door;
    }
    static Animator Anim(Component c)
    {
        return c.gameObject.AddComponent<Animator>();
    }
    static GvrAudioSource Sound(Component c)
    {
        GvrAudioSource source = c.gameObject.AddComponent<GvrAudioSource>();
        source.clip = new AudioClip { name = c.name + "Sound" };
        return source;
    }
    static void Entry(Component c, EventTriggerType type, System.Action action)
    {
        EventTrigger.Entry entry = new EventTrigger.Entry();
        entry.eventID = type;
        // The listener drops the event data and calls the parameterless action.
        entry.callback.AddListener((eventData) => action());
        c.GetComponent<EventTrigger>().triggers.Add(entry);
    }
    static LocalizedTextOnEnable Label(string name, GameObject parent, string key)
    {
        LocalizedTextOnEnable label = Add<Text>(name, parent).gameObject.AddComponent<LocalizedTextOnEnable>();
        label.key = key;
        return label;
    }
    static T MenuButton<T>(string name, GameObject menu, string key, Canvas[] canvases, ManagerMenu manager) where T : ElementMenu
    {
        // The label key and the element's keyText are the same string, e.g. menu_play for the Play
        // button.
        GameObject button = Label(name, menu, key).gameObject;
        button.AddComponent<EventTrigger>();
        T element = button.AddComponent<T>();
        element.manager = manager;
        element.keyText = key;
        Set(element, "_arrayCanvas", canvases);
        return element;
    }
    /// <summary>
    /// Sets a field as the scene file does, private ones of a base class included.
    /// </summary>
    static void Set(object o, string field, object value)
    {
        // Starts at the runtime type and climbs the base types, since a private field is found
        // only on the class that declares it; every level that declares the name is set.
        for (System.Type t = o.GetType(); t != null; t = t.BaseType)
        {
            // Only non-public fields are looked at, so a public field of that name, or a misspelt
            // name, is skipped with no error.
            t.GetField(field, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.NonPublic)?.SetValue(o, value);
        }
    }

    /// <summary>
    /// The player with its camera, and the hint text that fades out.
    /// </summary>
    static void Player()
    {
        player = Add<PlayerController>("Player");
        // The player stands at height 1; the camera is its child, and the hint text is a separate
        // root object.
        player.transform.position = new Vector3(0, 1, 0);
        camera = Add<Camera>("Camera", player.gameObject);
        hint = Add<Text>("Hint");
        hint.gameObject.AddComponent<LocalizedTextOnEnable>();
        hint.gameObject.AddComponent<InformationText>();
        // The hint starts hidden; PlayerController.OnPushButton shows it after setting its key,
        // and InformationText hides it again after its fade.
        hint.gameObject.SetActive(false);
        player.informationText = hint;
    }
    /// <summary>
    /// The loader with its image canvas and text, which it turns black and white.
    /// </summary>
    static LoaderScene Loader()
    {
        loader = Add<LoaderScene>("Loader");
        loader.canvasImage = Add<Canvas>("LoaderImage", loader.gameObject);
        loader.canvasImage.gameObject.AddComponent<Image>();
        loader.text = Add<Text>("LoaderText", loader.gameObject);
        return loader;
    }
}
