using System;
using System.Threading;
using robotManager.FiniteStateMachine;
using robotManager.Helpful;
using wManager.Wow.Helpers;
using Timer = robotManager.Helpful.Timer;

namespace wManager.Wow.Bot.States
{
    /// <summary>
    /// While the game is out of the world (disconnected, at the login screen, loading), stops the
    /// player and waits until it is in the world again; the other states wait meanwhile.
    /// </summary>
    public class Relogger : State
    {
        public override string DisplayName => "Relogger";

        public override bool NeedToRun
        {
            get
            {
                try
                {
                    return Conditions.ProductIsStartedNotInPause && (!Usefuls.InGame || Usefuls.IsLoadingOrConnecting);
                }
                catch (Exception e)
                {
                    Logging.WriteError("Relogger > NeedToRun: " + e, true);
                }
                return false;
            }
        }

        public override void Run()
        {
            try
            {
                Logging.Write("Not in game: waiting to be in game again.");
                MovementManager.StopMove();
                var timeout = new Timer(60000);
                while (Conditions.ProductIsStartedNotInPause && (!Usefuls.InGame || Usefuls.IsLoadingOrConnecting) && !timeout.IsReady)
                    Thread.Sleep(500);
            }
            catch (Exception e)
            {
                Logging.WriteError("Relogger > Run(): " + e, true);
            }
        }
    }
}
