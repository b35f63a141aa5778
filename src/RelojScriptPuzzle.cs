/*
 * A 600-second countdown from level load, drawn at its own screen spot. Update recomputes the time
 * left each frame unless paused, ShowTime writes mm:ss to the GUIText, and OnGUI clips the bar
 * texture to the remaining share.
 */
using System;
using UnityEngine;

[Serializable]
public class RelojScriptPuzzle : MonoBehaviour
{
    public bool isPaused;
    public float startTime;
    public float timeRemaining;
    public float percent;
    public Texture2D clockFGoscuro;
    public float clockFGMaxWidth;

    public virtual void Start()
    {
        startTime = 600f;
        clockFGMaxWidth = clockFGoscuro.width;
    }
    public virtual void Update()
    {
        if (!isPaused)
            DoCountDown();
    }
    public virtual void DoCountDown()
    {
        // Time is measured from level load, not summed while running, so pausing and then
        // unpausing skips the paused span. 150 s after load gives 450 s, 75 percent and "07:30".
        timeRemaining = (startTime - Time.timeSinceLevelLoad);
        percent = (timeRemaining / startTime * 100);
        if ((timeRemaining < 0))
        {
            timeRemaining = 0;
            isPaused = true;
            TimeIsUp();
        }

        ShowTime();
    }
    public virtual void ShowTime()
    {
        var minutos = 0;
        var segundos = 0;
        string texto = null;
        minutos = ((int)(timeRemaining / 60));
        segundos = ((int)(timeRemaining % 60));
        texto = minutos.ToString("D2") + ":" + segundos.ToString("D2");
        ((Component)this).GetComponent<GUIText>().text = texto;
    }
    public virtual void OnGUI()
    {
        var ancho = percent / (float)100 * clockFGMaxWidth;
        // Width ancho clips the full-width texture, shrinking the bar as time runs out.
        GUILayout.BeginArea(new Rect(755f, 135f, ((float)ancho), ((float)clockFGoscuro.height)));
        GUI.DrawTexture(new Rect((float)0, (float)0, ((float)clockFGoscuro.width), ((float)clockFGoscuro.height)),
            clockFGoscuro);
        GUILayout.EndArea();
    }
    public virtual void PauseClock()
    {
        isPaused = true;
    }
    public virtual void UnpauseClock()
    {
        isPaused = false;
    }
    public virtual void TimeIsUp()
    {
        isPaused = true;
    }
    public virtual bool EstaParadoReloj()
    {
        return isPaused;
    }
}
