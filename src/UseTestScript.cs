/*
 * Test behaviour that spins a transform endlessly with a DOTween tween and shows on-screen Play
 * and Pause buttons to control it. It also has an editor Reset that adjusts NGUI components on the
 * same object.
 */
using UnityEngine;
using DG.Tweening;
public class UseTestScript : MonoBehaviour {
    public Transform rotationTra;
    private Tweener rotationTweener;

    public void Start () {
        // The tween adds -360° around local Z every 0.8 seconds and loops forever. It is not
        // killed on completion, and it starts paused, so it only runs once Play is pressed.
        rotationTweener = rotationTra.DOLocalRotate(new Vector3(0f, 0f, -360f), 0.8f, RotateMode.LocalAxisAdd);
        rotationTweener.SetLoops(-1);
        rotationTweener.SetEase(Ease.Flash);
        rotationTweener.SetAutoKill(false);
        rotationTweener.Pause();
    }
	
    public void Reset()
    {
        GetComponent<UILabel>().fontSize = 25;
        GetComponent<UILabel>().effectDistance = new Vector2(0, 0);
        GetComponent<UISprite>().MakePixelPerfect();
        float height = GetComponent<UILabel>().height;
        GetComponent<UITexture>().material = null;
        //导致UITable第一次排序的坐标不正确
        GetComponent<UISprite>().width = 0;
        //更改fontsize后要使table重排

        GetComponent<UITable>().enabled = true;
        GetComponent<UITable>().Reposition();
    }

    private void OnGUI()
    {
        if (GUI.Button(new Rect(100,100,100,100),"Play"))
        {
            rotationTweener.Play();
        }

        if (GUI.Button(new Rect(500, 100, 100, 100), "Pause"))
        {
            rotationTweener.Pause();
        }
    }
}
