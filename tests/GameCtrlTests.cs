/*
 * Tests the controller's state machine wiring by replacing its real states with probes that record
 * each Execute and OnMessage call by name in one shared list. The probes show the order of frame
 * updates and of message dispatch. One test clears the machine to show that frames are then
 * skipped while messages still throw.
 */
using System;
using System.Collections.Generic;
using Xunit;

public class GameCtrlTests
{
    private class Probe : State<GameCtrlEntity>
    {
        public GameCtrlEntity m_pEntity;
        public List<string> m_lCalls;
        public string m_sName;
        public bool m_bHandles;

        public override void Execute(GameCtrlEntity owner)
        {
            Assert.Same(m_pEntity, owner);
            m_lCalls.Add(m_sName);
        }

        public override bool OnMessage(GameCtrlEntity owner, Telegram msg)
        {
            // Logging through Execute puts message queries in the same list as frame runs, so a
            // test can see which states were asked.
            Execute(owner);
            return m_bHandles;
        }
    }

    private List<string> m_lCalls = new List<string>();

    /// <summary>
    /// Start must come first so that the entity and its machine exist; the probes then replace
    /// whatever states Start set.
    /// </summary>
    private GameCtrl Started(bool currentHandles, bool globalHandles)
    {
        GameCtrl gameCtrl = new GameCtrl();
        gameCtrl.Start();
        GameCtrlEntity entity = gameCtrl.m_pEntity;
        entity.GetFSM().SetGlobalState(new Probe { m_pEntity = entity, m_lCalls = m_lCalls, m_sName = "global", m_bHandles = globalHandles });
        entity.GetFSM().SetCurrentState(new Probe { m_pEntity = entity, m_lCalls = m_lCalls, m_sName = "current", m_bHandles = currentHandles });
        return gameCtrl;
    }

    [Fact]
    public void StartMakesAnEntityThatRunsOnTheRealStates()
    {
        GameCtrl gameCtrl = new GameCtrl();
        gameCtrl.Start();
        gameCtrl.Update();
        Assert.Same(gameCtrl, gameCtrl.m_pEntity.gameCtrl);
        Assert.False(gameCtrl.m_pEntity.HandleMessage(new Telegram()));
    }

    [Fact]
    public void MyUpdateRunsTheGlobalStateThenTheCurrentOne()
    {
        GameCtrl gameCtrl = Started(false, false);
        gameCtrl.Update();
        gameCtrl.Update();
        Assert.Equal("global current global current", string.Join(" ", m_lCalls));
    }

    /// <summary>
    /// In the first row the current state handles the message, so || stops and only "current" is
    /// logged; in the second row it declines, so the global state is asked too.
    /// </summary>
    [Theory]
    [InlineData(true, false, true, "current")]
    [InlineData(false, true, true, "current global")]
    public void HandleMessageAsksTheGlobalStateOnlyWhenTheCurrentOneDeclines(bool currentHandles, bool globalHandles, bool handled, string asked)
    {
        GameCtrlEntity entity = Started(currentHandles, globalHandles).m_pEntity;
        Assert.Equal(handled, entity.HandleMessage(new Telegram()));
        Assert.Equal(asked, string.Join(" ", m_lCalls));
    }

    [Fact]
    public void AClearedMachineSkipsTheFrameButThrowsOnAMessage()
    {
        GameCtrlEntity entity = Started(true, true).m_pEntity;
        entity.m_dGCEdata.m_pStateMachine = null;
        entity.gameCtrl.Update();
        Assert.Empty(m_lCalls);
        Assert.Throws<NullReferenceException>(() => entity.HandleMessage(new Telegram()));
    }
}
