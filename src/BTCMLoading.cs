using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class BTCMLoading : MonoBehaviour
{
	public Slider slider;
    public bool isOK = true;
    // Start is called before the first frame update
    void Start()
    {
        Camera.main.aspect = 0.75f;
        ADManager._instance.showInsert();
    }

    // Update is called once per frame
    void Update()
    {
        if (isOK)
        {
            if (slider.value < 1)
            {
                slider.value += 0.004f;
            }
            else
            {
                Debug.Log("else");
                isOK = false;
                SceneManager.LoadScene("MainMenu");
            }
        }
    }
}
