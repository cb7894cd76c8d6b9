using UnityEngine;
using UnityEngine.SceneManagement;

public class MandooChanger : MonoBehaviour
{
    MandooManager mandooManager_;

    SpriteRenderer thisSprite; // 바꾸기 전의 만두(본체)의 이미지
    SpriteRenderer changeSprite; // 바뀌고 난 이후의 만두의 이미지
    Animator thisAnim;
    Animator changeAnim;

    
    
    static int index = 0; // 만두 아이템 GameObject array의 index를 Search.

    // Start is called before the first frame update
    void Start()
    {
        // Needs an active object named MandooManagerObject when Start runs, or this throws.
        mandooManager_ = GameObject.Find("MandooManagerObject").GetComponent<MandooManager>(); //mandooArray 즉, 만두 배열을 가져옴
        thisSprite = GetComponent<SpriteRenderer>();
        thisAnim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.CompareTag("Item") == true)
        {
            // Characters 5 and 6 of the item name pick the array slot: "03" there selects
            // mandooArray[3]. Shorter names or non-digits throw.
            index = int.Parse(col.name.Substring(5, 2));
            changeSprite = mandooManager_.mandooArray[index].GetComponent<SpriteRenderer>();
            changeAnim = mandooManager_.mandooArray[index].GetComponent<Animator>();

            // Copies the sprite and animator controller from the template, so the array entries
            // themselves stay unchanged.
            thisSprite.sprite = changeSprite.sprite;
            thisAnim.runtimeAnimatorController = changeAnim.runtimeAnimatorController;
        }
    }
}
