/*
 * A 1200-second countdown from level load. Update recomputes the time left every frame unless
 * paused, ShowTime writes it as mm:ss into the attached GUIText, and OnGUI draws a bar whose width
 * follows the remaining percent. Other scripts stop it through PauseClock and read its state
 * through EstaParadoReloj.
 */
using System;
using UnityEngine;

[Serializable]
public class RelojScript : MonoBehaviour
{
    public bool isPaused;
    public float startTime;
    public float timeRemaining;
    public float percent;
    public Texture2D clockFGoscuro;
    public float clockFGMaxWidth;

    public virtual void Start()
    {
        startTime = 1200f;
        clockFGMaxWidth = clockFGoscuro.width;
    }
    public virtual void Update()
    {
        if (!isPaused)
            DoCountDown();
    }
    public virtual void DoCountDown()
    {
        // Remaining time comes from Time.timeSinceLevelLoad, so a pause freezes the display while
        // time keeps passing. 90 s after load this gives 1110 s, 92.5 percent and "18:30".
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
        var ancho = percent / 100 * clockFGMaxWidth;
        GUI.depth = 1;
        // The area is ancho wide while the texture inside stays full width, so the bar is clipped
        // from the right as time runs out.
        GUILayout.BeginArea(new Rect(743f, 260f, ((float)ancho), ((float)clockFGoscuro.height)));
        GUI.DrawTexture(new Rect(0f, 0f, ((float)clockFGoscuro.width), ((float)clockFGoscuro.height)),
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
