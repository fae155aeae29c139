/*
 * Holds the state that scenes share, as a lazily created singleton whose static instance outlives
 * scene loads.
 */
using UnityEngine;
public class GameManager
{
    private static GameManager instance = null;
    public Vector3 oldPosition;

    /// <summary>
    /// Index into the shape and dress arrays of the scenes; those arrays need at least three
    /// entries for the default of 2.
    /// </summary>
    public int shape = 2;
    public int level =5;
    //cutting scene
    public bool Marker=false;
    public bool Sissor = false;
    public bool Inchtap = false;
    public bool moveinchitap = false;
    public bool wrinkles = false;
    public bool iron = false;

    //decoraction scene
    public int tracedShape;
    public bool middleShape = false;
    public bool tailShape = false;
    public bool tailDone = false;



    public int tailTexture = 1;
    public int middleTexture = 1;
    public int shapeTexture = 1;
    /// <summary>
    /// Set by DecoratonScene.OnClickBtn and read by MoveOkDown; it stays 0 until a panel is opened.
    /// </summary>
    public int openGrid;


    public Color tailclr;
    public Color middleClr;
    public Color shapeclr;
   


    private GameManager()
    {

    }

    public static GameManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameManager();
            }
            return instance;
        }


    }




}
