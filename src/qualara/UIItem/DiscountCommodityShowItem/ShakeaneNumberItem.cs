/*
 * Shows one ScoreItem entry by writing its Data, through ToString, into the Text on the same
 * GameObject.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShItem : ScoreItem
{
    Text txtNum;
    Text TxtNum
    {
        get
        {
            if (object.ReferenceEquals(txtNum, null))
            {
                txtNum = GetComponent<Text>();
            }
            return txtNum;
        }
    }

    protected override void OnRenderer()
    {
        TxtNum.text = Data.ToString();
    }
}
