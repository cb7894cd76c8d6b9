using UnityEngine;

public class PlayerMovement : MonoBehaviour
{
    // Start is called before the first frame update
    
    Rigidbody2D rigid; // 본체 만두안의 2D Rigidbody
    static bool jumpMax = false; //  c#은 변수에 타입을 붙임. false 초기화 까먹지 말자.
    public float speed = 10;
    public float jumpPower = 10.0f;

    /// <summary>
    /// Static, so this count is shared by all instances and survives scene loads.
    /// </summary>
    static int jumpCount = 0; 

    void Start()
    {
        rigid = GetComponent<Rigidbody2D>();
        // Rigidbody2D타입의 컴포넌트를 객체 찾아서 리턴. 실제로 오브젝트를 찾는 것.
        // Rigidbody2D rigid  이 변수안에 GetComponent 메소드가 찾아낸 구성요소를 저장할 것
    }

    // Update is called once per frame
    void Update()
    {
        transform.position += transform.right * Time.deltaTime * speed;
        if (Input.GetButtonDown("Jump"))
        {
            Jump();
        }
    }

    private void OnTriggerEnter2D(Collider2D col)
    {
        // Entering any trigger on layer 8 resets the jump allowance.
        if(col.gameObject.layer == 8)
        {
            jumpCount = 0;
            jumpMax = false;
        }
    }
    public void Jump()
    {
        // The second jump sets jumpMax, so at most two jumps happen between touches of layer 8.
        if(jumpCount < 3 & jumpMax == false)
        {
            jumpCount += 1;
            // Zeroing velocity first gives every jump the same lift, whether the body is rising or
            // falling.
            rigid.velocity = Vector2.zero; // velocity와 vector2.zero는 값이 같다.   velocity = 속도,  Vector2.zero (0,0)
                                           // 중첩으로 눌러도 점프 한번에 뛰어오르는 힘을 준다.
            Vector2 jumpAltitude = new Vector2(0, jumpPower); // vector이기 때문에 자유롭게 direction 설정 가능.
            rigid.AddForce(jumpAltitude, ForceMode2D.Impulse);
            if (jumpCount == 2)
            {
                jumpMax = true;
            }
        }
    }
}
