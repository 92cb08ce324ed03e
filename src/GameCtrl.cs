/*
 * Drives game control through a state machine owned by an entity. The engine component builds the
 * entity at Start. The entity's constructor creates its data object, then creates a state machine
 * owned by the entity and gives it a global state and an initial state. Each frame, Update ticks
 * that machine, and telegrams sent to the entity are passed on to it. The data object also holds
 * timers, a destination, flags and one current sub-state per game mode.
 */
using UnityEngine;

public class GameCtrlEntityData
{
    /// <summary>
    /// The data constructor leaves this null; the entity constructor assigns it after building this
    /// object.
    /// </summary>
    public StateMachine<GameCtrlEntity> m_pStateMachine;
    public FlexibleTimeRegulator m_tTimeRegulator;
    public FlexibleTimeRegulator m_tTimeRegulator2;
    public FlexibleRealTimeRegulator m_tRealTimeRegulator;
    public FlexibleTimeRegulatorFirstTime m_tTimeFirstRegulator;
	public Vector3 Destination;
	public bool SaveFlurryBulletFirstShoot=false; 
	

    public GameCtrlEntityData()
    {
        m_tTimeRegulator = new FlexibleTimeRegulator();
        m_tTimeRegulator2 = new FlexibleTimeRegulator();
		
		m_tRealTimeRegulator = new FlexibleRealTimeRegulator();
		
		m_tTimeFirstRegulator = new FlexibleTimeRegulatorFirstTime();
		
    }
	
	//related stm
	public GameCtrlStates.ReplayMissionStates m_sCurReplayState = GameCtrlStates.ReplayMissionStates.Playing;
	
    public GameCtrlStates.SPstates m_sCurSpState = GameCtrlStates.SPstates.PlayerChosingCharacter;
    public GameCtrlStates.QDstates m_sCurQdState = GameCtrlStates.QDstates.MissionStart;
    public GameCtrlStates.HRstates m_sCurHrState = GameCtrlStates.HRstates.MissionStart;
    public GameCtrlStates.Dartstates m_sCurDartState = GameCtrlStates.Dartstates.MissionStart;
	public GameCtrlStates.TwentyOnestates m_sCurToState = GameCtrlStates.TwentyOnestates.MissionStart;
    public GameCtrlStates.TutorialStates m_sCurTutorialState = GameCtrlStates.TutorialStates.Initializing;
	public GameCtrlStates.GameFinishStates m_sCurFinishState = GameCtrlStates.GameFinishStates.PrepareGUI;
	
	public bool tutorialHasPressHorseSprint = false;
    public bool tutorialHasShowHorseSprint = false;
    
}

public class GameCtrlEntity : BaseEntity
{
    public GameCtrlEntityData m_dGCEdata;
    public GameCtrl gameCtrl;

    public GameCtrlEntity(GameCtrl _gameCtrl)
    {
        m_dGCEdata = new GameCtrlEntityData();
        gameCtrl = _gameCtrl;
        // The data object must already exist here, since the machine is stored in it; the machine
        // gets this entity as its owner.
        m_dGCEdata.m_pStateMachine = new StateMachine<GameCtrlEntity>(this);
        m_dGCEdata.m_pStateMachine.SetGlobalState(GameCtrlStates.GlobalPlayerState.Instance);
        m_dGCEdata.m_pStateMachine.SetCurrentState(GameCtrlStates.InitialState.Instance);
    }

    //handle state == null;
    public void MyUpdate()
    {
        if (m_dGCEdata.m_pStateMachine != null)
        {
            m_dGCEdata.m_pStateMachine.Update();
        }
    }

    public override bool HandleMessage(Telegram msg)
    {
        return m_dGCEdata.m_pStateMachine.HandleMessage(msg);
    }

    public StateMachine<GameCtrlEntity> GetFSM()
    {
        return m_dGCEdata.m_pStateMachine;
    }
}

/// <summary>
/// The component that the engine runs: it makes the entity at Start and runs it each frame.
/// </summary>
public class GameCtrl : MonoBehaviour
{
    public GameCtrlEntity m_pEntity;

    public void Start()
    {
        // Unity calls Start before the first Update, so m_pEntity is set by the time Update calls
        // MyUpdate.
        m_pEntity = new GameCtrlEntity(this);
    }

    public void Update()
    {
        m_pEntity.MyUpdate();
    }
}
