/*
 * At game start a named GameObject is created to carry this component. Each frame, Update lazily
 * builds the box style and finds the main camera. While the "teleport" button is held, a flag
 * makes OnGUI draw a small box at screen centre. On release, it casts a ray from the screen centre
 * and moves the player above the point it hits.
 */
using UnityEngine;
using ModAPI;
using TheForest.Utils;
using TheForest;

internal partial class Teleporter : MonoBehaviour
{
    private bool Initialized, TPToggle;
    private float dist;
    private Vector3 jumppos;
    private Camera camera;
    private GUIStyle background, labelStylePos;

    [ModAPI.Attributes.ExecuteOnGameStart]
    private static void Init()
    {
        GameObject go = new GameObject("__Teleport__");
        go.AddComponent<Teleporter>();
    }

    private void Initialize()
    {
        Initialized = true;

        Texture2D tex = new Texture2D(1, 1);
        tex.SetPixel(0, 0, new Color(255, 0, 0, 1));
        tex.Apply();
        background = new GUIStyle();
        background.normal.background = tex;
    }


    void Update()
    {
        if (!Initialized)
        {
            Initialize();
        }
        if (camera == null)
        {
            camera = LocalPlayer.MainCam;
        }
        if (camera != null)
        {
            if (ModAPI.Input.GetButton("teleport", "Jumper"))
            {
                TPToggle = true;
            }
            else
            {
                TPToggle = false;
            }

            if (ModAPI.Input.GetButtonUp("teleport", "Jumper"))
            {

                Ray ray = camera.ScreenPointToRay(new Vector3(Screen.width / 2f, Screen.height / 2f, 0));
                ray.origin = ray.origin + camera.transform.forward * 1;

                RaycastHit hit;
                // A miss leaves the player where they are; the cast range is 7000 units, set in
                // the constructor.
                if (Physics.Raycast(ray, out hit, dist))
                {
                    jumppos.x = hit.point.x;
                    // The player lands 5 units above the surface, so a hit at y = 20 puts them at
                    // y = 25.
                    jumppos.y = (hit.point.y + 5);
                    jumppos.z = hit.point.z;
                    LocalPlayer.GameObject.transform.localPosition = jumppos;
                }
            }
        }
    }

    private void OnGUI()
    {
        // The style is built here and only once, because GUI.skin can only be read during GUI
        // calls.
        if (labelStylePos == null)
        {
            labelStylePos = new GUIStyle(GUI.skin.label);
            labelStylePos.fontSize = 12;
            labelStylePos.normal.textColor = Color.white;
        }

        if (TPToggle)
        {
            float width = 5;
            float height = 5;
            // The box is centred on screen; a 1920-pixel-wide screen gives x = 960 - 2.5 = 957.5.
            float x = (Screen.width / 2f) - width / 2;
            float y = (Screen.height / 2f) - height / 2;

            GUI.Box(new Rect(x, y, width, height), "", background);
        }
    }

    public Teleporter()
    {
        dist = 7000f;
    }
}
