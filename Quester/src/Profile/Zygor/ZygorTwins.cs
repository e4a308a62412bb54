using System.Collections.Generic;

namespace Quester.Profile.Zygor
{
    // The obfuscated names of the guide model's members, each naming its clear twin.

    partial class OjitecuiquceAxouqul
    {
        public List<ZygorStep> Steps { get { return _ecaeroeUw; } }
    }

    partial class ZygorStep
    {
        public List<ZygorGoal> _ceohiasivu { get { return Goals; } }

        public ZygorGoal Vevaluadiobois(ZygorGoal.GoalActions action, bool searchChained = true)
        {
            return FindGoal(action, searchChained);
        }
    }

    partial class ZygorGoal
    {
        public GoalActions _xoesuiliovatoi { get { return GoalAction; } }

        public string _ulier { get { return Argument; } }

        public ZygorGoal _alualopaluij { get { return ChainedGoal; } }

        public ZygorStep _daofikaufeIterout { get { return ParentStep; } }

        public ZygorGoal AneciwaeIvewaifeu(GoalActions action)
        {
            return FindChainedGoal(action);
        }

        public ZygorGoal Omoinim(GoalActions action, bool searchChained = true)
        {
            return FindNextGoal(action, searchChained);
        }
    }
}
