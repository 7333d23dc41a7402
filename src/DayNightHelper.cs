/*
 * Holds sky, ambient, fog and light colours for dawn, day, dusk, night and rain, set in the
 * inspector, and paints the sky gradient by writing vertex colours into the sky plane's mesh.
 * Awake registers the static instance and prepares a six-entry colour buffer, and Start applies
 * the dawn palette and dawn ambient light.
 */
using System.Collections.Generic;
using UnityEngine;

public class DayNightHelper : MonoBehaviour
{
    public static DayNightHelper Instance { get; private set; }

    [Header("Dawn")]
    public Color dawnTopColor;
    public Color dawnMidColor;
    public Color dawnBottomColor;
    public Color dawnAmbientColor;
    public Color dawnFogColor;
    public Color dawnLightColor;
    public Texture dawnTexture;

    [Header("Day")]
    public Color dayTopColor;
    public Color dayMidColor;
    public Color dayBottomColor;
    public Color dayAmbientColor;
    public Color dayFogColor;
    public Color dayLightColor;
    public Texture dayTexture;

    [Header("Dusk")]
    public Color duskTopColor;
    public Color duskMidColor;
    public Color duskBottomColor;
    public Color duskAmbientColor;
    public Color duskFogColor;
    public Color duskLightColor;
    public Texture duskTexture;

    [Header("Night")]
    public Color nightTopColor;
    public Color nightMidColor;
    public Color nightBottomColor;
    public Color nightAmbientColor;
    public Color nightFogColor;
    public Color nightLightColor;
    public Texture nightTexture;

    [Header("Rain")]
    public Color rainTopColor;
    public Color rainMidColor;
    public Color rainBottomColor;
    public Color rainAmbientColor;
    public Color rainFogColor;
    public Color rainLightColor;

    [Header("Other")]
    public GameObject skyPlane;
    public Color firstPersonCameraColor;
    public Color topDownCameraColor;

    /// <summary>
    /// Reused buffer for the six vertex colours, so a colour change makes no new list.
    /// </summary>
    private List<Color> colors; 



    public void Awake()
    {
        // The last instance to wake becomes the one that Instance returns.
        Instance = this;
        colors = new List<Color>();
        colors.Add(Color.white);
        colors.Add(Color.white);
        colors.Add(Color.white);
        colors.Add(Color.white);
        colors.Add(Color.white);
        colors.Add(Color.white);
    }

    public void Start()
    {
        SetDawnColors();
        RenderSettings.ambientLight = dawnAmbientColor;
    }

    public void GetSkyColors(out Color topColor, out Color midColor, out Color bottomColor)
    {
        topColor = Color.white;
        midColor = Color.white;
        bottomColor = Color.white;

        if(skyPlane != null)
        {
            // Vertex 1 holds the top colour, vertex 0 the middle and vertex 4 the bottom, the same
            // layout that SetSkyColors writes.
            var colors = skyPlane.GetComponent<MeshFilter>().sharedMesh.colors;
            topColor = colors[1];
            midColor = colors[0];
            bottomColor = colors[4];
        }
    }

    public void SetSkyColors(Color topColor, Color midColor, Color bottomColor)
    {
        if (skyPlane != null)
        {
            // sharedMesh is the mesh asset itself, so the change reaches every object using that
            // mesh. Unity only accepts the list if the mesh has exactly six vertices.
            var mesh = skyPlane.GetComponent<MeshFilter>().sharedMesh;
            colors[0] = midColor;
            colors[1] = topColor;
            colors[2] = topColor;
            colors[3] = midColor;
            // Each band is written to two vertices, 1 and 2 for the top, 0 and 3 for the middle
            // and 4 and 5 for the bottom, so both vertices on a row share a colour.
            colors[4] = bottomColor;
            colors[5] = bottomColor;

            mesh.SetColors(colors);
        }
    }
    public void SetDawnColors()
    {
        SetSkyColors(dawnTopColor, dawnMidColor, dawnBottomColor);
    }


    public void SetDayColors()
    {
        SetSkyColors(dayTopColor, dayMidColor, dayBottomColor);
    }
}
