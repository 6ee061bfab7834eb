using System.Reflection;

public class StateMachine<T>
{
    public T currentState;
    private object owner;

    public StateMachine(object owner)
    {
        this.owner = owner;
    }

    public void SetState(T state, bool callEnd = true)
    {
        if (callEnd)
        {
            Call("End_");
        }
        currentState = state;
        Call("Begin_");
    }

    public void Update()
    {
        Call("Update_");
    }

    private void Call(string prefix)
    {
        MethodInfo method = owner.GetType().GetMethod(prefix + currentState, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        if (method != null)
        {
            method.Invoke(owner, null);
        }
    }
}
