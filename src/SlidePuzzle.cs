/*
 * Runs a three-by-three sliding puzzle whose cells hold the labels "X" for the blank and "1" to
 * "8". Start moves each piece from its scene spot to the cell its label has in puzlePieceOrder,
 * then uses that order as the live board. A click on a piece looks up its cell. If a neighbouring
 * cell holds "X", the two labels swap in the array and the piece trades positions with the blank
 * piece. Update compares the board with the solved order each frame and loads the next scene on a
 * match or when P is pressed.
 */
using UnityEngine;
using TMPro;

using UnityEngine.SceneManagement;

public class SlidePuzzle : MonoBehaviour
{
    /// <summary>
    /// The live board, read row by row from the top-left; it starts as the solved layout so Start
    /// can walk the labels in piece order.
    /// </summary>
    private string[] slideOrder = { "X", "1", "2", "3", "4", "5", "6", "7", "8" };
    private string[] solvedOrder = { "X", "1", "2", "3", "4", "5", "6", "7", "8" };

    /// <summary>
    /// Starting layout, by cell index, meant to hold each of the nine labels once; a label it lacks
    /// leaves its piece unmoved in Start.
    /// </summary>
    public string[] puzlePieceOrder = { "X", "4", "1", "3", "2", "5", "6", "7", "8" };

    /// <summary>
    /// Starts true, is set false once Start has laid out the board, and is set true again before a
    /// scene load so a solved board does not trigger another load on later frames.
    /// </summary>
    public bool solvedPuzzle = true;

    public GameObject piece1;
    public GameObject piece2;
    public GameObject piece3;
    public GameObject piece4;
    public GameObject piece5;
    public GameObject piece6;
    public GameObject piece7;
    public GameObject piece8;
    public GameObject piece9;

    /// <summary>
    /// Cell index of the last clicked label, kept across clicks.
    /// </summary>
    int currentSlot = -1;

    Vector3 rememberSwitchableSlide;
    /// <summary>
    /// Only ever set to piece1, the blank piece, which trades places with the clicked piece.
    /// </summary>
    GameObject switchedSlideObject;

    /// <summary>
    /// Each label maps to one piece: "X" is piece1, "1" is piece2, and so on up to "8", which is
    /// piece9. A piece is moved by 250 units per column to the right and 250 per row downward from
    /// where it sits in the scene. For example, "2" at index 4 (row 1, column 1) moves piece3 by
    /// +250 in x and -250 in y. This only lands correctly if all the pieces start at the top-left
    /// cell.
    /// </summary>
    void Start()
    {
        GameObject currentPiece = piece1;

        // slideOrder still equals the solved order here, so index i holds label i with "X" first,
        // and each pass handles the piece numbered i+1.
        for (int i = 0; i < 9; i++)
        {
            if (slideOrder[i].Equals("X"))
            {
                currentPiece = piece1;
            }
            else if (slideOrder[i].Equals("1"))
            {
                currentPiece = piece2;
            }
            else if (slideOrder[i].Equals("2"))
            {
                currentPiece = piece3;
            }
            else if (slideOrder[i].Equals("3"))
            {
                currentPiece = piece4;
            }
            else if (slideOrder[i].Equals("4"))
            {
                currentPiece = piece5;
            }
            else if (slideOrder[i].Equals("5"))
            {
                currentPiece = piece6;
            }
            else if (slideOrder[i].Equals("6"))
            {
                currentPiece = piece7;
            }
            else if (slideOrder[i].Equals("7"))
            {
                currentPiece = piece8;
            }
            else if (slideOrder[i].Equals("8"))
            {
                currentPiece = piece9;
            }

            // The label's index in puzlePieceOrder picks the offset: index % 3 times 250 in x,
            // index / 3 times -250 in y. With the default order, "4" sits at index 1, so piece5
            // moves +250 in x.
            if (puzlePieceOrder[0].Equals(slideOrder[i]))
            {
                currentPiece.transform.position = new Vector3(currentPiece.transform.position.x, currentPiece.transform.position.y, currentPiece.transform.position.z);
            }
            else if (puzlePieceOrder[1].Equals(slideOrder[i]))
            {
                currentPiece.transform.position = new Vector3(currentPiece.transform.position.x + 250f, currentPiece.transform.position.y, currentPiece.transform.position.z);
            }
            else if (puzlePieceOrder[2].Equals(slideOrder[i]))
            {
                currentPiece.transform.position = new Vector3(currentPiece.transform.position.x + 500f, currentPiece.transform.position.y, currentPiece.transform.position.z);
            }
            else if (puzlePieceOrder[3].Equals(slideOrder[i]))
            {
                currentPiece.transform.position = new Vector3(currentPiece.transform.position.x, currentPiece.transform.position.y + -250f, currentPiece.transform.position.z);
            }
            else if (puzlePieceOrder[4].Equals(slideOrder[i]))
            {
                currentPiece.transform.position = new Vector3(currentPiece.transform.position.x + 250f, currentPiece.transform.position.y + -250f, currentPiece.transform.position.z);
            }
            else if (puzlePieceOrder[5].Equals(slideOrder[i]))
            {
                currentPiece.transform.position = new Vector3(currentPiece.transform.position.x + 500f, currentPiece.transform.position.y + -250f, currentPiece.transform.position.z);
            }
            else if (puzlePieceOrder[6].Equals(slideOrder[i]))
            {
                currentPiece.transform.position = new Vector3(currentPiece.transform.position.x, currentPiece.transform.position.y + -500f, currentPiece.transform.position.z);
            }
            else if (puzlePieceOrder[7].Equals(slideOrder[i]))
            {
                currentPiece.transform.position = new Vector3(currentPiece.transform.position.x + 250f, currentPiece.transform.position.y + -500f, currentPiece.transform.position.z);
            }
            else if (puzlePieceOrder[8].Equals(slideOrder[i]))
            {
                currentPiece.transform.position = new Vector3(currentPiece.transform.position.x + 500f, currentPiece.transform.position.y + -500f, currentPiece.transform.position.z);
            }
        }

        // Both names now refer to the same array, so later moves also change puzlePieceOrder.
        slideOrder = puzlePieceOrder;
        
        solvedPuzzle = false;

    }

    /// <summary>
    /// Turns a direction into an index step on the row-major board: right gives +1, left -1,
    /// lookTop 1 gives -3 (one row up), lookTop -1 gives +3 (one row down), and anything else 0.
    /// lookNext is checked first.
    /// </summary>
    int getFreeSpace(int lookNext, int lookTop)
    {
        if (lookNext == 1)
        {
            return 1;
        }
        else if (lookNext == -1)
        {
            return -1;
        }
        else if (lookTop == 1)
        {
            return -3;
        }
        else if (lookTop == -1)
        {
            return 3;
        }
        return 0;
    }

    /// <summary>
    /// Tries right, left, up and down in that order; at the first neighbour holding "X" it writes
    /// the clicked label there and returns true. It leaves currentID's own cell alone, and
    /// checkForEmptySpace clears it after a true result.
    /// </summary>
    bool isSlideConnected(int clickedID, int currentID)
    {
        // The column test stops moves across a row edge: from index 2, +1 would reach index 3, the
        // start of the next row.
        if (currentID % 3 != 2 && currentID + getFreeSpace(1, 0) >= 0 && currentID + getFreeSpace(1, 0) < slideOrder.Length && slideOrder[currentID + getFreeSpace(1, 0)].Equals("X"))
        {
            slideOrder[currentID + getFreeSpace(1, 0)] = string.Format("{0}", clickedID);
            return true;
        }
        if (currentID % 3 != 0 && currentID + getFreeSpace(-1, 0) >= 0 && currentID + getFreeSpace(-1, 0) < slideOrder.Length && slideOrder[currentID + getFreeSpace(-1, 0)].Equals("X"))
        {
            slideOrder[currentID + getFreeSpace(-1, 0)] = string.Format("{0}", clickedID);
            return true;
        }
        // Up and down need only the bounds check, since a step of 3 stays in the same column.
        if (currentID + getFreeSpace(0, 1) >= 0 && currentID + getFreeSpace(0, 1) < slideOrder.Length && slideOrder[currentID + getFreeSpace(0, 1)].Equals("X"))
        {
            slideOrder[currentID + getFreeSpace(0, 1)] = string.Format("{0}", clickedID);
            return true;
        }
        if (currentID + getFreeSpace(0, -1) >= 0 && currentID + getFreeSpace(0, -1) < slideOrder.Length && slideOrder[currentID + getFreeSpace(0, -1)].Equals("X"))
        {
            slideOrder[currentID + getFreeSpace(0, -1)] = string.Format("{0}", clickedID);
            return true;
        }

        return false;
    }

    /// <summary>
    /// If no cell holds the label, currentSlot keeps its value from the previous click; before any
    /// click it is -1, which moves nothing.
    /// </summary>
    Vector3 checkForEmptySpace(int clickedID)
    {
        for (int i = 0; i < 9; i++)
        {
            if (slideOrder[i].Equals(string.Format("{0}", clickedID)))
            {
                currentSlot = i;
                break;
            }
        }

        // Example with the default start: clicking piece5 finds "4" at index 1. Index 2 holds "1",
        // but index 0 holds "X", so cell 0 becomes "4", cell 1 becomes "X", and the blank piece's
        // position is returned.
        if (currentSlot >= 0 && isSlideConnected(clickedID, currentSlot))
        {
            switchedSlideObject = piece1;
            slideOrder[currentSlot] = "X";
            return piece1.transform.position;
        }

        // Returned when no swap happened; the click handlers read it as no move.
        return new Vector3(0, 0);
    }

    public void onClickSlide1()
    {
        rememberSwitchableSlide = piece1.transform.position;
        Vector3 bufferHolder = checkForEmptySpace(-1);
        // The pieces move only when both coordinates of the returned position are non-zero. The
        // clicked piece then takes the blank's spot, and the blank takes the clicked piece's saved
        // old spot.
        if (bufferHolder.x != 0 && bufferHolder.y != 0)
        {
            piece1.transform.position = bufferHolder;
            switchedSlideObject.transform.position = rememberSwitchableSlide;
        }
    }
    /// <summary>
    /// piece2 carries label "1", and so on up to piece9, which carries "8".
    /// </summary>
    public void onClickSlide2()
    {
        rememberSwitchableSlide = piece2.transform.position;
        Vector3 bufferHolder = checkForEmptySpace(1);
        if (bufferHolder.x != 0 && bufferHolder.y != 0)
        {
            piece2.transform.position = bufferHolder;
            switchedSlideObject.transform.position = rememberSwitchableSlide;
        }
    }
    public void onClickSlide3()
    {
        rememberSwitchableSlide = piece3.transform.position;
        Vector3 bufferHolder = checkForEmptySpace(2);
        if (bufferHolder.x != 0 && bufferHolder.y != 0)
        {
            piece3.transform.position = bufferHolder;
            switchedSlideObject.transform.position = rememberSwitchableSlide;
        }
    }
    public void onClickSlide4()
    {
        rememberSwitchableSlide = piece4.transform.position;
        Vector3 bufferHolder = checkForEmptySpace(3);
        if (bufferHolder.x != 0 && bufferHolder.y != 0)
        {
            piece4.transform.position = bufferHolder;
            switchedSlideObject.transform.position = rememberSwitchableSlide;
        }
    }
    public void onClickSlide5()
    {
        rememberSwitchableSlide = piece5.transform.position;
        Vector3 bufferHolder = checkForEmptySpace(4);
        if (bufferHolder.x != 0 && bufferHolder.y != 0)
        {
            piece5.transform.position = bufferHolder;
            switchedSlideObject.transform.position = rememberSwitchableSlide;
        }
    }
    public void onClickSlide6()
    {
        rememberSwitchableSlide = piece6.transform.position;
        Vector3 bufferHolder = checkForEmptySpace(5);
        if (bufferHolder.x != 0 && bufferHolder.y != 0)
        {
            piece6.transform.position = bufferHolder;
            switchedSlideObject.transform.position = rememberSwitchableSlide;
        }
    }
    public void onClickSlide7()
    {
        rememberSwitchableSlide = piece7.transform.position;
        Vector3 bufferHolder = checkForEmptySpace(6);
        if (bufferHolder.x != 0 && bufferHolder.y != 0)
        {
            piece7.transform.position = bufferHolder;
            switchedSlideObject.transform.position = rememberSwitchableSlide;
        }
    }
    public void onClickSlide8()
    {
        rememberSwitchableSlide = piece8.transform.position;
        Vector3 bufferHolder = checkForEmptySpace(7);
        if (bufferHolder.x != 0 && bufferHolder.y != 0)
        {
            piece8.transform.position = bufferHolder;
            switchedSlideObject.transform.position = rememberSwitchableSlide;
        }
    }
    public void onClickSlide9()
    {
        rememberSwitchableSlide = piece9.transform.position;
        Vector3 bufferHolder = checkForEmptySpace(8);
        if (bufferHolder.x != 0 && bufferHolder.y != 0)
        {
            piece9.transform.position = bufferHolder;
            switchedSlideObject.transform.position = rememberSwitchableSlide;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // == on strings compares their text in C#, so all nine cells must match the solved labels;
        // solvedPuzzle being false keeps this from firing again once a load has begun.
        if (solvedPuzzle == false && slideOrder[0] == solvedOrder[0] && slideOrder[1] == solvedOrder[1]
            && slideOrder[2] == solvedOrder[2] && slideOrder[3] == solvedOrder[3] && slideOrder[4] == solvedOrder[4]
            && slideOrder[5] == solvedOrder[5] && slideOrder[6] == solvedOrder[6] && slideOrder[7] == solvedOrder[7]
            && slideOrder[8] == solvedOrder[8])
        {
            solvedPuzzle = true;
            Debug.Log("Solved!");

            SceneManager.LoadScene("Main scnee 1");
        }
        // Pressing P loads the next scene whatever the board, without checking solvedPuzzle.
        if (Input.GetKeyDown("p"))
        {
            solvedPuzzle = true;
            Debug.Log("Solved!");
            SceneManager.LoadScene("Main scnee 1");
        }
    }
}
