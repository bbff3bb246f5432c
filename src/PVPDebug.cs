/*
 * Debug keys for the bow setup. F1, F2 and F3 play the idle, pull and shoot clips on the arm and
 * bow together. Space starts a looping tint of the ring material toward color.
 */
using UnityEngine;
using DG.Tweening;

public class PVPDebug : MonoBehaviour
{
    public Animation armAnim;
    public Animation bowAnim;

    public Color color;

    public Renderer ringRenderer;

    string idle = "idle";
    string pull = "pull";
    string shoot = "shoot";

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // This is an else-if chain, so only the first matching key is handled in a frame.
        if(Input.GetKeyDown(KeyCode.F1))
        {
            PlayAnimation(idle);
        }
        else if(Input.GetKeyDown(KeyCode.F2))
        {
            PlayAnimation(pull);
        }
        else if (Input.GetKeyDown(KeyCode.F3))
        {
            PlayAnimation(shoot);
        }
        else if (Input.GetKeyDown(KeyCode.Space))
        {
            HitTargetColor();
        }
    }

    void PlayAnimation(string name, float speed = 1.0f)
    {
        // Both Animation components need a clip with this exact name. The speed is set before Play
        // so the clip starts at that speed.
        armAnim[name].speed = speed;
        bowAnim[name].speed = speed;

        armAnim.Play(name);
        bowAnim.Play(name);
    }

    void HitTargetColor()
    {
        // Reading .material gives this renderer its own material instance. SetLoops(-1) restarts
        // the 0.5 s tween without end, and each Space press adds another tween.
        DOTween.To(() => ringRenderer.material.GetColor("_Color"),
            value => ringRenderer.material.SetColor("_Color", value),
            color, 0.5f).SetLoops(-1);
    }
}
