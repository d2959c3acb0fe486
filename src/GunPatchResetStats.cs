/*
 * Harmony postfix on Gun.Start that spawns a crosshair sprite as a child of each started gun,
 * sizes, offsets and layers it, then passes the gun to a ControllerCrosshair on it.
 */
using System;
using System.Runtime.CompilerServices;

using UnityEngine;

using HarmonyLib;
using BepInEx;
using BepInEx.Configuration;
using UnboundLib;
using UnboundLib.Cards;

using UnboundLib.GameModes;

namespace CrosshairForAll
{
    [HarmonyPatch(typeof(Gun), "Start")]
    class GunPatchResetStats
    {
        static void Postfix(Gun __instance)
        {
            GameObject crosshairInstance;
            // Parenting to the gun's transform makes the crosshair move and rotate with the gun.
            crosshairInstance = UnityEngine.Object.Instantiate(Assets.LoadAsset<GameObject>("CrosshairAsSprite"), __instance.gameObject.transform.position, __instance.gameObject.transform.rotation, __instance.gameObject.transform);

            crosshairInstance.transform.localScale = new Vector3(3f, 3f, 3f);
            // The offset is in the gun's local space, so it is unaffected by the scale above.
            crosshairInstance.transform.localPosition = new Vector3(0, 5, 0);
            SpriteRenderer crosshairSprite;
            crosshairSprite = crosshairInstance.GetComponentInChildren<SpriteRenderer>();
            crosshairSprite.sortingLayerName = "MapParticle";
            crosshairSprite.sortingOrder = 1;

            ControllerCrosshair cc;
            // Reuses a ControllerCrosshair already on the prefab, if there is one, instead of
            // adding a second.
            cc = crosshairInstance.GetOrAddComponent<ControllerCrosshair>();
            cc.SetGun(__instance);
        }

    }


}
