/*
 * One room entry in the room list, showing a two-digit room number, an "(n/4)" occupancy text, an
 * optional VIP badge and one lit symbol per seated player. Child objects are found by name on
 * first use and cached.
 */
using UnityEngine;
using UnityEngine.UI;

public class RoomSelectItem : MonoBehaviour
{
    private Text txtIndex;
    private Text txtNumber;
    private Transform transVIP;
    private Text txtVIP;
    private Transform[] transSymbol;
    private Text TxtIndex
    {
        get
        {
            if (ReferenceEquals(txtIndex, null))
            {
                txtIndex = GameObjTool.GetTheChildComponent<Text>(gameObject, "Number");
            }
            return txtIndex;
        }
    }

    private Text TxtNumber
    {
        get
        {
            if (ReferenceEquals(txtNumber, null))
            {
                txtNumber = GameObjTool.GetTheChildComponent<Text>(gameObject, "TextNumber");
            }
            return txtNumber;
        }
    }

    private Transform TransVIP
    {
        get
        {
            if (ReferenceEquals(transVIP, null))
            {
                transVIP = GameObjTool.GetTheChildComponent<Transform>(gameObject, "VIP");
            }
            return transVIP;
        }
    }

    private Text TxtVIP
    {
        get
        {
            if(ReferenceEquals(txtVIP, null))
            {
                txtVIP = GameObjTool.GetTheChildComponent<Text>(gameObject, "TextVIP");
            }
            return txtVIP;
        }
    }

    /// <summary>
    /// Caches the first child of each child of Symbol, so every slot under Symbol needs at least
    /// one child; the array length equals the slot count.
    /// </summary>
    private Transform[] TransSymbol
    {
        get
        {
            if (ReferenceEquals(transSymbol, null))
            {
                Transform transformSymbol = GameObjTool.GetTheChildComponent<Transform>(gameObject, "Symbol");
                int childCount = transformSymbol.childCount;
                transSymbol = new Transform[childCount];
                for (int i = 0; i < childCount; i++)
                {
                    transSymbol[i] = transformSymbol.GetChild(i).GetChild(0);
                }
            }
            return transSymbol;
        }
    }

    // 座位数：0-4 VIP需求：0-3
    public void SetItemView(int index, int userCount, int vipLimit)
    {
        string indexStr = index.ToString();
        // Single-digit numbers get a leading zero: 3 gives "03", and 10 stays "10".
        TxtIndex.text = indexStr.Length > 1 ? indexStr : string.Format("0{0}", indexStr);
        TxtNumber.text = string.Format("({0}/4)", userCount);
        // A vipLimit of 0 or less hides the badge.
        if (vipLimit > 0)
        {
            TransVIP.gameObject.SetActive(true);
            TxtVIP.text = vipLimit.ToString();
        }
        else
        {
            TransVIP.gameObject.SetActive(false);
        }
        for (int i = 0; i < TransSymbol.Length; i++)
        {
            // Lights the first userCount symbols: with 4 slots and userCount 2, slots 0 and 1 are
            // shown and slots 2 and 3 are hidden; a negative count hides them all.
            TransSymbol[i].gameObject.SetActive(i < userCount);
        }
    }
}
