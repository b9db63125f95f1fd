// Stand-in for the game's assemblies: only what the module and example/ use.
using System.Collections.Generic;
using TaleWorlds.Core;
using TaleWorlds.Engine;

namespace TaleWorlds.Core
{
    public enum FormationClass { Infantry, Ranged, Cavalry }
}

namespace TaleWorlds.Core.ViewModelCollection
{
    class Empty { }
}

namespace TaleWorlds.Library
{
    class Empty { }
}

namespace TaleWorlds.Engine
{
    public class MetaMesh
    {
        public uint VisibilityMask = 1;
        public void SetVisibilityMask(uint mask) => VisibilityMask = mask;
    }
}

namespace TaleWorlds.MountAndBlade
{
    public abstract class MBSubModuleBase
    {
        protected internal virtual void OnSubModuleLoad() { }
    }

    public class Agent
    {
        public FormationClass Formation;
        public bool Active = true;
        public bool IsActive() => Active;
    }
}

namespace TaleWorlds.MountAndBlade.View.Missions
{
    public class MissionAgentLabelView
    {
        private Dictionary<Agent, MetaMesh> _agentMeshes = new Dictionary<Agent, MetaMesh>();
        public List<FormationClass> SelectedFormations = new List<FormationClass>();
        public MetaMesh AddAgent(Agent agent) => _agentMeshes[agent] = new MetaMesh();
        public void OnSelectionChanged() { foreach (Agent agent in _agentMeshes.Keys) UpdateSelectionVisibility(agent); }
        private void UpdateSelectionVisibility(Agent agent) { }
        private void UpdateVisibilityOfAgentMesh(Agent agent) => _agentMeshes[agent].SetVisibilityMask(1);
        private bool IsAgentListeningToOrders(Agent agent) => SelectedFormations.Contains(agent.Formation);
    }
}
