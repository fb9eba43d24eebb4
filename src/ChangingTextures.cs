/*
 * Restyles four shared materials from nine preset looks and lets the player turn random restyling
 * on or off. On start, ChangingRandomTexture rolls one index from 0 to 8. If the randomSelectON
 * flag on the SavingGameData component on this GameObject is set, it passes that index to each of
 * the four per-part methods. Each per-part method writes texture, colour, tiling and shader values
 * for that index, then calls its matching keyword method. ToggleRandomTexture flips and saves the
 * flag and keeps the label text in step with it.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChangingTextures : MonoBehaviour
{
    /// <summary>
    /// These materials are edited in place, so every renderer that shares one of them shows each
    /// change, and nothing here restores the earlier values.
    /// </summary>
    public Material playerMaterial;
    public Material floorBoardMaterial;
    public Material ringObstaclesMaterial;
    public Material bgWallMaterial;

    /// <summary>
    /// This label shows whether random selection is on, and both ChangingRandomTexture and
    /// ToggleRandomTexture write to it.
    /// </summary>
    public Text randomSelectText;

    /// <summary>
    /// Holds the last index rolled by ChangingRandomTexture, even when selection is off and nothing
    /// was applied.
    /// </summary>
    public int textureIndex;

    /// <summary>
    /// Each of the four texture arrays must hold at least nine entries, because the branches read
    /// indices 0 through 8 directly.
    /// </summary>
    public Texture[] playerBallTextures;

    public Texture[] floorBoardTextures;

    public Texture[] ringObstaclesTextures;

    public Texture[] bgWallTextures;

    // Use this for initialization
    void Start()
    {
        // This runs once when the component starts, so with random selection on, each start of
        // this component brings a fresh look.
        ChangingRandomTexture();
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Rolls an index and, when the saved random-selection flag is set, applies that look to all
    /// four materials; in either case it sets the label to match the flag.
    /// </summary>
    public void ChangingRandomTexture()
    {
        // The int overload of Random.Range excludes the upper bound, so textureIndex is 0 to 8
        // inclusive, which matches the nine branches in each texture method.
        textureIndex = Random.Range(0, 9);
        // SavingGameData must be on the same GameObject, and GetComponent is looked up again on
        // each access.
        if (GetComponent<SavingGameData>().randomSelectON)
        {
            // One index drives all four parts, so they change as a matched set: a roll of 3 gives
            // player look 3, floor look 3, ring look 3 and wall look 3.
            PlayerTextureChange(textureIndex);
            FloorBoardTextureChange(textureIndex);
            RingObstaclesTextureChange(textureIndex);
            BgWallTextureChange(textureIndex);
            // The label gets one of the same two strings that ToggleRandomTexture writes, so the
            // two methods must keep those strings identical.
            randomSelectText.text = "Random Select ON";
        }
        else if (GetComponent<SavingGameData>().randomSelectON == false)
        {
            // When selection is off, the roll is discarded and the materials keep whatever they
            // showed before; only the label changes.
            randomSelectText.text = "Random Select Off";
        }
    }

    /// <summary>
    /// Flips the saved flag, calls SaveData and updates the label. It does not reapply textures, so
    /// switching selection on only takes effect the next time ChangingRandomTexture runs.
    /// </summary>
    public void ToggleRandomTexture()
    {
        if (GetComponent<SavingGameData>().randomSelectON)
        {
            GetComponent<SavingGameData>().randomSelectON = false;
            // SaveData is called right after the flag flips, so whatever it stores sees the new
            // value.
            GetComponent<SavingGameData>().SaveData();
            randomSelectText.text = "Random Select Off";
        }
        else if (GetComponent<SavingGameData>().randomSelectON == false)
        {
            // The two tests are exact opposites, so each call flips the flag exactly once.
            GetComponent<SavingGameData>().randomSelectON = true;
            GetComponent<SavingGameData>().SaveData();
            randomSelectText.text = "Random Select ON";
        }
    }
    /// <summary>
    /// Applies player look i by setting the texture, base colour, tiling, emission colour,
    /// metallic, glossiness and an emission float, then enabling keywords. Any i outside 0 to 8
    /// matches no branch and leaves the material untouched.
    /// </summary>
    public void PlayerTextureChange(int i)
    {
        // Each branch takes the texture at the same index i, so the order of the texture array
        // must match the order of the branches.
        if (i == 0)
        {
            playerMaterial.mainTexture = playerBallTextures[0];
            playerMaterial.color = new Color(1f, 1f, 1f);
            // mainTextureScale sets tiling: an x of 0.5 shows half the texture across, and a y of
            // 5 repeats it five times along the other axis.
            playerMaterial.mainTextureScale = new Vector2(0.5f, 5f);
            playerMaterial.SetColor("_EmissionColor", new Color(0f, 0f, 0f));
            playerMaterial.SetFloat("_Metallic", 0.44f);
            playerMaterial.SetFloat("_Glossiness", 0.5f);
            playerMaterial.SetFloat("_EmissionColor", 0.0f);
            // The keywords are enabled after the values are set, so the emission settings take
            // effect for shaders that turn emission on with the _EMISSION keyword.
            CallPlayerTextureChange();
        }
        else if (i == 1)
        {
            playerMaterial.mainTexture = playerBallTextures[1];
            playerMaterial.color = new Color(1f, 1f, 1f);
            playerMaterial.mainTextureScale = new Vector2(5f, 8f);
            playerMaterial.SetColor("_EmissionColor", new Color(0f, 0f, 0f));
            playerMaterial.SetFloat("_Metallic", 0.55f);
            playerMaterial.SetFloat("_Glossiness", 0f);
            playerMaterial.SetFloat("_EmissionColor", 0.0f);
            // Every branch ends with this same call, so moving it out of the chain would change
            // nothing for 0 to 8, but it would then also run for other indices.
            CallPlayerTextureChange();
        }
        else if (i == 2)
        {
            playerMaterial.mainTexture = playerBallTextures[2];
            playerMaterial.color = new Color(1f, 1f, 1f);
            playerMaterial.mainTextureScale = new Vector2(2f, 3f);
            playerMaterial.SetColor("_EmissionColor", new Color(0f, 0f, 0f));
            playerMaterial.SetFloat("_Metallic", 0.23f);
            playerMaterial.SetFloat("_Glossiness", 0.54f);
            playerMaterial.SetFloat("_EmissionColor", 0.0f);
            CallPlayerTextureChange();
        }
        else if (i == 3)
        {
            playerMaterial.mainTexture = playerBallTextures[3];
            playerMaterial.color = new Color(1f, 1f, 1f);
            // Branch 3 uses 1 by 1 tiling, which shows the texture once with no repeat.
            playerMaterial.mainTextureScale = new Vector2(1f, 1f);
            playerMaterial.SetColor("_EmissionColor", new Color(0f, 0f, 0f));
            playerMaterial.SetFloat("_Metallic", 0.35f);
            playerMaterial.SetFloat("_Glossiness", 0.14f);
            playerMaterial.SetFloat("_EmissionColor", 0.0f);
            CallPlayerTextureChange();
        }
        else if (i == 4)
        {
            playerMaterial.mainTexture = playerBallTextures[4];
            playerMaterial.color = new Color(1f, 1f, 1f);
            playerMaterial.mainTextureScale = new Vector2(2f, 3f);
            playerMaterial.SetColor("_EmissionColor", new Color(0f, 0f, 0f));
            playerMaterial.SetFloat("_Metallic", 0.59f);
            playerMaterial.SetFloat("_Glossiness", 0.18f);
            playerMaterial.SetFloat("_EmissionColor",0.0f);
            CallPlayerTextureChange();
        }
        else if (i == 5)
        {
            playerMaterial.mainTexture = playerBallTextures[5];
            // Branch 5 is the only player look with a tinted base colour and a non-black emission
            // colour; the other eight use white and black.
            playerMaterial.color = new Color(0.6f, 0.40f, 0.4f);
            playerMaterial.mainTextureScale = new Vector2(1f, 5f);
            playerMaterial.SetColor("_EmissionColor", new Color(0.47f, 0.25f, 0.25f));
            playerMaterial.SetFloat("_Metallic",0.59f);
            playerMaterial.SetFloat("_Glossiness", 0.18f);
            playerMaterial.SetFloat("_EmissionColor", 0.65f);
            CallPlayerTextureChange();
        }
        else if (i == 6)
        {
            playerMaterial.mainTexture = playerBallTextures[6];
            playerMaterial.color = new Color(1f, 1f, 1f);
            playerMaterial.mainTextureScale = new Vector2(4f, 4f);
            playerMaterial.SetColor("_EmissionColor", new Color(0f, 0f, 0f));
            playerMaterial.SetFloat("_Metallic",0.74f);
            playerMaterial.SetFloat("_Glossiness",0.37f);
            // Branch 6 passes 0.065 here while keeping a black emission colour; 5 and 6 are the
            // only player branches with a non-zero value here.
            playerMaterial.SetFloat("_EmissionColor",0.065f);
            CallPlayerTextureChange();
        }
        else if (i == 7)
        {
            playerMaterial.mainTexture = playerBallTextures[7];
            playerMaterial.color = new Color(1f, 1f, 1f);
            playerMaterial.mainTextureScale = new Vector2(4f, 4f);
            playerMaterial.SetColor("_EmissionColor", new Color(0f, 0f, 0f));
            // Branch 7 is the only player look with metallic 0, and it also has glossiness 0.
            playerMaterial.SetFloat("_Metallic", 0f);
            playerMaterial.SetFloat("_Glossiness", 0f);
            playerMaterial.SetFloat("_EmissionColor", 0.0f);
            CallPlayerTextureChange();
        }
        else if (i == 8)
        {
            playerMaterial.mainTexture = playerBallTextures[8];
            playerMaterial.color = new Color(1f, 1f, 1f);
            playerMaterial.mainTextureScale = new Vector2(1f, 4f);
            playerMaterial.SetColor("_EmissionColor", new Color(0f, 0f, 0f));
            playerMaterial.SetFloat("_Metallic", 0.32f);
            playerMaterial.SetFloat("_Glossiness",0f);
            playerMaterial.SetFloat("_EmissionColor", 0.0f);
            CallPlayerTextureChange();
        }
  
    }
    /// <summary>
    /// Floor looks follow the same pattern as the player looks. Every floor branch keeps a white
    /// base colour and a black emission colour, so the looks differ only in texture, tiling,
    /// metallic, glossiness and the emission float.
    /// </summary>
    public void FloorBoardTextureChange(int i)
    {
        if (i == 0)
        {
            floorBoardMaterial.mainTexture = floorBoardTextures[0];
            floorBoardMaterial.color = new Color(1f, 1f, 1f);
            floorBoardMaterial.mainTextureScale = new Vector2(3f, 3f);
            floorBoardMaterial.SetColor("_EmissionColor", new Color(0f, 0f, 0f));
            floorBoardMaterial.SetFloat("_Metallic", 0.31f);
            floorBoardMaterial.SetFloat("_Glossiness", 0f);
            floorBoardMaterial.SetFloat("_EmissionColor", 0.0f);
            CallFloorBoardTextureChange();
        }
        else if (i == 1)
        {
            // Branches 1, 7 and 8 have the same floor settings apart from the texture and, for
            // branch 8, the emission float.
            floorBoardMaterial.mainTexture = floorBoardTextures[1];
            floorBoardMaterial.color = new Color(1f, 1f, 1f);
            floorBoardMaterial.mainTextureScale = new Vector2(1f, 1f);
            floorBoardMaterial.SetColor("_EmissionColor", new Color(0f, 0f, 0f));
            floorBoardMaterial.SetFloat("_Metallic", 0.5f);
            floorBoardMaterial.SetFloat("_Glossiness", 0f);
            floorBoardMaterial.SetFloat("_EmissionColor", 0.0f);
            CallFloorBoardTextureChange();
        }
        else if (i == 2)
        {
            floorBoardMaterial.mainTexture = floorBoardTextures[2];
            floorBoardMaterial.color = new Color(1f, 1f, 1f);
            floorBoardMaterial.mainTextureScale = new Vector2(2f, 1f);
            floorBoardMaterial.SetColor("_EmissionColor", new Color(0f, 0f, 0f));
            floorBoardMaterial.SetFloat("_Metallic", 0.5f);
            floorBoardMaterial.SetFloat("_Glossiness", 0f);
            floorBoardMaterial.SetFloat("_EmissionColor", 0.0f);
            CallFloorBoardTextureChange();
        }
        else if (i == 3)
        {
            floorBoardMaterial.mainTexture = floorBoardTextures[3];
            floorBoardMaterial.color = new Color(1f, 1f, 1f);
            // Branch 3 tiles nine times on each axis and is the only floor look with non-zero
            // glossiness, at 0.43.
            floorBoardMaterial.mainTextureScale = new Vector2(9f, 9f);
            floorBoardMaterial.SetColor("_EmissionColor", new Color(0f, 0f, 0f));
            floorBoardMaterial.SetFloat("_Metallic", 0.25f);
            floorBoardMaterial.SetFloat("_Glossiness", 0.43f);
            floorBoardMaterial.SetFloat("_EmissionColor", 0.0f);
            CallFloorBoardTextureChange();
        }
        else if (i == 4)
        {
            floorBoardMaterial.mainTexture = floorBoardTextures[4];
            floorBoardMaterial.color = new Color(1f, 1f, 1f);
            floorBoardMaterial.mainTextureScale = new Vector2(6f, 4f);
            floorBoardMaterial.SetColor("_EmissionColor", new Color(0f, 0f, 0f));
            floorBoardMaterial.SetFloat("_Metallic", 0.33f);
            floorBoardMaterial.SetFloat("_Glossiness", 0f);
            floorBoardMaterial.SetFloat("_EmissionColor", 0.0f);
            CallFloorBoardTextureChange();
        }
        else if (i == 5)
        {
            floorBoardMaterial.mainTexture = floorBoardTextures[5];
            floorBoardMaterial.color = new Color(1f, 1f, 1f);
            floorBoardMaterial.mainTextureScale = new Vector2(4f, 4f);
            floorBoardMaterial.SetColor("_EmissionColor", new Color(0f, 0f, 0f));
            floorBoardMaterial.SetFloat("_Metallic", 0.42f);
            floorBoardMaterial.SetFloat("_Glossiness", 0f);
            floorBoardMaterial.SetFloat("_EmissionColor", 0.0f);
            CallFloorBoardTextureChange();
        }
        else if (i == 6)
        {
            floorBoardMaterial.mainTexture = floorBoardTextures[6];
            floorBoardMaterial.color = new Color(1f, 1f, 1f);
            floorBoardMaterial.mainTextureScale = new Vector2(2f, 2f);
            floorBoardMaterial.SetColor("_EmissionColor", new Color(0f, 0f, 0f));
            floorBoardMaterial.SetFloat("_Metallic", 0.28f);
            floorBoardMaterial.SetFloat("_Glossiness", 0f);
            floorBoardMaterial.SetFloat("_EmissionColor", 0.0f);
            CallFloorBoardTextureChange();
        }
        else if (i==7)
        {
            floorBoardMaterial.mainTexture = floorBoardTextures[7];
            floorBoardMaterial.color = new Color(1f, 1f, 1f);
            floorBoardMaterial.mainTextureScale = new Vector2(1f, 1f);
            floorBoardMaterial.SetColor("_EmissionColor", new Color(0f, 0f, 0f));
            floorBoardMaterial.SetFloat("_Metallic", 0.5f);
            floorBoardMaterial.SetFloat("_Glossiness", 0f);
            floorBoardMaterial.SetFloat("_EmissionColor", 0.0f);
            CallFloorBoardTextureChange();
        }
        else if (i==8)
        {
            floorBoardMaterial.mainTexture = floorBoardTextures[8];
            floorBoardMaterial.color = new Color(1f, 1f, 1f);
            floorBoardMaterial.mainTextureScale = new Vector2(1f, 1f);
            floorBoardMaterial.SetColor("_EmissionColor", new Color(0f, 0f, 0f));
            floorBoardMaterial.SetFloat("_Metallic", 0.5f);
            floorBoardMaterial.SetFloat("_Glossiness", 0f);
            // Branch 8 is the only floor branch with a non-zero emission float, at 0.08.
            floorBoardMaterial.SetFloat("_EmissionColor", 0.08f);
            CallFloorBoardTextureChange();
        }

       
    }
    /// <summary>
    /// Ring looks use the same sequence of settings, and indices outside 0 to 8 leave the ring
    /// material as it was.
    /// </summary>
    public void RingObstaclesTextureChange(int i)
    {
        if (i == 0)
        {
            ringObstaclesMaterial.mainTexture = ringObstaclesTextures[0];
            ringObstaclesMaterial.color = new Color(1f, 1f, 1f);
            ringObstaclesMaterial.mainTextureScale = new Vector2(3f, 3f);
            ringObstaclesMaterial.SetColor("_EmissionColor", new Color(0f, 0f, 0f));
            ringObstaclesMaterial.SetFloat("_Metallic", 0.26f);
            ringObstaclesMaterial.SetFloat("_Glossiness", 0.16f);
            ringObstaclesMaterial.SetFloat("_EmissionColor", 0.14f);
            CallRingObstaclesTextureChange();
        }
        else if (i == 1)
        {
            ringObstaclesMaterial.mainTexture = ringObstaclesTextures[1];
            ringObstaclesMaterial.color = new Color(1f, 1f, 1f);
            ringObstaclesMaterial.mainTextureScale = new Vector2(7f, 5f);
            // Branch 1 is the only ring look with a coloured emission, pure red, and it has the
            // largest emission float of the ring set, at 0.70.
            ringObstaclesMaterial.SetColor("_EmissionColor", new Color(1f, 0f, 0f));
            ringObstaclesMaterial.SetFloat("_Metallic", 0.26f);
            ringObstaclesMaterial.SetFloat("_Glossiness", 0.5f);
            ringObstaclesMaterial.SetFloat("_EmissionColor", 0.70f);
            CallRingObstaclesTextureChange();
        }
        else if (i == 2)
        {
            ringObstaclesMaterial.mainTexture = ringObstaclesTextures[2];
            ringObstaclesMaterial.color = new Color(1f, 1f, 1f);
            // Tiling need not be a whole number; 14.3 by 9 here, and 3.26 by 5 in branch 6, repeat
            // the texture a fractional number of times.
            ringObstaclesMaterial.mainTextureScale = new Vector2(14.3f, 9f);
            ringObstaclesMaterial.SetColor("_EmissionColor", new Color(0f, 0f, 0f));
            ringObstaclesMaterial.SetFloat("_Metallic", 0.5f);
            ringObstaclesMaterial.SetFloat("_Glossiness", 0f);
            ringObstaclesMaterial.SetFloat("_EmissionColor", 0.0f);
            CallRingObstaclesTextureChange();
        }
        else if (i == 3)
        {
            ringObstaclesMaterial.mainTexture = ringObstaclesTextures[3];
            ringObstaclesMaterial.color = new Color(1f, 1f, 1f);
            ringObstaclesMaterial.mainTextureScale = new Vector2(4f, 4f);
            ringObstaclesMaterial.SetColor("_EmissionColor", new Color(0f, 0f, 0f));
            ringObstaclesMaterial.SetFloat("_Metallic", 0.31f);
            ringObstaclesMaterial.SetFloat("_Glossiness", 0f);
            ringObstaclesMaterial.SetFloat("_EmissionColor", 0.04f);
            CallRingObstaclesTextureChange();
        }
        else if (i == 4)
        {
            // Ring branches 4 and 5 differ only in texture and metallic, 0.2 against 0.42; both
            // tile 3 by 3 with zero glossiness.
            ringObstaclesMaterial.mainTexture = ringObstaclesTextures[4];
            ringObstaclesMaterial.color = new Color(1f, 1f, 1f);
            ringObstaclesMaterial.mainTextureScale = new Vector2(3f, 3f);
            ringObstaclesMaterial.SetColor("_EmissionColor", new Color(0f, 0f, 0f));
            ringObstaclesMaterial.SetFloat("_Metallic", 0.2f);
            ringObstaclesMaterial.SetFloat("_Glossiness", 0f);
            ringObstaclesMaterial.SetFloat("_EmissionColor", 0.0f);
            CallRingObstaclesTextureChange();
        }
        else if (i == 5)
        {
            ringObstaclesMaterial.mainTexture = ringObstaclesTextures[5];
            ringObstaclesMaterial.color = new Color(1f, 1f, 1f);
            ringObstaclesMaterial.mainTextureScale = new Vector2(3f, 3f);
            ringObstaclesMaterial.SetColor("_EmissionColor", new Color(0f, 0f, 0f));
            ringObstaclesMaterial.SetFloat("_Metallic", 0.42f);
            ringObstaclesMaterial.SetFloat("_Glossiness", 0f);
            ringObstaclesMaterial.SetFloat("_EmissionColor", 0.0f);
            CallRingObstaclesTextureChange();
        }
        else if (i == 6)
        {
            ringObstaclesMaterial.mainTexture = ringObstaclesTextures[6];
            ringObstaclesMaterial.color = new Color(1f, 1f, 1f);
            ringObstaclesMaterial.mainTextureScale = new Vector2(3.26f, 5f );
            ringObstaclesMaterial.SetColor("_EmissionColor", new Color(0f, 0f, 0f));
            ringObstaclesMaterial.SetFloat("_Metallic", 0.25f);
            ringObstaclesMaterial.SetFloat("_Glossiness", 0f);
            ringObstaclesMaterial.SetFloat("_EmissionColor", 0.0f);
            CallRingObstaclesTextureChange();
        }
        else if (i == 7)
        {
            ringObstaclesMaterial.mainTexture = ringObstaclesTextures[7];
            ringObstaclesMaterial.color = new Color(1f, 1f, 1f);
            // Branch 7 tiles 4 by 20, so it repeats the texture five times as often along y as
            // along x.
            ringObstaclesMaterial.mainTextureScale = new Vector2(4f, 20f);
            ringObstaclesMaterial.SetColor("_EmissionColor", new Color(0f, 0f, 0f));
            ringObstaclesMaterial.SetFloat("_Metallic", 0.1f);
            ringObstaclesMaterial.SetFloat("_Glossiness", 0f);
            ringObstaclesMaterial.SetFloat("_EmissionColor", 0.0f);
            CallRingObstaclesTextureChange();
        }
        else if (i == 8)
        {
            ringObstaclesMaterial.mainTexture = ringObstaclesTextures[8];
            ringObstaclesMaterial.color = new Color(1f, 1f, 1f);
            ringObstaclesMaterial.mainTextureScale = new Vector2(4f, 4f);
            ringObstaclesMaterial.SetColor("_EmissionColor", new Color(0f, 0f, 0f));
            ringObstaclesMaterial.SetFloat("_Metallic", 0.3f);
            ringObstaclesMaterial.SetFloat("_Glossiness", 0f);
            ringObstaclesMaterial.SetFloat("_EmissionColor", 0.08f);
            CallRingObstaclesTextureChange();
        }


    }
    /// <summary>
    /// Wall looks differ only in texture and tiling. Every wall branch uses metallic 0.18,
    /// glossiness 0, a white base colour and a zero emission float.
    /// </summary>
    public void BgWallTextureChange(int i)
    {
        if (i == 0)
        {
            bgWallMaterial.mainTexture = bgWallTextures[0];
            bgWallMaterial.color = new Color(1f, 1f, 1f);
            bgWallMaterial.mainTextureScale = new Vector2(4f, 4f);
            bgWallMaterial.SetColor("_EmissionColor", new Color(0f, 0f, 0f));
            bgWallMaterial.SetFloat("_Metallic", 0.18f);
            bgWallMaterial.SetFloat("_Glossiness", 0f);
            bgWallMaterial.SetFloat("_EmissionColor", 0.0f);
            CallWallBgTextureChange();
        }
        else if (i == 1)
        {
            bgWallMaterial.mainTexture = bgWallTextures[1];
            bgWallMaterial.color = new Color(1f, 1f, 1f);
            bgWallMaterial.mainTextureScale = new Vector2(4f, 4f);
            bgWallMaterial.SetColor("_EmissionColor", new Color(0f, 0f, 0f));
            bgWallMaterial.SetFloat("_Metallic", 0.18f);
            bgWallMaterial.SetFloat("_Glossiness", 0f);
            bgWallMaterial.SetFloat("_EmissionColor", 0.0f);
            CallWallBgTextureChange();
        }
        else if (i == 2)
        {
            bgWallMaterial.mainTexture = bgWallTextures[2];
            bgWallMaterial.color = new Color(1f, 1f, 1f);
            bgWallMaterial.mainTextureScale = new Vector2(4f, 4f);
            bgWallMaterial.SetColor("_EmissionColor", new Color(0f, 0f, 0f));
            bgWallMaterial.SetFloat("_Metallic", 0.18f);
            bgWallMaterial.SetFloat("_Glossiness", 0f);
            bgWallMaterial.SetFloat("_EmissionColor", 0.0f);
            CallWallBgTextureChange();
        }
        else if (i == 3)
        {
            bgWallMaterial.mainTexture = bgWallTextures[3];
            bgWallMaterial.color = new Color(1f, 1f, 1f);
            bgWallMaterial.mainTextureScale = new Vector2(4f, 4f);
            bgWallMaterial.SetColor("_EmissionColor", new Color(0f, 0f, 0f));
            bgWallMaterial.SetFloat("_Metallic", 0.18f);
            bgWallMaterial.SetFloat("_Glossiness", 0f);
            bgWallMaterial.SetFloat("_EmissionColor", 0.0f);
            CallWallBgTextureChange();
        }
        else if (i == 4)
        {
            bgWallMaterial.mainTexture = bgWallTextures[4];
            bgWallMaterial.color = new Color(1f, 1f, 1f);
            // Wall tiling is 4 by 4 for indices 0 to 3 and 5, 6 by 6 for 4 and 6, 8 by 8 for 7,
            // and 10 by 10 for 8.
            bgWallMaterial.mainTextureScale = new Vector2(6f, 6f);
            bgWallMaterial.SetColor("_EmissionColor", new Color(0f, 0f, 0f));
            bgWallMaterial.SetFloat("_Metallic", 0.18f);
            bgWallMaterial.SetFloat("_Glossiness", 0f);
            bgWallMaterial.SetFloat("_EmissionColor", 0.0f);
            CallWallBgTextureChange();
        }
        else if (i == 5)
        {
            bgWallMaterial.mainTexture = bgWallTextures[5];
            bgWallMaterial.color = new Color(1f, 1f, 1f);
            bgWallMaterial.mainTextureScale = new Vector2(4f, 4f);
            bgWallMaterial.SetColor("_EmissionColor", new Color(0f, 0f, 0f));
            bgWallMaterial.SetFloat("_Metallic", 0.18f);
            bgWallMaterial.SetFloat("_Glossiness", 0f);
            bgWallMaterial.SetFloat("_EmissionColor", 0.0f);
            CallWallBgTextureChange();
        }
        else if (i == 6)
        {
            bgWallMaterial.mainTexture = bgWallTextures[6];
            bgWallMaterial.color = new Color(1f, 1f, 1f);
            bgWallMaterial.mainTextureScale = new Vector2(6f, 6f);
            bgWallMaterial.SetColor("_EmissionColor", new Color(0f, 0f, 0f));
            bgWallMaterial.SetFloat("_Metallic", 0.18f);
            bgWallMaterial.SetFloat("_Glossiness", 0f);
            bgWallMaterial.SetFloat("_EmissionColor", 0.0f);
            CallWallBgTextureChange();
        }
        else if (i == 7)
        {
            bgWallMaterial.mainTexture = bgWallTextures[7];
            bgWallMaterial.color = new Color(1f, 1f, 1f);
            bgWallMaterial.mainTextureScale = new Vector2(8f, 8f);
            // The four-argument Color with alpha 1 gives the same value as the three-argument form
            // in the other branches, which also sets alpha to 1.
            bgWallMaterial.SetColor("_EmissionColor", new Color(0f, 0f, 0f,1f ));
            bgWallMaterial.SetFloat("_Metallic", 0.18f);
            bgWallMaterial.SetFloat("_Glossiness", 0f);
            bgWallMaterial.SetFloat("_EmissionColor", 0.0f);
            CallWallBgTextureChange();
        }
        else if (i == 8)
        {
            bgWallMaterial.mainTexture = bgWallTextures[8];
            bgWallMaterial.color = new Color(1f, 1f, 1f);
            bgWallMaterial.mainTextureScale = new Vector2(10f, 10f);
            bgWallMaterial.SetColor("_EmissionColor", new Color(0f, 0f, 0f));
            bgWallMaterial.SetFloat("_Metallic", 0.18f);
            bgWallMaterial.SetFloat("_Glossiness", 0f);
            bgWallMaterial.SetFloat("_EmissionColor", 0.0f);
            CallWallBgTextureChange();
        }
 

    }
    /// <summary>
    /// Enables four keywords on the player material. _EMISSION is the keyword that shaders such as
    /// Unity's Standard shader use to switch on emission, and the other three strings match
    /// property names set in the branches.
    /// </summary>
    public void CallPlayerTextureChange()
    {
        playerMaterial.EnableKeyword("_Glossiness");
        playerMaterial.EnableKeyword("_EMISSION");
        playerMaterial.EnableKeyword("_Metallic");
        playerMaterial.EnableKeyword("_EmissionColor");

    }
    /// <summary>
    /// Enables the same keywords as CallPlayerTextureChange, on the floor material, and runs after
    /// each floor branch.
    /// </summary>
    public void CallFloorBoardTextureChange()
    {
        floorBoardMaterial.EnableKeyword("_Glossiness");
        floorBoardMaterial.EnableKeyword("_EMISSION");
        floorBoardMaterial.EnableKeyword("_Metallic");
        floorBoardMaterial.EnableKeyword("_EmissionColor");
    }

    /// <summary>
    /// Enables the same keywords on the ring material, and each ring branch calls it last, after
    /// all values are set.
    /// </summary>
    public void CallRingObstaclesTextureChange()
    {
        ringObstaclesMaterial.EnableKeyword("_Glossiness");
        ringObstaclesMaterial.EnableKeyword("_EMISSION");
        ringObstaclesMaterial.EnableKeyword("_Metallic");
        ringObstaclesMaterial.EnableKeyword("_EmissionColor");
    }
    /// <summary>
    /// Enables the same keywords on the wall material; its name differs from BgWallTextureChange,
    /// which calls it at the end of each branch.
    /// </summary>
    public void CallWallBgTextureChange()
    {
        bgWallMaterial.EnableKeyword("_Glossiness");
        bgWallMaterial.EnableKeyword("_EMISSION");
        bgWallMaterial.EnableKeyword("_Metallic");
        bgWallMaterial.EnableKeyword("_EmissionColor");
    }
}
