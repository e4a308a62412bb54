using System;
using wManager.Wow.Helpers;

namespace wManager.Wow.Class
{
    /// <summary>Describes what actions we can use in the scripting language.</summary>
    [Serializable]
    public enum QuestAction
    {
        /// <summary>No action.</summary>
        /// <example>QuestAction.None</example>
        None = 0,
        /// <summary>Does one "step" in gathering and turning in/accepting quests.</summary>
        /// <example>QuestAction.Pulse</example>
        Pulse = 1,
        /// <summary>Turns in the specified quest.</summary>
        /// <example>QuestAction.TurnIn;16;10044</example>
        TurnIn = 2,
        /// <summary>Picks up the specified quest.</summary>
        /// <example>QuestAction.PickUp;1604;10938</example>        
        PickUp = 3,
        /// <summary>Does a pulse of all possible actions.</summary>
        /// <example>QuestAction.PulseAllInOne</example>
        PulseAllInOne = 4,
        /// <summary>Resets the state of the currently loaded profile.</summary>
        /// <example>QuestAction.Reset</example>
        Reset = 5,
        /// <summary>Loads the specified profile.</summary>
        /// <example>QuestAction.LoadProfile;Profiles/Quester.xml</example>
        LoadProfile = 6,
        /// <summary>Stops the bot.</summary>
        /// <example>QuestAction.StopBot</example>
        StopBot = 7,
        /// <summary>If the following condition is true, the execution continues. Otherwise it skips to the next EndIf action.</summary>
        /// <example>QuestAction.If;Global.playerInCombat</example>
        If = 8,
        /// <summary>Same as QuestAction.If but accepts VisualBasic conditions (see https://msdn.microsoft.com/en-us/library/ed13zkyk.aspx) </summary>
        /// <example>QuestAction.IfVB;1=1 Or 2=2</example>
        IfVB = 9,
        /// <summary>Same as QuestAction.If but checks for a open quest by Id</summary>
        /// <example>QuestAction.IfHasQuest;10044</example>
        IfHasQuest = 10,
        /// <summary>Same as QuestAction.If but checks that a quest is not active by Id</summary>
        /// <example>QuestAction.IfHasNotQuest;10044</example>
        IfHasNotQuest = 11,
        /// <summary>Marks the end of an if block.</summary>
        /// <example>QuestAction.EndIf</example>
        EndIf = 12,
        /// <summary>Same as QuestAction.If but executes in a loop until the condition is false.</summary>
        /// <example>QuestAction.While;Global.playerInCombat</example>
        While = 13,
        /// <summary>Same as QuestAction.While but accepts VisualBasic conditions (see https://msdn.microsoft.com/en-us/library/ed13zkyk.aspx) </summary>
        /// <example>QuestAction.WhileVB;1=1 Or 2=2</example>
        WhileVB = 14,
        /// <summary>Same as QuestAction.While but checks for a open quest by Id</summary>
        /// <example>QuestAction.WhileHasQuest;10044</example>
        WhileHasQuest = 15,
        /// <summary>Same as QuestAction.While but checks that a quest is not active by Id</summary>
        /// <example>QuestAction.WhileHasNotQuest;10044</example>
        WhileHasNotQuest = 16,
        /// <summary>Marks the end of a while block.</summary>
        /// <example>QuestAction.EndWhile</example>
        EndWhile = 17,
        /// <summary>Continues execution at the specified profile step.</summary>
        /// <example>QuestAction.GoToStep;3</example>
        GoToStep = 18,
        /// <summary>Marks the beginning of a named section.</summary>
        /// <example>QuestAction.StepName;Login Prepare</example>
        StepName = 19,

        /// <summary>Displays a message box with the specified text.</summary>
        /// <example>QuestAction.MessageBox;Waiting for relog</example>        
        MessageBox = 20,
        /// <summary>Writes a log entry with the specified text.</summary>
        /// <example>QuestAction.WriteLog;Waiting for relog</example>        
        WriteLog = 21,
        /// <summary>Writes a debug log entry with the specified text.</summary>
        /// <example>QuestAction.WriteDebugLog;Waiting for relog</example>     
        WriteDebugLog = 22,
        /// <summary>Runs C# code.</summary>
        /// <example>QuestAction.RunCode;Debug.Print("Hello, World.");</example> 
        RunCode = 23,
        /// <summary>Runs VisualBasic code.</summary>
        /// <example>QuestAction.RunCodeVB;Debug.Print("Hello, World.")</example> 
        RunCodeVB = 24,
        /// <summary>Runs code on the Lua bot.</summary>
        /// <example>QuestAction.RunCodeLuaBot;botstop()</example>                 
        RunCodeLuaBot = 25,
        /// <summary>Runs the specified Lua code.</summary>
        /// <example>QuestAction.RunLuaCode;print("Hello, World!")</example>                         
        RunLuaCode = 26,
        /// <summary>Runs a Lua macro.</summary>
        RunMacroLua = 27,
        /// <summary>Waits for the specified amount of milliseconds.</summary>
        /// <example>QuestAction.Wait;2000</example>                                 
        Wait = 28
    }
}
