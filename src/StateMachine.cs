/// <summary>
/// Runs an owner's global and current states each frame and offers them its messages.
/// </summary>
public class StateMachine<T>
{
    /// <summary>
    /// Handed to each Execute and OnMessage call; fixed by the constructor.
    /// </summary>
    private T m_pOwner;
    private State<T> m_pCurrentState;
    private State<T> m_pGlobalState;

    public StateMachine(T owner)
    {
        m_pOwner = owner;
    }

    public void SetCurrentState(State<T> state)
    {
        m_pCurrentState = state;
    }

    public void SetGlobalState(State<T> state)
    {
        m_pGlobalState = state;
    }

    /// <summary>
    /// The global state runs before the current one; both must be set first, or this throws a
    /// NullReferenceException.
    /// </summary>
    public void Update()
    {
        m_pGlobalState.Execute(m_pOwner);
        m_pCurrentState.Execute(m_pOwner);
    }

    public bool HandleMessage(Telegram msg)
    {
        // The global state is asked only when the current one returns false, since ||
        // short-circuits.
        return m_pCurrentState.OnMessage(m_pOwner, msg) || m_pGlobalState.OnMessage(m_pOwner, msg);
    }
}

public abstract class State<T>
{
    public virtual void Execute(T owner)
    {
    }

    /// <summary>
    /// Returning false lets HandleMessage fall through to the global state.
    /// </summary>
    public virtual bool OnMessage(T owner, Telegram msg)
    {
        return false;
    }
}

public abstract class BaseEntity
{
    public abstract bool HandleMessage(Telegram msg);
}

public class Telegram
{
}
