using UnityEngine;

public class SightRaycasting : MonoBehaviour {
    public LayerMask hitTestLayer;
    GameObject hitTestObj;                                  //대상 객체
    float hitTimes;                                         //타격이 발생시  걷는것을 한번 해주기위해 카운트.
    string tostring;                                        
    float time;                                             //타격에 대한 체크.
    Vector3 fwd;                                            //포지션 값.
    float InputZ;                                           //인풋기능.
    RaycastHit hitRay;                                      //타격 감지.
    float yPos;                                             //고정값.
    public TextMesh textTimer;                              //테스트용 타이머 텍스트
    public TextMesh textWalking;                            //테스트용 워킹 체크용 텍스트.
    bool walking = false;                                   //걸을 때 체크용.
    private bool isHitting = true;                          //한번만 체크하기 위해 체크하는용도.

    void Start() {
        yPos = transform.position.y;                        //포지션값 지정.
        //hitTestObj 지정.
        hitTestObj = GameObject.Find("walkHit");            //walkHit 지정.
        hitTestObj.renderer.material.color = Color.green;   //초록색 고정.

        //Screen Option setting.
        ScreenOptions();                                    //기기 방향 전환.

    }

    void ScreenOptions() {
        Screen.autorotateToPortrait = false;
        Screen.autorotateToPortraitUpsideDown = false;
        Screen.autorotateToLandscapeRight = false;
        Screen.autorotateToLandscapeLeft = true;
        Screen.sleepTimeout = -1;                           //화면 절전모드를 끄고 화면이 그대로 유지가 되도록.
    }
    
    void Update() {
        textMeshed();                                       //테스트용 텍스트 저장용 함수.
        Movement();                                         //포지션 값변동이 이루어지면 계속 바꿀 수 있도록.
        tostring = time.ToString();                         //float 값을 string으로 변환.

        fwd = transform.TransformDirection(Vector3.forward);
        if (Physics.SphereCast(transform.position, 0.5f, fwd, out hitRay, 10, hitTestLayer.value)) { //레이케스팅의 길이값과 레이어 값.
            Raycasts();                                     //타격 체크용 함수.
        }else{ time = 0; }                                  //타격이 일어나지 않을 시.. 타격체크하는 시간값을 0으로 계속 덮어씌움.

    }

    void textMeshed() {
        textTimer.text = "" + time;                         //테스트용 텍스트 저장. 
        textWalking.text = "Walking = " + walking;            
    }

    void Movement() {
        InputZ = Input.acceleration.z;                      //인풋 값.

        //대상 객체 포지션값에 카메라 포지션값을 계속 업데이트.
        hitTestObj.transform.position = new Vector3(transform.position.x, hitTestObj.transform.position.y, transform.position.z);
        hitTestObj.transform.rotation = new Quaternion(Quaternion.identity.x, 0, Quaternion.identity.z, 1);
        
        float rotateSpeed = 2.0f;                                                   //회전하는 속계 조절.

        if (hitTimes == 1) {
            transform.position = new Vector3(transform.position.x, yPos, transform.position.z);
            transform.Translate(transform.forward * 3.0f * Time.deltaTime, Space.World);           //타격이 발생시 이동.
       }
    }

    void Raycasts() {
        time += Time.deltaTime;                             //타격이 감지시 타이머 작동.
        if (time >= 1) {                                    //타격 감지 시간이 1초 이상일 시,

            if (isHitting == false) {                       //한번만 작동하도록.
                hitTimes++;                                 //타격회수 증가.
                hitTestObj.renderer.material.color = Color.red; //타격시 붉은색으로 변경.
                time = 0;                                   //타이머 초기화.
                walking = true;                             //walking 체크.
                print("There is something in front of the object!");//경고.
                isHitting = true;                           //한번  체크했음.
            } else { isHitting = false; }
            
            if(hitTimes == 2) {hitTestObj.renderer.material.color = Color.green;//2번 타격시 초록색으로 변경.
                hitTimes = 0;                               //타격회수 초기화.
                walking = false;                            //walking 체크.
            }
        }

        Debug.DrawRay(transform.position, fwd * 10, Color.green);//시각적으로 확인하기 위한 레이캐스트용 드로우레이.
    }
    
}
