// Stand-in for WellaZo.UI.ScrollableList (a UI package of the EasyMobile demos, not available here): a pick list that keeps its title and items; SelectItem is the player's tap on an item.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace WellaZo.UI
{
    public class ScrollableList : MonoBehaviour
    {
        /// <summary>Raised with the list, the picked item's title (its key) and its subtitle.</summary>
        public event Action<ScrollableList, string, string> OnItemSelected;

        public string Title { get; private set; }
        public Dictionary<string, string> Items { get; private set; }

        public static ScrollableList Create(GameObject prefab, string title, Dictionary<string, string> items)
        {
            GameObject go = Instantiate(prefab);
            ScrollableList list = go.GetComponent<ScrollableList>();
            if (list == null)
                list = go.AddComponent<ScrollableList>();
            list.Title = title;
            list.Items = new Dictionary<string, string>(items);
            return list;
        }

        /// <summary>
        /// The player picks the item with this title; the list then closes.
        /// </summary>
        public void SelectItem(string title)
        {
            string subtitle;
            if (Items == null || !Items.TryGetValue(title, out subtitle))
            {
                Debug.LogWarning("ScrollableList: no item " + title);
                return;
            }
            if (OnItemSelected != null)
                OnItemSelected(this, title, subtitle);
            Destroy(gameObject);
        }
    }
}
