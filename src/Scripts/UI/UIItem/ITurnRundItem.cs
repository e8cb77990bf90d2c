/*
 * Renders a ScoreItem's Data into the "txtDegree" child with an "x" prefix, so a Data of 3
 * displays as "x3".
 */
using UnityEngine;
using UnityEngine.UI;
/// <summary>
///  倍数item
/// </summary>
public class ITurnRundItem : ScoreItem
{
    Text txtDegree;
    Text TxtDegree
    {
        get
        {
            if (txtDegree == null)
                txtDegree = GameObjTool.GetTheChildComponent<Text>(gameObject, "txtDegree");
            return txtDegree;
        }
    }
    protected override void OnRenderer()
    {
        TxtDegree.text = string.Format("x{0}", Data);
    }
}
