/*
 * Declares the privacy guidelines panel's UI key and draws it at UI order 18, with no other
 * behavior.
 */
using UnityEngine;
using UnityEngine.UI;

public class PrivacyGuidelinesUI : BaseNormalUI
{
    public override UIKeyManager GetUIType()
    {
        return UIKeyManager.PrivacyGuidelinesUI;
    }

    /// <summary>
    /// UI界面的级别
    /// </summary>
    protected override int UIOrder
    {
        get
        {
            return 18;
        }
    }
}
