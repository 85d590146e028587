/*
 * Maps pad-0 key presses to actions configured in an inspector list. Each frame it checks the
 * entries in list order, and the first pressed one toggles its two optional objects and sets the
 * language. That entry then loads a scene or starts its mission's lecture. Start must cache the
 * singletons before Update runs.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using MyGame;

public class ImageSelectController : MonoBehaviour
{
    [System.Serializable]
    private class InputState
    {
        public InputStatus.KeyMap map;
        public GameObject enableObject;
        public GameObject disableObject;
        public DefineEnum.GAMEINFO_MIS missionNo;
        public string changeScene;
        public DefineEnum.LANGUAGE language;
    }

    [SerializeField]
    private List<InputState> state = new List<InputState>();

    InputState[] stateList;

    InputController input;
    GlobalWork gWork;

    void Start()
    {
        gWork = SingletonMonoBehaviour<GlobalWork>.Instance;
        input = SingletonMonoBehaviour<InputController>.Instance;
    }

    // Update is called once per frame
    void Update()
    {
        foreach (var item in state)
        {
            if (input.Pad(0).IsDown(item.map))
            {
                if (item.enableObject != null)
                {
                    item.enableObject.SetActive(true);
                }

                if (item.disableObject != null)
                {
                    item.disableObject.SetActive(false);
                }

                gWork.language = item.language;

                // A non-empty scene name takes precedence over missionNo; entries with neither
                // only toggle objects and set the language.
                if (!item.changeScene.Equals(String.Empty))
                {
                    SceneManager.LoadScene(item.changeScene);
                }
                else if (item.missionNo != 0)
                {
                    gWork.playMission = item.missionNo;
                    gWork.LoadMissionData();
                    // The object two levels above this one is hidden before the lecture starts.
                    gameObject.transform.parent.parent.gameObject.SetActive(false);
                    GameObject.FindObjectOfType<SelectManager>().InitLecture();
                }
               


                // Only one entry acts per frame.
                break;
            }
        }
    }
}
