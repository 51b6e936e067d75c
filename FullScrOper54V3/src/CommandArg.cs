using System.Collections.Generic;

namespace FullScrOper_54_V3
{
    /// <summary>
    /// Which brightness command a light command belongs to.
    /// </summary>
    public enum LightOperation
    {
        Normal,
        SingleLight
    }

    /// <summary>
    /// The arguments a device command carries: the main-board (unit) address and, for module
    /// commands, the module address.
    /// </summary>
    public class CommandArg
    {
        public ushort MbAddr { get; set; }
        public ushort ModuleAddr { get; set; }
        public LightOperation LightOperation { get; set; }
    }

    /// <summary>
    /// The progress or completion of a command for one player: Data is the OperationResult whose
    /// AppendData is the player.
    /// </summary>
    public class ThreadEventArgs
    {
        public enum CompleteStatus
        {
            Succeed,
            Failed
        }

        public object Data { get; set; }
        public object Data1 { get; set; }
        public bool Finish { get; set; }
        public int Percent { get; set; }
        public bool IsStop { get; set; }
        public bool IsBroadcastCommand { get; set; }
        public IList<PlayerBase> MainPlayer { get; set; }

        /// <summary>
        /// How a completion ended, as Finish tells: a failed command completes unfinished.
        /// </summary>
        public CompleteStatus Status
        {
            get { return Finish ? CompleteStatus.Succeed : CompleteStatus.Failed; }
        }
    }

    public delegate void ThreadProgressChangedHandler(ThreadEventArgs arg);
    public delegate void ThreadProgaressCompleteHandler(ThreadEventArgs arg);
    public delegate void ProgressBarHandler(PlayerBase player, string text, int? percent, bool isSuccess);
    public delegate void FunctionIsBusyHandler(bool isBusy);
    public delegate void MonitorProgressHandler(int dev, int percent, string text);
    public delegate void CurrentOperatePlayerHandler(PlayerTW54 player, int state);
    public delegate void UnitInterfaceInitialHandler();

    /// <summary>
    /// Whether a player's connection is open.
    /// </summary>
    public enum CommunicationStatus
    {
        Closed,
        Opened
    }

    /// <summary>
    /// How the outputs of a player are placed relative to each other.
    /// </summary>
    public enum OutputRelationship
    {
        Left_Right,
        Top_Bottom
    }

    /// <summary>
    /// Which click opened the player command form.
    /// </summary>
    public enum FormType
    {
        LeftClick,
        RightClick
    }

    /// <summary>
    /// What a finished light command was for.
    /// </summary>
    public enum CommandType
    {
        VisitEntrance,
        RestorePlayer
    }
}
