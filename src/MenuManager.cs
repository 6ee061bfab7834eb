using UnityEngine;

namespace WelbeVel.Menus
{
    public class MenuManager : Singleton<MenuManager>
    {
        public GameObject[] menus;

        public void CloseAllMenus()
        {
            foreach (GameObject menu in menus)
            {
                menu.SetActive(false);
            }
        }
    }
}
