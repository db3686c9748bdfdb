/*
 * Carries out a shop purchase for one of fourteen numbered items, with fixed prices from 5 to 60
 * gold. The single method reads the selected item number and the gold balance from the `game`
 * component on the object named "Main Camera". When the balance covers the price, it writes the
 * new equipment level and the reduced balance back to that component. It then shows the change in
 * the scene: the gold text, the equipment icons under "ui", the sword models under the "Player"
 * object for the four sword items, and the shop's "buy" and "noBuy" objects. Every scene object is
 * looked up by name on each access, so the hierarchy names must match these strings exactly.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// Keeps no state of its own besides the sound source. Everything it reads and changes lives on the
/// `game` component and in the scene hierarchy, so the object this instance sits on does not affect
/// the result.
/// </summary>
public class buyItem : MonoBehaviour
{
    /// <summary>
    /// Played on a successful purchase and never on a refused one. It must be assigned before buy()
    /// succeeds, because every success path calls it.
    /// </summary>
    public AudioSource audioSource;

    /// <summary>
    /// Runs fourteen independent if blocks in turn, one for each value 1 to 14 of the shop field.
    /// No block changes shop, so at most one block can match in a call. A shop value outside 1 to
    /// 14, or a balance below the price, leaves every field and the scene untouched and plays no
    /// sound. Each test is gold &gt;= price followed by subtracting that same price, so a purchase
    /// never takes the balance below zero. For example, shop 2 with gold 12 passes the 12 check and
    /// ends with gold 0, while gold 11 does nothing.
    /// </summary>
    public void buy()
    {
        //Купить Железный меч
        if(GameObject.Find("Main Camera").GetComponent<game>().shop == 1 && GameObject.Find("Main Camera").GetComponent<game>().gold >= 5)
        {
            // Here the sound starts first and without a guard, so a clip already playing restarts.
            // The other items play it only after the scene updates, and only when it is not
            // already playing.
            audioSource.Play();
            // Sets tier 1 of the sword slot. The condition above reads only shop and gold, not the
            // current sword value, so this assignment replaces whatever level the slot held.
            GameObject.Find("Main Camera").GetComponent<game>().sword = 1;
            // The literal subtracted here must stay equal to the 5 in the condition. If they
            // differ, the balance could go negative or an affordable purchase could be refused.
            GameObject.Find("Main Camera").GetComponent<game>().gold = GameObject.Find("Main Camera").GetComponent<game>().gold - 5;
            // Updated after the subtraction so the label shows the new balance; for example, 9
            // gold becomes "4".
            GameObject.Find("Main Camera").transform.Find("ui").transform.Find("moneyValue").gameObject.GetComponent<TextMeshProUGUI>().text = GameObject.Find("Main Camera").GetComponent<game>().gold.ToString();

            // Swaps the weapon icon under ui/weaponForm, showing the bought tier and hiding the
            // lower one. If a named child is missing, Transform.Find returns null and the next
            // call throws, with sword and gold already changed above.
            GameObject.Find("Main Camera").transform.Find("ui").transform.Find("weaponForm").transform.Find("stoneSword").gameObject.SetActive(true);
            GameObject.Find("Main Camera").transform.Find("ui").transform.Find("weaponForm").transform.Find("woodSword").gameObject.SetActive(false);
            // The sword models sit under Player/rotate, so the weapon on the character changes as
            // well as the icon. Only the four sword items do this; the armour items change icons
            // only.
            GameObject.Find("Player").transform.Find("rotate").transform.Find("stoneSword").gameObject.SetActive(true);
            GameObject.Find("Player").transform.Find("rotate").transform.Find("woodSword").gameObject.SetActive(false);
            
            // Each successful purchase shows shop/noBuy and hides shop/buy. A refused purchase
            // leaves both as they were.
            GameObject.Find("Main Camera").transform.Find("shop").transform.Find("noBuy").gameObject.SetActive(true);
            GameObject.Find("Main Camera").transform.Find("shop").transform.Find("buy").gameObject.SetActive(false);
        }
        //Купить Серебряный меч
        if (GameObject.Find("Main Camera").GetComponent<game>().shop == 2 && GameObject.Find("Main Camera").GetComponent<game>().gold >= 12)
        {
            // Sword tier 2 costs 12. It follows the same steps as tier 1, with one more icon and
            // one more model to hide.
            GameObject.Find("Main Camera").GetComponent<game>().sword = 2;
            GameObject.Find("Main Camera").GetComponent<game>().gold = GameObject.Find("Main Camera").GetComponent<game>().gold - 12;
            GameObject.Find("Main Camera").transform.Find("ui").transform.Find("moneyValue").gameObject.GetComponent<TextMeshProUGUI>().text = GameObject.Find("Main Camera").GetComponent<game>().gold.ToString();

            // Shows metalSword and hides both lower tiers, stoneSword and woodSword, so whichever
            // of them was showing before is cleared.
            GameObject.Find("Main Camera").transform.Find("ui").transform.Find("weaponForm").transform.Find("metalSword").gameObject.SetActive(true);
            GameObject.Find("Main Camera").transform.Find("ui").transform.Find("weaponForm").transform.Find("stoneSword").gameObject.SetActive(false);
            GameObject.Find("Main Camera").transform.Find("ui").transform.Find("weaponForm").transform.Find("woodSword").gameObject.SetActive(false);
            // The isPlaying guard lets a clip that is still sounding finish instead of restarting
            // it.
            if(!audioSource.isPlaying) { audioSource.Play(); }
            
            // Applies the same three-way swap as the icons above to the models under
            // Player/rotate. The crystal and ethereal models are not touched in this block.
            GameObject.Find("Player").transform.Find("rotate").transform.Find("metalSword").gameObject.SetActive(true);
            GameObject.Find("Player").transform.Find("rotate").transform.Find("stoneSword").gameObject.SetActive(false);
            GameObject.Find("Player").transform.Find("rotate").transform.Find("woodSword").gameObject.SetActive(false);

            GameObject.Find("Main Camera").transform.Find("shop").transform.Find("noBuy").gameObject.SetActive(true);
            GameObject.Find("Main Camera").transform.Find("shop").transform.Find("buy").gameObject.SetActive(false);
        }
        //Купить Кристальный меч
        if (GameObject.Find("Main Camera").GetComponent<game>().shop == 3 && GameObject.Find("Main Camera").GetComponent<game>().gold >= 25)
        {
            // Sword tier 3 costs 25 gold; for example, gold 30 leaves 5 and the label shows "5".
            GameObject.Find("Main Camera").GetComponent<game>().sword = 3;
            GameObject.Find("Main Camera").GetComponent<game>().gold = GameObject.Find("Main Camera").GetComponent<game>().gold - 25;
            GameObject.Find("Main Camera").transform.Find("ui").transform.Find("moneyValue").gameObject.GetComponent<TextMeshProUGUI>().text = GameObject.Find("Main Camera").GetComponent<game>().gold.ToString();

            // Each higher tier hides one more icon. Here crystalSword is shown and metalSword,
            // stoneSword and woodSword are hidden.
            GameObject.Find("Main Camera").transform.Find("ui").transform.Find("weaponForm").transform.Find("crystalSword").gameObject.SetActive(true);
            GameObject.Find("Main Camera").transform.Find("ui").transform.Find("weaponForm").transform.Find("metalSword").gameObject.SetActive(false);
            GameObject.Find("Main Camera").transform.Find("ui").transform.Find("weaponForm").transform.Find("stoneSword").gameObject.SetActive(false);
            GameObject.Find("Main Camera").transform.Find("ui").transform.Find("weaponForm").transform.Find("woodSword").gameObject.SetActive(false);
            if (!audioSource.isPlaying) { audioSource.Play(); }

            GameObject.Find("Player").transform.Find("rotate").transform.Find("crystalSword").gameObject.SetActive(true);
            GameObject.Find("Player").transform.Find("rotate").transform.Find("metalSword").gameObject.SetActive(false);
            GameObject.Find("Player").transform.Find("rotate").transform.Find("stoneSword").gameObject.SetActive(false);
            GameObject.Find("Player").transform.Find("rotate").transform.Find("woodSword").gameObject.SetActive(false);

            GameObject.Find("Main Camera").transform.Find("shop").transform.Find("noBuy").gameObject.SetActive(true);
            GameObject.Find("Main Camera").transform.Find("shop").transform.Find("buy").gameObject.SetActive(false);
        }
        //Купить Эфирный меч
        if (GameObject.Find("Main Camera").GetComponent<game>().shop == 4 && GameObject.Find("Main Camera").GetComponent<game>().gold >= 50)
        {
            // The top sword tier costs 50 gold. It is the only sword block that hides all four
            // other sword icons and models.
            GameObject.Find("Main Camera").GetComponent<game>().sword = 4;
            GameObject.Find("Main Camera").GetComponent<game>().gold = GameObject.Find("Main Camera").GetComponent<game>().gold - 50;
            GameObject.Find("Main Camera").transform.Find("ui").transform.Find("moneyValue").gameObject.GetComponent<TextMeshProUGUI>().text = GameObject.Find("Main Camera").GetComponent<game>().gold.ToString();

            // The weaponForm children are set one by one, so the order only matters in that
            // etherealSword is enabled before the four lower icons are disabled.
            GameObject.Find("Main Camera").transform.Find("ui").transform.Find("weaponForm").transform.Find("etherealSword").gameObject.SetActive(true);
            GameObject.Find("Main Camera").transform.Find("ui").transform.Find("weaponForm").transform.Find("crystalSword").gameObject.SetActive(false);
            GameObject.Find("Main Camera").transform.Find("ui").transform.Find("weaponForm").transform.Find("metalSword").gameObject.SetActive(false);
            GameObject.Find("Main Camera").transform.Find("ui").transform.Find("weaponForm").transform.Find("stoneSword").gameObject.SetActive(false);
            GameObject.Find("Main Camera").transform.Find("ui").transform.Find("weaponForm").transform.Find("woodSword").gameObject.SetActive(false);
            if (!audioSource.isPlaying) { audioSource.Play(); }

            GameObject.Find("Player").transform.Find("rotate").transform.Find("etherealSword").gameObject.SetActive(true);
            GameObject.Find("Player").transform.Find("rotate").transform.Find("crystalSword").gameObject.SetActive(false);
            GameObject.Find("Player").transform.Find("rotate").transform.Find("metalSword").gameObject.SetActive(false);
            GameObject.Find("Player").transform.Find("rotate").transform.Find("stoneSword").gameObject.SetActive(false);
            GameObject.Find("Player").transform.Find("rotate").transform.Find("woodSword").gameObject.SetActive(false);

            GameObject.Find("Main Camera").transform.Find("shop").transform.Find("noBuy").gameObject.SetActive(true);
            GameObject.Find("Main Camera").transform.Find("shop").transform.Find("buy").gameObject.SetActive(false);
        }
        //Купить Сапфировый шлем
        if (GameObject.Find("Main Camera").GetComponent<game>().shop == 5 && GameObject.Find("Main Camera").GetComponent<game>().gold >= 7)
        {
            // Hat level 1 costs 7 gold. The hat, chest and boots items change only the `game`
            // fields and the ui icons, never the Player object.
            GameObject.Find("Main Camera").GetComponent<game>().hat = 1;
            GameObject.Find("Main Camera").GetComponent<game>().gold = GameObject.Find("Main Camera").GetComponent<game>().gold - 7;
            GameObject.Find("Main Camera").transform.Find("ui").transform.Find("moneyValue").gameObject.GetComponent<TextMeshProUGUI>().text = GameObject.Find("Main Camera").GetComponent<game>().gold.ToString();

            // Shows sapphireHat only, since no lower hat tier exists to hide.
            GameObject.Find("Main Camera").transform.Find("ui").transform.Find("hatForm").transform.Find("sapphireHat").gameObject.SetActive(true);
            if (!audioSource.isPlaying) { audioSource.Play(); }

            GameObject.Find("Main Camera").transform.Find("shop").transform.Find("noBuy").gameObject.SetActive(true);
            GameObject.Find("Main Camera").transform.Find("shop").transform.Find("buy").gameObject.SetActive(false);
        }
        //Купить Рубиновый шлем
        if (GameObject.Find("Main Camera").GetComponent<game>().shop == 6 && GameObject.Find("Main Camera").GetComponent<game>().gold >= 14)
        {
            // Hat level 2 costs 14 gold; for example, gold 20 leaves 6.
            GameObject.Find("Main Camera").GetComponent<game>().hat = 2;
            GameObject.Find("Main Camera").GetComponent<game>().gold = GameObject.Find("Main Camera").GetComponent<game>().gold - 14;
            GameObject.Find("Main Camera").transform.Find("ui").transform.Find("moneyValue").gameObject.GetComponent<TextMeshProUGUI>().text = GameObject.Find("Main Camera").GetComponent<game>().gold.ToString();

            // Shows rubyHat and hides sapphireHat, the single lower hat tier.
            GameObject.Find("Main Camera").transform.Find("ui").transform.Find("hatForm").transform.Find("rubyHat").gameObject.SetActive(true);
            GameObject.Find("Main Camera").transform.Find("ui").transform.Find("hatForm").transform.Find("sapphireHat").gameObject.SetActive(false);
            if (!audioSource.isPlaying) { audioSource.Play(); }

            GameObject.Find("Main Camera").transform.Find("shop").transform.Find("noBuy").gameObject.SetActive(true);
            GameObject.Find("Main Camera").transform.Find("shop").transform.Find("buy").gameObject.SetActive(false);
        }
        //Купить Изумрудный шлем
        if (GameObject.Find("Main Camera").GetComponent<game>().shop == 7 && GameObject.Find("Main Camera").GetComponent<game>().gold >= 25)
        {
            // Hat level 3 costs 25 gold, the same price as the crystal sword and the crystal
            // boots.
            GameObject.Find("Main Camera").GetComponent<game>().hat = 3;
            GameObject.Find("Main Camera").GetComponent<game>().gold = GameObject.Find("Main Camera").GetComponent<game>().gold - 25;
            GameObject.Find("Main Camera").transform.Find("ui").transform.Find("moneyValue").gameObject.GetComponent<TextMeshProUGUI>().text = GameObject.Find("Main Camera").GetComponent<game>().gold.ToString();

            // Shows emeraldHat and hides both lower hat icons, rubyHat and sapphireHat.
            GameObject.Find("Main Camera").transform.Find("ui").transform.Find("hatForm").transform.Find("emeraldHat").gameObject.SetActive(true);
            GameObject.Find("Main Camera").transform.Find("ui").transform.Find("hatForm").transform.Find("rubyHat").gameObject.SetActive(false);
            GameObject.Find("Main Camera").transform.Find("ui").transform.Find("hatForm").transform.Find("sapphireHat").gameObject.SetActive(false);
            if (!audioSource.isPlaying) { audioSource.Play(); }

            GameObject.Find("Main Camera").transform.Find("shop").transform.Find("noBuy").gameObject.SetActive(true);
            GameObject.Find("Main Camera").transform.Find("shop").transform.Find("buy").gameObject.SetActive(false);
        }
        //Купить Аметистовый шлем
        if (GameObject.Find("Main Camera").GetComponent<game>().shop == 8 && GameObject.Find("Main Camera").GetComponent<game>().gold >= 40)
        {
            // Hat level 4 costs 40 gold and hides all three lower hat icons below.
            GameObject.Find("Main Camera").GetComponent<game>().hat = 4;
            GameObject.Find("Main Camera").GetComponent<game>().gold = GameObject.Find("Main Camera").GetComponent<game>().gold - 40;
            GameObject.Find("Main Camera").transform.Find("ui").transform.Find("moneyValue").gameObject.GetComponent<TextMeshProUGUI>().text = GameObject.Find("Main Camera").GetComponent<game>().gold.ToString();

            GameObject.Find("Main Camera").transform.Find("ui").transform.Find("hatForm").transform.Find("amethystHat").gameObject.SetActive(true);
            GameObject.Find("Main Camera").transform.Find("ui").transform.Find("hatForm").transform.Find("emeraldHat").gameObject.SetActive(false);
            GameObject.Find("Main Camera").transform.Find("ui").transform.Find("hatForm").transform.Find("rubyHat").gameObject.SetActive(false);
            GameObject.Find("Main Camera").transform.Find("ui").transform.Find("hatForm").transform.Find("sapphireHat").gameObject.SetActive(false);
            if (!audioSource.isPlaying) { audioSource.Play(); }

            GameObject.Find("Main Camera").transform.Find("shop").transform.Find("noBuy").gameObject.SetActive(true);
            GameObject.Find("Main Camera").transform.Find("shop").transform.Find("buy").gameObject.SetActive(false);
        }
        //Купить Кольчугу
        if (GameObject.Find("Main Camera").GetComponent<game>().shop == 9 && GameObject.Find("Main Camera").GetComponent<game>().gold >= 8)
        {
            // Chest level 1 costs 8 gold. The chestForm icons follow the same order as the hats:
            // show the new tier, then hide the lower ones.
            GameObject.Find("Main Camera").GetComponent<game>().chest = 1;
            GameObject.Find("Main Camera").GetComponent<game>().gold = GameObject.Find("Main Camera").GetComponent<game>().gold - 8;
            GameObject.Find("Main Camera").transform.Find("ui").transform.Find("moneyValue").gameObject.GetComponent<TextMeshProUGUI>().text = GameObject.Find("Main Camera").GetComponent<game>().gold.ToString();

            // Shows chainChest only, since it is the lowest chest tier.
            GameObject.Find("Main Camera").transform.Find("ui").transform.Find("chestForm").transform.Find("chainChest").gameObject.SetActive(true);
            if (!audioSource.isPlaying) { audioSource.Play(); }

            GameObject.Find("Main Camera").transform.Find("shop").transform.Find("noBuy").gameObject.SetActive(true);
            GameObject.Find("Main Camera").transform.Find("shop").transform.Find("buy").gameObject.SetActive(false);
        }
        //Купить Железный нагрудник
        if (GameObject.Find("Main Camera").GetComponent<game>().shop == 10 && GameObject.Find("Main Camera").GetComponent<game>().gold >= 15)
        {
            // Chest level 2 costs 15 gold; for example, gold 15 leaves 0, the lowest balance a
            // purchase can leave.
            GameObject.Find("Main Camera").GetComponent<game>().chest = 2;
            GameObject.Find("Main Camera").GetComponent<game>().gold = GameObject.Find("Main Camera").GetComponent<game>().gold - 15;
            GameObject.Find("Main Camera").transform.Find("ui").transform.Find("moneyValue").gameObject.GetComponent<TextMeshProUGUI>().text = GameObject.Find("Main Camera").GetComponent<game>().gold.ToString();

            // Shows metalChest and hides chainChest.
            GameObject.Find("Main Camera").transform.Find("ui").transform.Find("chestForm").transform.Find("metalChest").gameObject.SetActive(true);
            GameObject.Find("Main Camera").transform.Find("ui").transform.Find("chestForm").transform.Find("chainChest").gameObject.SetActive(false);
            if (!audioSource.isPlaying) { audioSource.Play(); }

            GameObject.Find("Main Camera").transform.Find("shop").transform.Find("noBuy").gameObject.SetActive(true);
            GameObject.Find("Main Camera").transform.Find("shop").transform.Find("buy").gameObject.SetActive(false);
        }
        //Купить Кристальный нагрудник
        if (GameObject.Find("Main Camera").GetComponent<game>().shop == 11 && GameObject.Find("Main Camera").GetComponent<game>().gold >= 30)
        {
            // Chest level 3 costs 30 gold; for example, gold 45 leaves 15.
            GameObject.Find("Main Camera").GetComponent<game>().chest = 3;
            GameObject.Find("Main Camera").GetComponent<game>().gold = GameObject.Find("Main Camera").GetComponent<game>().gold - 30;
            GameObject.Find("Main Camera").transform.Find("ui").transform.Find("moneyValue").gameObject.GetComponent<TextMeshProUGUI>().text = GameObject.Find("Main Camera").GetComponent<game>().gold.ToString();

            // Shows crystalChest and hides the two lower chest icons.
            GameObject.Find("Main Camera").transform.Find("ui").transform.Find("chestForm").transform.Find("crystalChest").gameObject.SetActive(true);
            GameObject.Find("Main Camera").transform.Find("ui").transform.Find("chestForm").transform.Find("metalChest").gameObject.SetActive(false);
            GameObject.Find("Main Camera").transform.Find("ui").transform.Find("chestForm").transform.Find("chainChest").gameObject.SetActive(false);
            if (!audioSource.isPlaying) { audioSource.Play(); }

            GameObject.Find("Main Camera").transform.Find("shop").transform.Find("noBuy").gameObject.SetActive(true);
            GameObject.Find("Main Camera").transform.Find("shop").transform.Find("buy").gameObject.SetActive(false);
        }
        //Купить Эфирный нагрудник
        if (GameObject.Find("Main Camera").GetComponent<game>().shop == 12 && GameObject.Find("Main Camera").GetComponent<game>().gold >= 60)
        {
            // Chest level 4 costs 60 gold, the highest price of the fourteen items, so it is only
            // bought when gold is at least 60.
            GameObject.Find("Main Camera").GetComponent<game>().chest = 4;
            GameObject.Find("Main Camera").GetComponent<game>().gold = GameObject.Find("Main Camera").GetComponent<game>().gold - 60;
            GameObject.Find("Main Camera").transform.Find("ui").transform.Find("moneyValue").gameObject.GetComponent<TextMeshProUGUI>().text = GameObject.Find("Main Camera").GetComponent<game>().gold.ToString();

            // Shows etherealChest and hides all three lower chest icons.
            GameObject.Find("Main Camera").transform.Find("ui").transform.Find("chestForm").transform.Find("etherealChest").gameObject.SetActive(true);
            GameObject.Find("Main Camera").transform.Find("ui").transform.Find("chestForm").transform.Find("crystalChest").gameObject.SetActive(false);
            GameObject.Find("Main Camera").transform.Find("ui").transform.Find("chestForm").transform.Find("metalChest").gameObject.SetActive(false);
            GameObject.Find("Main Camera").transform.Find("ui").transform.Find("chestForm").transform.Find("chainChest").gameObject.SetActive(false);
            if (!audioSource.isPlaying) { audioSource.Play(); }

            GameObject.Find("Main Camera").transform.Find("shop").transform.Find("noBuy").gameObject.SetActive(true);
            GameObject.Find("Main Camera").transform.Find("shop").transform.Find("buy").gameObject.SetActive(false);
        }
        //Купить Железные сапоги
        if (GameObject.Find("Main Camera").GetComponent<game>().shop == 13 && GameObject.Find("Main Camera").GetComponent<game>().gold >= 10)
        {
            // The boots slot has two levels; level 1 costs 10 gold.
            GameObject.Find("Main Camera").GetComponent<game>().boots = 1;
            GameObject.Find("Main Camera").GetComponent<game>().gold = GameObject.Find("Main Camera").GetComponent<game>().gold - 10;
            GameObject.Find("Main Camera").transform.Find("ui").transform.Find("moneyValue").gameObject.GetComponent<TextMeshProUGUI>().text = GameObject.Find("Main Camera").GetComponent<game>().gold.ToString();

            // Shows metalBoots only, since it is the lowest boots tier.
            GameObject.Find("Main Camera").transform.Find("ui").transform.Find("bootsForm").transform.Find("metalBoots").gameObject.SetActive(true);
            if (!audioSource.isPlaying) { audioSource.Play(); }

            GameObject.Find("Main Camera").transform.Find("shop").transform.Find("noBuy").gameObject.SetActive(true);
            GameObject.Find("Main Camera").transform.Find("shop").transform.Find("buy").gameObject.SetActive(false);
        }
        //Купить Кристальные сапоги
        if (GameObject.Find("Main Camera").GetComponent<game>().shop == 14 && GameObject.Find("Main Camera").GetComponent<game>().gold >= 25)
        {
            // Boots level 2 costs 25 gold. This is the last block, so a shop value of 15 or more
            // matches nothing and the call returns with no change.
            GameObject.Find("Main Camera").GetComponent<game>().boots = 2;
            GameObject.Find("Main Camera").GetComponent<game>().gold = GameObject.Find("Main Camera").GetComponent<game>().gold - 25;
            GameObject.Find("Main Camera").transform.Find("ui").transform.Find("moneyValue").gameObject.GetComponent<TextMeshProUGUI>().text = GameObject.Find("Main Camera").GetComponent<game>().gold.ToString();

            // Shows crystalBoots and hides metalBoots, the single lower boots tier.
            GameObject.Find("Main Camera").transform.Find("ui").transform.Find("bootsForm").transform.Find("crystalBoots").gameObject.SetActive(true);
            GameObject.Find("Main Camera").transform.Find("ui").transform.Find("bootsForm").transform.Find("metalBoots").gameObject.SetActive(false);
            if (!audioSource.isPlaying) { audioSource.Play(); }

            GameObject.Find("Main Camera").transform.Find("shop").transform.Find("noBuy").gameObject.SetActive(true);
            GameObject.Find("Main Camera").transform.Find("shop").transform.Find("buy").gameObject.SetActive(false);
        }
    }
}
