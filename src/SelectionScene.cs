/*
 * The level selection screen: each level button calls SelectLevel with its number, which loads
 * that level's washing scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SelectionScene : MonoBehaviour
{
	public void SelectLevel(int num)
	{
		Debug.Log("Level " + num);
		if (num == 1)
		{
			SceneManager.LoadScene("WashingScene");
		}
		else if (num == 2)
		{
			SceneManager.LoadScene("WashingSceneGirl1");
		}
		else if (num == 3)
		{
			SceneManager.LoadScene("WashingSceneMen2");
		}
		else if (num == 4)
		{
			SceneManager.LoadScene("WashingSceneGirl2");
		}
		else if (num == 5)
		{
			SceneManager.LoadScene("WashingSceneMen3");
		}
	}
}
