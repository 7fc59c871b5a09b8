/*
 * Base for game states; GameManager drives each state through Init, the three update hooks, OnGUI
 * and Exit.
 */
using UnityEngine;

public abstract class GameState
{
    protected GameManager gameManager;

    public abstract void Init();

    public virtual void Init(string image)
    {
    }

    public abstract void Update();
    public abstract void FixedUpdate();
    public abstract void SlowUpdate();
    public abstract void OnGUI();
    public abstract void Exit();
}
