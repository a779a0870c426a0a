/*
 * Sends the result-screen shark on one pass across the screen: SetTarget starts it, and Update
 * slides it until x passes ±20, then flips it to face back, parks it at that edge and stops.
 * Callers can poll GetIsActive to learn when the pass has ended.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

//サメを取得したときのデモ演出処理
//リザルトで使う
public class Shark_get_sharkProc : MonoBehaviour
{
    public GameObject stack; //サメの取得座標（マグネットとか）
    bool IsActive;

    //目標のリスト
    List<GameObject> targetList = new List<GameObject>();

    // Use this for initialization
    void Start()
    {
        IsActive = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (IsActive)
        {
            //移動処理
            Vector3 scale = transform.localScale;
            // Steps half the x scale per frame against its sign; at scale 1 it moves 0.5 left each
            // frame, about 41 frames from 0 to past -20.
            transform.position = new Vector3(transform.position.x + (-scale.x * 0.5f), transform.position.y, transform.position.z);

            if (Mathf.Abs(transform.position.x) > 20)
            {
                scale.x = -scale.x;
                // A scale of 1 becomes -1 and the shark rests at x = -20, so the next pass moves
                // right.
                transform.position = new Vector3(20f * scale.x, transform.position.y, 1);
                transform.localScale = scale;
                targetList.Clear();
                IsActive = false;
            }
        }
    }

    //目標に設定する　任意の場所に移動する
    public void SetTarget(GameObject obj)
    {
        IsActive = true;
        targetList.Add(obj);
    }

    //目標から外す
    public void OutTarget(GameObject obj)
    {
        targetList.Remove(obj);
    }

    //目標をすべて外す
    public void PlayMovie()
    {
        targetList.Clear();
    }

    public bool GetIsActive()
    {
        return IsActive;
    }

    public Transform GetStack()
    {
        return stack.transform;
    }

    IEnumerator MoveAnim()
    {
        yield return null;
    }
}
