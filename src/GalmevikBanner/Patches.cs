/*
 * Two Harmony patches change how MissionAgentLabelView shows agent label meshes. The prefix on
 * UpdateSelectionVisibility calls the view's private UpdateVisibilityOfAgentMesh by reflection for
 * the same agent. That call in turn runs the postfix on UpdateVisibilityOfAgentMesh. The postfix
 * asks the private IsAgentListeningToOrders check about the agent. If the agent is not listening,
 * it clears the visibility mask of that agent's mesh in the private _agentMeshes dictionary.
 */
using System.Collections.Generic;
using System.Reflection;
using HarmonyLib;
using TaleWorlds.Core;
using TaleWorlds.Core.ViewModelCollection;
using TaleWorlds.Engine;
using TaleWorlds.Library;
using TaleWorlds.MountAndBlade;
using TaleWorlds.MountAndBlade.View.Missions;

namespace SelectedUnitBanner
{
    class Patches
    {

        [HarmonyPatch(typeof(MissionAgentLabelView), "UpdateSelectionVisibility")]
        public class UpdateSelectionVisibilityPatch
        {
            static bool Prefix(ref Agent agent, MissionAgentLabelView __instance)
            {

                MethodInfo method = __instance.GetType().GetMethod("UpdateVisibilityOfAgentMesh", BindingFlags.Instance |
                                                                                                 BindingFlags.NonPublic);

                method.Invoke(__instance, new object[] { agent });
                // Returning true lets the original UpdateSelectionVisibility run after the mesh
                // update above.
                return true;
            }
        }

        [HarmonyPatch(typeof(MissionAgentLabelView), "UpdateVisibilityOfAgentMesh")]
        public class UpdateVisibilityOfAgentMeshPatch
        {
            static void Postfix(MissionAgentLabelView __instance, ref Agent agent)
            {
                MethodInfo method = __instance.GetType().GetMethod("IsAgentListeningToOrders",
                                                                   BindingFlags.Instance | BindingFlags.NonPublic);

                // Agents that the check reports as listening to orders are left with whatever
                // visibility the original method set.
                if (!(bool)method.Invoke(__instance, new object[] { agent }))
                {
                    FieldInfo field = typeof(MissionAgentLabelView).GetField("_agentMeshes",
                                                                             BindingFlags.Instance | BindingFlags.NonPublic);
                    Dictionary<Agent, MetaMesh> dictionary =
                        (Dictionary<Agent, MetaMesh>)field.GetValue(__instance);
                    // Inactive agents are skipped, as are agents with no entry in the mesh
                    // dictionary, so the indexer below never misses.
                    if (agent.IsActive() && dictionary.ContainsKey(agent))
                    {
                        // A mask of 0 clears every visibility bit on the agent's label mesh.
                        dictionary[agent].SetVisibilityMask(0);
                    }
                }
            }
        }
    }
}
