/*
 * Runs an upgrade shop: when this body bumps into a column object with a known name, the matching
 * panel under the camera's buyBoard is filled in and shown, and the column is remembered. While
 * that contact lasts and the game is not paused, Update buys one level each time the B key is
 * released, paying rebirth points held by the pointsAndExit component on the Main Camera. Levels
 * are read from PlayerPrefs in Awake and written back on every purchase, together with the
 * remaining points. Leaving the column hides the panel again. Touching a trigger named Darkness
 * sets toArena.
 */
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

public class columnStat : MonoBehaviour
{
    /// <summary>
    /// Each upgrade uses three parallel arrays: an int array of n costs, and two string arrays of
    /// n+1 labels (what the next step gives, and what it costs). The level is the index into all
    /// three. The extra last label ("40" and "Max" here) is shown once the level reaches n and no
    /// cost remains.
    /// </summary>
    int[] gold = new int[3] { 2, 4, 10 };
    string[] goldS = new string[4] { "0 -> 10", "10 -> 20", "20 -> 40", "40" };
    string[] goldC = new string[4] { "2 Очка перерождения", "4 Очка перерождения", "10 Очков перерождения", "Max" };
    /// <summary>
    /// Six purchasable attack levels, so attackLevel runs 0 to 6. The attack labels below show each
    /// step as a further +50% on top of the last (150, 225, about 338, and so on), but here they
    /// are only display text.
    /// </summary>
    int[] attack = new int[6] { 1, 3, 4, 7, 11, 18};
    string[] attackS = new string[7] { "+50% (150%)", "+50% (225%)", "+50% (338%)", "+50% (506%)", "+50% (760%)", "+50% (1140%)", "1140%" };
    string[] attackC = new string[7] { "1 Очко перерождения", "3 Очка перерождения", "4 Очка перерождения", "7 Очков перерождения", "11 Очков перерождения", "18 Очков перерождения", "Max" };
    /// <summary>
    /// Four defense steps of 20% each, so defenseLevel runs 0 to 4 and indexes defenseS and
    /// defenseC up to their final "80%" and "Max" entries.
    /// </summary>
    int[] defense = new int[4] { 1, 4, 10, 15 };
    string[] defenseS = new string[5] { "0% -> 20%", "20% -> 40%", "40% -> 60%", "60% -> 80%", "80%" };
    string[] defenseC = new string[5] { "1 Очко перерождения", "4 Очка перерождения", "10 Очков перерождения", "15 Очков перерождения", "Max" };
    /// <summary>
    /// Three speed steps, so speedLevel runs 0 to 3 against the four-entry label arrays.
    /// </summary>
    int[] speed = new int[3] { 1, 3, 6 };
    string[] speedS = new string[4] { "0% -> 10%", "10% -> 20%", "20% -> 30%", "30%" };
    string[] speedC = new string[4] { "1 Очко перерождения", "3 Очка перерождения", "6 Очков перерождения", "Max" };
    /// <summary>
    /// Sword, armor and hat each have two purchasable steps, so their levels run 0 to 2 and their
    /// label arrays have three entries.
    /// </summary>
    int[] sword = new int[2] { 1, 3 };
    string[] swordS = new string[3] { "Тренировочный -> Каменный", "Каменный -> Металлический", "Металлический" };
    string[] swordC = new string[3] { "1 Очко перерождения", "3 Очка перерождения", "Max" };
    int[] armor = new int[2] { 2, 6 };
    string[] armorS = new string[3] { "Никакая -> Кольчуга", "Кольчуга -> Металлическая", "Металлическая" };
    string[] armorC = new string[3] { "2 Очка перерождения", "6 Очков перерождения", "Max" };
    int[] hat = new int[2] { 3, 10 };
    string[] hatS = new string[3] { "Никакая -> Сапфировая", "Сапфировая -> Рубиновая", "Рубиновая" };
    string[] hatC = new string[3] { "3 Очка перерождения", "10 Очков перерождения", "Max" };
    /// <summary>
    /// Current levels, one per upgrade. They are public, so the Inspector and other components can
    /// see them. They are also the only bound checked before indexing the cost arrays, so they must
    /// stay within 0..n for the labels to be found.
    /// </summary>
    public int goldLevel;
    public int attackLevel;
    public int defenseLevel;
    public int speedLevel;
    public int swordLevel;
    public int armorLevel;
    public int hatLevel;
    /// <summary>
    /// True from a collision enter with any shop column until a collision exit with any shop
    /// column. Update does nothing while it is false.
    /// </summary>
    bool isCollision;
    /// <summary>
    /// Which upgrade the B key buys ("gold", "attack", and so on). It is set on every collision
    /// enter and never cleared, so it is only meaningful while isCollision is true.
    /// </summary>
    string column;
    /// <summary>
    /// Set when this object enters the Darkness trigger; nothing in this class sets it back to
    /// false.
    /// </summary>
    public bool toArena;

    /// <summary>
    /// Levels load in Awake so they are ready before any collision callback reads them to pick a
    /// label.
    /// </summary>
    private void Awake()
    {
        // GetInt returns 0 for a key that was never saved, so a fresh game starts every upgrade at
        // level 0 and shows the first label pair.
        goldLevel = PlayerPrefs.GetInt("goldLevel");
        attackLevel = PlayerPrefs.GetInt("attackLevel");
        defenseLevel = PlayerPrefs.GetInt("defenseLevel");
        speedLevel = PlayerPrefs.GetInt("speedLevel");
        swordLevel = PlayerPrefs.GetInt("swordLevel");
        armorLevel = PlayerPrefs.GetInt("armorLevel");
        hatLevel = PlayerPrefs.GetInt("hatLevel");
    }

    /// <summary>
    /// Each if checks one column name. A collision with an object of any other name changes
    /// nothing. Each matching branch follows the same four steps: write the label for the current
    /// level, write the cost, show the board, then show that upgrade's own panel.
    /// </summary>
    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.name == "columnGold")
        {
            // The path Main Camera / buyBoard / buyingBoard / <Upgrade>Upgrade / Upgrade and Cost
            // must exist in the scene. Transform.Find returns null for a missing child, so
            // renaming any of these objects breaks this chain.
            GameObject.Find("Main Camera").transform.Find("buyBoard").Find("buyingBoard").Find("GoldUpgrade").Find("Upgrade").gameObject.GetComponent<TextMeshProUGUI>().text = goldS[goldLevel];
            GameObject.Find("Main Camera").transform.Find("buyBoard").Find("buyingBoard").Find("GoldUpgrade").Find("Cost").gameObject.GetComponent<TextMeshProUGUI>().text = goldC[goldLevel];
            // The outer buyBoard is activated as well as the specific panel, because Exit
            // deactivates both.
            GameObject.Find("Main Camera").transform.Find("buyBoard").gameObject.SetActive(true);
            GameObject.Find("Main Camera").transform.Find("buyBoard").Find("buyingBoard").Find("GoldUpgrade").gameObject.SetActive(true);
            // Enter does not check isCollision first. Touching a second column while still on the
            // first moves the purchase target to the newest one.
            isCollision = true;
            column = "gold";
        }
        if (collision.gameObject.name == "columnAttack")
        {
            GameObject.Find("Main Camera").transform.Find("buyBoard").Find("buyingBoard").Find("AttackUpgrade").Find("Upgrade").gameObject.GetComponent<TextMeshProUGUI>().text = attackS[attackLevel];
            GameObject.Find("Main Camera").transform.Find("buyBoard").Find("buyingBoard").Find("AttackUpgrade").Find("Cost").gameObject.GetComponent<TextMeshProUGUI>().text = attackC[attackLevel];
            GameObject.Find("Main Camera").transform.Find("buyBoard").gameObject.SetActive(true);
            GameObject.Find("Main Camera").transform.Find("buyBoard").Find("buyingBoard").Find("AttackUpgrade").gameObject.SetActive(true);
            isCollision = true;
            column = "attack";
        }
        if (collision.gameObject.name == "columnDefense")
        {
            GameObject.Find("Main Camera").transform.Find("buyBoard").Find("buyingBoard").Find("DefenseUpgrade").Find("Upgrade").gameObject.GetComponent<TextMeshProUGUI>().text = defenseS[defenseLevel];
            GameObject.Find("Main Camera").transform.Find("buyBoard").Find("buyingBoard").Find("DefenseUpgrade").Find("Cost").gameObject.GetComponent<TextMeshProUGUI>().text = defenseC[defenseLevel];
            GameObject.Find("Main Camera").transform.Find("buyBoard").gameObject.SetActive(true);
            GameObject.Find("Main Camera").transform.Find("buyBoard").Find("buyingBoard").Find("DefenseUpgrade").gameObject.SetActive(true);
            isCollision = true;
            column = "defense";
        }
        if (collision.gameObject.name == "columnSpeed")
        {
            GameObject.Find("Main Camera").transform.Find("buyBoard").Find("buyingBoard").Find("SpeedUpgrade").Find("Upgrade").gameObject.GetComponent<TextMeshProUGUI>().text = speedS[speedLevel];
            GameObject.Find("Main Camera").transform.Find("buyBoard").Find("buyingBoard").Find("SpeedUpgrade").Find("Cost").gameObject.GetComponent<TextMeshProUGUI>().text = speedC[speedLevel];
            GameObject.Find("Main Camera").transform.Find("buyBoard").gameObject.SetActive(true);
            GameObject.Find("Main Camera").transform.Find("buyBoard").Find("buyingBoard").Find("SpeedUpgrade").gameObject.SetActive(true);
            isCollision = true;
            column = "speed";
        }
        if (collision.gameObject.name == "columnSword")
        {
            GameObject.Find("Main Camera").transform.Find("buyBoard").Find("buyingBoard").Find("SwordUpgrade").Find("Upgrade").gameObject.GetComponent<TextMeshProUGUI>().text = swordS[swordLevel];
            GameObject.Find("Main Camera").transform.Find("buyBoard").Find("buyingBoard").Find("SwordUpgrade").Find("Cost").gameObject.GetComponent<TextMeshProUGUI>().text = swordC[swordLevel];
            GameObject.Find("Main Camera").transform.Find("buyBoard").gameObject.SetActive(true);
            GameObject.Find("Main Camera").transform.Find("buyBoard").Find("buyingBoard").Find("SwordUpgrade").gameObject.SetActive(true);
            isCollision = true;
            column = "sword";
        }
        if (collision.gameObject.name == "columnArmor")
        {
            GameObject.Find("Main Camera").transform.Find("buyBoard").Find("buyingBoard").Find("ArmorUpgrade").Find("Upgrade").gameObject.GetComponent<TextMeshProUGUI>().text = armorS[armorLevel];
            GameObject.Find("Main Camera").transform.Find("buyBoard").Find("buyingBoard").Find("ArmorUpgrade").Find("Cost").gameObject.GetComponent<TextMeshProUGUI>().text = armorC[armorLevel];
            GameObject.Find("Main Camera").transform.Find("buyBoard").gameObject.SetActive(true);
            GameObject.Find("Main Camera").transform.Find("buyBoard").Find("buyingBoard").Find("ArmorUpgrade").gameObject.SetActive(true);
            isCollision = true;
            column = "armor";
        }
        if (collision.gameObject.name == "columnHat")
        {
            GameObject.Find("Main Camera").transform.Find("buyBoard").Find("buyingBoard").Find("HatUpgrade").Find("Upgrade").gameObject.GetComponent<TextMeshProUGUI>().text = hatS[hatLevel];
            GameObject.Find("Main Camera").transform.Find("buyBoard").Find("buyingBoard").Find("HatUpgrade").Find("Cost").gameObject.GetComponent<TextMeshProUGUI>().text = hatC[hatLevel];
            GameObject.Find("Main Camera").transform.Find("buyBoard").gameObject.SetActive(true);
            GameObject.Find("Main Camera").transform.Find("buyBoard").Find("buyingBoard").Find("HatUpgrade").gameObject.SetActive(true);
            isCollision = true;
            column = "hat";
        }
    }

    /// <summary>
    /// Polls every frame instead of buying inside the collision callback, because key release is
    /// only reported through Input during Update.
    /// </summary>
    void Update()
    {
        // Purchases stop while pointsAndExit reports a pause, even if the player is still touching
        // a column.
        if (isCollision && !GameObject.Find("Main Camera").GetComponent<pointsAndExit>().inPause)
        {
            // Waking the body each frame keeps the physics engine simulating it while it stands
            // still against a column.
            gameObject.GetComponent<Rigidbody2D>().WakeUp();
            // A purchase needs four things: the matching column, the frame on which B is released,
            // a level below the cost array's length, and enough points. GetKeyUp is true for a
            // single frame, so one release buys at most one level. For example, with goldLevel 0
            // and 5 rebirth points, the cost is gold[0] = 2. After the purchase there are 3 points
            // and goldLevel is 1, and the panel shows goldS[1] "10 -> 20". At goldLevel 3 the
            // length check fails and the panel keeps goldS[3].
            if (column == "gold" && Input.GetKeyUp(KeyCode.B) && goldLevel < gold.Length && GameObject.Find("Main Camera").GetComponent<pointsAndExit>().rebirthPoints >= gold[goldLevel])
            {
                // The saved total is computed from the points before the in-memory subtraction on
                // the next line. Moving this line after that subtraction would take the cost off
                // twice in the saved value.
                PlayerPrefs.SetInt("rebirthPoints", GameObject.Find("Main Camera").GetComponent<pointsAndExit>().rebirthPoints - gold[goldLevel]);
                GameObject.Find("Main Camera").GetComponent<pointsAndExit>().rebirthPoints -= gold[goldLevel];
                // The displayed count is read back from PlayerPrefs rather than from the field.
                // The two agree only because both were lowered by the same cost just above.
                GameObject.Find("Main Camera").GetComponent<pointsAndExit>().points.text = PlayerPrefs.GetInt("rebirthPoints").ToString();
                // The level is saved as level + 1 before the field is incremented, so the stored
                // and in-memory levels end up equal.
                PlayerPrefs.SetInt("goldLevel", goldLevel + 1);
                goldLevel++;
                // The labels are refreshed at the new index. Since the level is at most n after
                // the increment, the labels' extra last entry is the one shown at the maximum.
                GameObject.Find("Main Camera").transform.Find("buyBoard").Find("buyingBoard").Find("GoldUpgrade").Find("Upgrade").gameObject.GetComponent<TextMeshProUGUI>().text = goldS[goldLevel];
                GameObject.Find("Main Camera").transform.Find("buyBoard").Find("buyingBoard").Find("GoldUpgrade").Find("Cost").gameObject.GetComponent<TextMeshProUGUI>().text = goldC[goldLevel];
            }
            // The attack, defense, speed, sword, armor and hat blocks repeat the gold block with
            // their own arrays, level field and PlayerPrefs key. Only one column string matches at
            // a time, so at most one block runs per frame.
            if (column == "attack" && Input.GetKeyUp(KeyCode.B) && attackLevel < attack.Length && GameObject.Find("Main Camera").GetComponent<pointsAndExit>().rebirthPoints >= attack[attackLevel])
            {
                PlayerPrefs.SetInt("rebirthPoints", GameObject.Find("Main Camera").GetComponent<pointsAndExit>().rebirthPoints - attack[attackLevel]);
                GameObject.Find("Main Camera").GetComponent<pointsAndExit>().rebirthPoints -= attack[attackLevel];
                GameObject.Find("Main Camera").GetComponent<pointsAndExit>().points.text = PlayerPrefs.GetInt("rebirthPoints").ToString();
                PlayerPrefs.SetInt("attackLevel", attackLevel + 1);
                attackLevel++;
                GameObject.Find("Main Camera").transform.Find("buyBoard").Find("buyingBoard").Find("AttackUpgrade").Find("Upgrade").gameObject.GetComponent<TextMeshProUGUI>().text = attackS[attackLevel];
                GameObject.Find("Main Camera").transform.Find("buyBoard").Find("buyingBoard").Find("AttackUpgrade").Find("Cost").gameObject.GetComponent<TextMeshProUGUI>().text = attackC[attackLevel];
            }
            if (column == "defense" && Input.GetKeyUp(KeyCode.B) && defenseLevel < defense.Length && GameObject.Find("Main Camera").GetComponent<pointsAndExit>().rebirthPoints >= defense[defenseLevel])
            {
                PlayerPrefs.SetInt("rebirthPoints", GameObject.Find("Main Camera").GetComponent<pointsAndExit>().rebirthPoints - defense[defenseLevel]);
                GameObject.Find("Main Camera").GetComponent<pointsAndExit>().rebirthPoints -= defense[defenseLevel];
                GameObject.Find("Main Camera").GetComponent<pointsAndExit>().points.text = PlayerPrefs.GetInt("rebirthPoints").ToString();
                PlayerPrefs.SetInt("defenseLevel", defenseLevel + 1);
                defenseLevel++;
                GameObject.Find("Main Camera").transform.Find("buyBoard").Find("buyingBoard").Find("DefenseUpgrade").Find("Upgrade").gameObject.GetComponent<TextMeshProUGUI>().text = defenseS[defenseLevel];
                GameObject.Find("Main Camera").transform.Find("buyBoard").Find("buyingBoard").Find("DefenseUpgrade").Find("Cost").gameObject.GetComponent<TextMeshProUGUI>().text = defenseC[defenseLevel];
            }
            if (column == "speed" && Input.GetKeyUp(KeyCode.B) && speedLevel < speed.Length && GameObject.Find("Main Camera").GetComponent<pointsAndExit>().rebirthPoints >= speed[speedLevel])
            {
                PlayerPrefs.SetInt("rebirthPoints", GameObject.Find("Main Camera").GetComponent<pointsAndExit>().rebirthPoints - speed[speedLevel]);
                GameObject.Find("Main Camera").GetComponent<pointsAndExit>().rebirthPoints -= speed[speedLevel];
                GameObject.Find("Main Camera").GetComponent<pointsAndExit>().points.text = PlayerPrefs.GetInt("rebirthPoints").ToString();
                PlayerPrefs.SetInt("speedLevel", speedLevel + 1);
                speedLevel++;
                GameObject.Find("Main Camera").transform.Find("buyBoard").Find("buyingBoard").Find("SpeedUpgrade").Find("Upgrade").gameObject.GetComponent<TextMeshProUGUI>().text = speedS[speedLevel];
                GameObject.Find("Main Camera").transform.Find("buyBoard").Find("buyingBoard").Find("SpeedUpgrade").Find("Cost").gameObject.GetComponent<TextMeshProUGUI>().text = speedC[speedLevel];
            }
            if (column == "sword" && Input.GetKeyUp(KeyCode.B) && swordLevel < sword.Length && GameObject.Find("Main Camera").GetComponent<pointsAndExit>().rebirthPoints >= sword[swordLevel])
            {
                PlayerPrefs.SetInt("rebirthPoints", GameObject.Find("Main Camera").GetComponent<pointsAndExit>().rebirthPoints - sword[swordLevel]);
                GameObject.Find("Main Camera").GetComponent<pointsAndExit>().rebirthPoints -= sword[swordLevel];
                GameObject.Find("Main Camera").GetComponent<pointsAndExit>().points.text = PlayerPrefs.GetInt("rebirthPoints").ToString();
                PlayerPrefs.SetInt("swordLevel", swordLevel + 1);
                swordLevel++;
                GameObject.Find("Main Camera").transform.Find("buyBoard").Find("buyingBoard").Find("SwordUpgrade").Find("Upgrade").gameObject.GetComponent<TextMeshProUGUI>().text = swordS[swordLevel];
                GameObject.Find("Main Camera").transform.Find("buyBoard").Find("buyingBoard").Find("SwordUpgrade").Find("Cost").gameObject.GetComponent<TextMeshProUGUI>().text = swordC[swordLevel];
            }
            if (column == "armor" && Input.GetKeyUp(KeyCode.B) && armorLevel < armor.Length && GameObject.Find("Main Camera").GetComponent<pointsAndExit>().rebirthPoints >= armor[armorLevel])
            {
                PlayerPrefs.SetInt("rebirthPoints", GameObject.Find("Main Camera").GetComponent<pointsAndExit>().rebirthPoints - armor[armorLevel]);
                GameObject.Find("Main Camera").GetComponent<pointsAndExit>().rebirthPoints -= armor[armorLevel];
                GameObject.Find("Main Camera").GetComponent<pointsAndExit>().points.text = PlayerPrefs.GetInt("rebirthPoints").ToString();
                PlayerPrefs.SetInt("armorLevel", armorLevel + 1);
                armorLevel++;
                GameObject.Find("Main Camera").transform.Find("buyBoard").Find("buyingBoard").Find("ArmorUpgrade").Find("Upgrade").gameObject.GetComponent<TextMeshProUGUI>().text = armorS[armorLevel];
                GameObject.Find("Main Camera").transform.Find("buyBoard").Find("buyingBoard").Find("ArmorUpgrade").Find("Cost").gameObject.GetComponent<TextMeshProUGUI>().text = armorC[armorLevel];
            }
            // Hat is the costliest two-step upgrade (3, then 10 points). As in the other blocks,
            // rebirthPoints must be at least the current step's cost, so the total never goes
            // below zero through a purchase here.
            if (column == "hat" && Input.GetKeyUp(KeyCode.B) && hatLevel < hat.Length && GameObject.Find("Main Camera").GetComponent<pointsAndExit>().rebirthPoints >= hat[hatLevel])
            {
                PlayerPrefs.SetInt("rebirthPoints", GameObject.Find("Main Camera").GetComponent<pointsAndExit>().rebirthPoints - hat[hatLevel]);
                GameObject.Find("Main Camera").GetComponent<pointsAndExit>().rebirthPoints -= hat[hatLevel];
                GameObject.Find("Main Camera").GetComponent<pointsAndExit>().points.text = PlayerPrefs.GetInt("rebirthPoints").ToString();
                PlayerPrefs.SetInt("hatLevel", hatLevel + 1);
                hatLevel++;
                GameObject.Find("Main Camera").transform.Find("buyBoard").Find("buyingBoard").Find("HatUpgrade").Find("Upgrade").gameObject.GetComponent<TextMeshProUGUI>().text = hatS[hatLevel];
                GameObject.Find("Main Camera").transform.Find("buyBoard").Find("buyingBoard").Find("HatUpgrade").Find("Cost").gameObject.GetComponent<TextMeshProUGUI>().text = hatC[hatLevel];
            }
        }
    }

    /// <summary>
    /// Mirrors the enter handler by name. It hides the named upgrade's panel and the whole
    /// buyBoard, then clears isCollision. Because the flag is shared, leaving any one column stops
    /// purchases, whichever column was entered last.
    /// </summary>
    private void OnCollisionExit2D(Collision2D collision)
    {
        if (collision.gameObject.name == "columnGold")
        {
            // Deactivating buyBoard also hides every panel under it. Each panel is still
            // deactivated on its own so that only the right one reappears when Enter reactivates
            // the board.
            GameObject.Find("Main Camera").transform.Find("buyBoard").gameObject.SetActive(false);
            GameObject.Find("Main Camera").transform.Find("buyBoard").Find("buyingBoard").Find("GoldUpgrade").gameObject.SetActive(false);
            isCollision = false;
        }
        // The other branches deactivate the panel before the board; the result is the same as in
        // the gold branch, since both end inactive.
        if (collision.gameObject.name == "columnAttack")
        {
            GameObject.Find("Main Camera").transform.Find("buyBoard").Find("buyingBoard").Find("AttackUpgrade").gameObject.SetActive(false);
            GameObject.Find("Main Camera").transform.Find("buyBoard").gameObject.SetActive(false);
            isCollision = false;
        }
        if (collision.gameObject.name == "columnDefense")
        {
            GameObject.Find("Main Camera").transform.Find("buyBoard").Find("buyingBoard").Find("DefenseUpgrade").gameObject.SetActive(false);
            GameObject.Find("Main Camera").transform.Find("buyBoard").gameObject.SetActive(false);
            isCollision = false;
        }
        if (collision.gameObject.name == "columnSpeed")
        {
            GameObject.Find("Main Camera").transform.Find("buyBoard").Find("buyingBoard").Find("SpeedUpgrade").gameObject.SetActive(false);
            GameObject.Find("Main Camera").transform.Find("buyBoard").gameObject.SetActive(false);
            isCollision = false;
        }
        if (collision.gameObject.name == "columnSword")
        {
            GameObject.Find("Main Camera").transform.Find("buyBoard").Find("buyingBoard").Find("SwordUpgrade").gameObject.SetActive(false);
            GameObject.Find("Main Camera").transform.Find("buyBoard").gameObject.SetActive(false);
            isCollision = false;
        }
        if (collision.gameObject.name == "columnArmor")
        {
            GameObject.Find("Main Camera").transform.Find("buyBoard").Find("buyingBoard").Find("ArmorUpgrade").gameObject.SetActive(false);
            GameObject.Find("Main Camera").transform.Find("buyBoard").gameObject.SetActive(false);
            isCollision = false;
        }
        if (collision.gameObject.name == "columnHat")
        {
            GameObject.Find("Main Camera").transform.Find("buyBoard").Find("buyingBoard").Find("HatUpgrade").gameObject.SetActive(false);
            GameObject.Find("Main Camera").transform.Find("buyBoard").gameObject.SetActive(false);
            isCollision = false;
        }
    }

    /// <summary>
    /// Uses the trigger callback rather than a collision callback, so Darkness must be a trigger
    /// collider to be seen here. Shop columns are matched only in the collision callbacks above.
    /// </summary>
    void OnTriggerEnter2D(Collider2D collision)
	{
        // The object is matched by its exact name, so renaming the Darkness object in the scene
        // stops toArena from ever being set.
        if (collision.gameObject.name == "Darkness")
        {
            toArena = true;
        }
    }
}
