/*
 * Places the item the player is holding into whichever of seven hotbar slots gets clicked. A slot
 * click saves that slot's position, marks it picked and sets isClose to 10. Each fixed step then
 * counts isClose down: early on it moves the held item to the slot and binds it there, and later
 * it drops the held reference. Item sets grabbedItem on pickup and reads isClose to choose between
 * going back home and keeping its new spot. Picking a slotted item up again frees its slot.
 */
using UnityEngine;

/// <summary>
/// slotStates tracks each slot's state: 0 is empty, 1 is picked and waiting for the item, and 2 is
/// holding an item.
/// </summary>
public class Hotbar : MonoBehaviour
{
    public GameObject slot_1;
    public GameObject slot_2;
    public GameObject slot_3;
    public GameObject slot_4;
    public GameObject slot_5;
    public GameObject slot_6;
    public GameObject slot_7;

    public Item grabbedItem;
    int[] slotStates = new int[7];

    Item[] itemInSlots = new Item[7];

    public int isClose = 0;

    Vector3 positionSlot;

    // Start is called before the first frame update
    void Start()
    {

    }

    void FixedUpdate()
    {
        // Empties any slot whose item has been picked up again; wasGrabbed is set by Item's click
        // handler, so the slot can take a new item.
        for (int c = 0; c < 7; c++) {
            if (grabbedItem != null && grabbedItem.wasGrabbed && slotStates[c] == 2 && itemInSlots[c] == grabbedItem)
            {
                itemInSlots[c] = null;
                slotStates[c] = 0;
            }
        }
        if (isClose > 0)
        {
            isClose--;
            // True only on the first two steps after a click, as 10 becomes 9 and then 8. The
            // first of these binds the item to every slot in state 1, and the second only sets its
            // position again.
            if(isClose>7 && isClose<10 && grabbedItem != null)
            {
                grabbedItem.gameObject.transform.position = positionSlot;
                for (int i = 0; i < 7; i++) {
                    if (slotStates[i] == 1) {
                        itemInSlots[i] = grabbedItem;
                        slotStates[i] = 2;
                    }
                }
            }
        }
        // Steps 5 down to 1 clear the held item, once placement is done.
        if(isClose>0 && isClose < 6)
        {
            grabbedItem = null;
        }
    }

    /// <summary>
    /// Only an empty slot accepts a click, and only while an item is held. This starts the placement
    /// countdown.
    /// </summary>
    public void slot_1_Clicked()
    {
        if(slotStates[0] == 0 && grabbedItem != null)
        {
            positionSlot = slot_1.transform.position;
            isClose = 10;
            slotStates[0] = 1;
        }
    }
    public void slot_2_Clicked()
    {
        if (slotStates[1] == 0 && grabbedItem != null)
        {
            positionSlot = slot_2.transform.position;
            isClose = 10;
            slotStates[1] = 1;
        }
    }
    public void slot_3_Clicked()
    {
        if (slotStates[2] == 0 && grabbedItem != null)
        {
            positionSlot = slot_3.transform.position;
            isClose = 10;
            slotStates[2] = 1;
        }
    }
    public void slot_4_Clicked()
    {
        if (slotStates[3] == 0 && grabbedItem != null)
        {
            positionSlot = slot_4.transform.position;
            isClose = 10;
            slotStates[3] = 1;
        }
    }
    public void slot_5_Clicked()
    {
        if (slotStates[4] == 0 && grabbedItem != null)
        {
            positionSlot = slot_5.transform.position;
            isClose = 10;
            slotStates[4] = 1;
        }
    }
    public void slot_6_Clicked()
    {
        if (slotStates[5] == 0 && grabbedItem != null)
        {
            positionSlot = slot_6.transform.position;
            isClose = 10;
            slotStates[5] = 1;
        }
    }
    public void slot_7_Clicked()
    {
        if (slotStates[6] == 0 && grabbedItem != null)
        {
            positionSlot = slot_7.transform.position;
            isClose = 10;
            slotStates[6] = 1;
        }
    }


}
