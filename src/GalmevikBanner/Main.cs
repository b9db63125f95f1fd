/*
 * Runs as a game submodule that, when loaded, applies every Harmony patch in this assembly; any
 * exception from patching is caught and discarded so loading continues.
 */
using System;
using TaleWorlds.MountAndBlade;
using HarmonyLib;

namespace SelectedUnitBanner
{
    public class Main : MBSubModuleBase
    {
        protected override void OnSubModuleLoad()
        {
            try
            {
                Harmony harmony = new Harmony("Galmevik.ClanArmy.katze");
                harmony.PatchAll();
            }
            catch (Exception)
            {

            }
        }
    }
}
