/*
 * Turns off two objects after a set delay and, while the scene at load index 2 shows the
 * skip-level or complete panel, calls the persistent _ads_manager's banner hide or show method
 * around that moment.
 */
using UnityEngine;
using System;

public class Destroyer : MonoBehaviour
{
    public bool isDestructable;
    public float DestroyAfter;
    public GameObject main, second;

	void OnEnable () {
        if (isDestructable)
            Invoke("Destruct", DestroyAfter);

        if (Application.loadedLevel == 2)
        {
            if (GameStat.instance.skip_level_panel.activeInHierarchy)
            {
                    try
                    {
                        _ads_manager.Instance.hideBanner(false);
                    }
                    catch (Exception e)
                    {

                    }
            }
        }
    }
    public void Destruct()
    {
        main.SetActive(false);
        second.SetActive(false);
        if (Application.loadedLevel == 2)
        {
            if ((GameStat.instance.skip_level_panel.activeInHierarchy) || (GameStat.instance.CompletePanel.activeInHierarchy))
            {
                    try
                    {
                        _ads_manager.Instance._show_admob_Banner_new (GoogleMobileAds.Api.AdPosition.TopRight,GoogleMobileAds.Api.AdSize.MediumRectangle,false);
                    }
                    catch (Exception e)
                    {

                    }
            }
        }
    }
}
