// Does the game's part: loads the module, fills a label view, selects formations.
using System;
using System.Reflection;
using TaleWorlds.Core;
using TaleWorlds.Engine;
using TaleWorlds.MountAndBlade;
using TaleWorlds.MountAndBlade.View.Missions;

/// <summary>
/// Runs the module's load step, selects the formations named in args, adds one agent per formation,
/// and prints whether each agent's banner mesh is visible after the selection update.
/// </summary>
public class Program
{
    public static void Main(string[] args)
    {
        SelectedUnitBanner.Main module = new SelectedUnitBanner.Main();
        // OnSubModuleLoad is protected internal, so it can only be called from here through
        // reflection with the NonPublic flag.
        module.GetType().GetMethod("OnSubModuleLoad", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(module, null);

        MissionAgentLabelView view = new MissionAgentLabelView();
        foreach (string name in args)
        {
            view.SelectedFormations.Add(Enum.Parse<FormationClass>(name));
        }
        FormationClass[] formations = Enum.GetValues<FormationClass>();
        // Agents are added in enum order, so banners[i] belongs to formations[i].
        MetaMesh[] banners = Array.ConvertAll(formations, formation => view.AddAgent(new Agent { Formation = formation }));
        view.OnSelectionChanged();
        for (int i = 0; i < banners.Length; i++)
        {
            Console.WriteLine(formations[i] + ": " + (banners[i].VisibilityMask == 0 ? "hidden" : "shown"));
        }
    }
}
