/*
 * When clicked while a game manager exists, the button plays a video ad. In the ad's callback it
 * closes all menus. After 0.2 seconds it switches the game to the rewind state.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using WelbeVel;
using WelbeVel.Menus;

public class WachtAdRewindButton : MonoBehaviour, IPointerClickHandler
    {
        public void OnPointerClick(PointerEventData eventData)
    {
            if (GameManager.instance != null)
            {
                VideoAdHandler.instance.ShowAdvertisement(() =>
                {
                    MenuManager.instance.CloseAllMenus();
                    Invoke("StartRewind", .2f);
                });
            }
        }

        void StartRewind() {
            // The check skips SetState when the game is already in GameRewind.
            if (GameManager.instance.state.currentState != GameManager.GameState.GameRewind)
            {
                GameManager.instance.state.SetState(GameManager.GameState.GameRewind, false);
            }
        }
    }
