/// <summary>
/// Groups the game controller's per-mode state enums, each with one member, and two singleton
/// states that override nothing, so their inherited Execute does nothing and their OnMessage
/// declines every telegram.
/// </summary>
public static class GameCtrlStates
{
    public enum ReplayMissionStates { Playing }
    public enum SPstates { PlayerChosingCharacter }
    public enum QDstates { MissionStart }
    public enum HRstates { MissionStart }
    public enum Dartstates { MissionStart }
    public enum TwentyOnestates { MissionStart }
    public enum TutorialStates { Initializing }
    public enum GameFinishStates { PrepareGUI }

    public class GlobalPlayerState : State<GameCtrlEntity>
    {
        public static readonly GlobalPlayerState Instance = new GlobalPlayerState();
    }

    public class InitialState : State<GameCtrlEntity>
    {
        public static readonly InitialState Instance = new InitialState();
    }
}
