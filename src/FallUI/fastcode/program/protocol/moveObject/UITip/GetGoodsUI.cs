/*
 * Shows a panel of item cards. On start it loads the Goodsitem template and adds one enlarged
 * clone under rectGoods for each item in NormalModule's show list. On release it plays a pickup
 * sound, calls SetPlayerCoin on the module and runs the action callback if one is set.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

    public class GetGoodsUI : BaseNormalUI
    {
        #region 变量
        NormalModule module;
        RectTransform rectGoods;
        GameObject prefab;
        #endregion

        #region 属性
        /**当前使用的数据模块*/
        private NormalModule Module
        {
            get
            {
                // Resolved from MsgModlManager on first use and cached.
                if (module == null) { module = SingInstance<MsgModlManager>.Instance.Get<NormalModule>(); }
                return module;
            }
        }
        #endregion

        /// <summary>
        /// Run in OnRelease only when it is not null.
        /// </summary>
        System.Action action;

        protected override int UIOrder
        {
            get
            {
                return 27;
            }
        }

        #region 公开方法

        public override UIKeyManager GetUIType()
        {
            return UIKeyManager.GetGoodsUI;
        }

        private RectTransform RectGoods
        {
            get {
                if (object.ReferenceEquals(rectGoods, null))
                {
                    rectGoods = GameObjTool.GetTheChildComponent<RectTransform>(this.gameObject, "rectGoods");
                    
                }
                return rectGoods;
            }
        }
        #endregion

        #region 生命周期
        protected override void OnStart()
        {
            prefab = SingInstance<ResourceManager>.Instance.LoadPrefab("UISpawnitem/Goodsitem");
            var list = Module.GetShowItemList();
            showItem(list);
        }

        void showItem(List<ItemInfo> list)
        {
            foreach (ItemInfo item in list)
            {
                // Each item gets a new clone. Children already under rectGoods are neither reused
                // nor removed.
                Transform child = GameObject.Instantiate(prefab).transform;
                child.SetParent(RectGoods, false);
                // SetParent with false keeps the template's local scale, so each card is then set
                // to 1.5 on every axis.
                child.localScale=Vector3.one*1.5f;

                child.GetOrAddComponent<InfoDataItem>().SetItemView(item);
            }
        }

        protected override void OnRelease()
        {
            SingleLeon<SoundClipManager>.Instance.PlaySoundEff2D("AudioPrefab/dget_goods", false);
            // SetPlayerCoin runs before action, so the callback runs after the module update.
            Module.SetPlayerCoin();
            if(null!=action)
                action();
        }
        #endregion
        protected override void SetUI(params object[] uiParams)
        {
            base.SetUI(uiParams);
        }
    }
