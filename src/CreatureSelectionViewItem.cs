/*
 * Builds one card of the picker. SetupWithCreature stores the creature and its selectable flag and
 * places the creature's model from the loaded asset bundle under CreatureAnchor. It then sets the
 * name, berry, level steps and ability icon, and applies shaders. Selectable chooses colored or
 * grey styling, shows or hides the invalid-pick text, and gates the evolve button, so it must be
 * set before SetupEvolutionStatus runs. The view calls UpdateCreatureTransform whenever the list
 * moves, placing the model in front of the anchor toward the camera.
 */
using System;
using System.Collections.Generic;
using com.elroria.puzzlerone.common.extensions.logging.api;
using com.elroria.puzzlerone.common.extensions.logging.impl;
using com.elroria.puzzlerone.common.extensions.time.api;
using com.elroria.puzzlerone.common.extensions.time.impl;
using com.elroria.puzzlerone.common.fileLoading.model.assetbundles;
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class CreatureSelectionViewItem : MonoBehaviour
{
    private const float CREATURE_OFFSET_TOWARDS_CAMERA = 0.5f;

    /// <summary>
    /// Number of evolution step sprites and background sprites; both arrays are sized to it.
    /// </summary>
    private const int MaxLevel = 3;

    [Header("Creature")]
    public Transform EvolutionButton;
    public tk2dSprite[] EvolutionStepSprites = new tk2dSprite[MaxLevel];
    public tk2dSprite[] ColoredBackgrounds = new tk2dSprite[MaxLevel];
    public Transform CreatureAnchor;
    private GameObject _creature;

    [Header("Creature stats panel parts")]
    public tk2dTextMesh NameSprite;
    public tk2dSprite BerrySprite;
    public tk2dSprite BerrySpriteDisabled;
    public tk2dSprite PowerTypeSprite;
    public tk2dTextMesh SelectableText;

    [Header("Masking")]
    public Shader MaskingShader;
    public Shader CreatureMaskingShader;
    public Shader GreyScaleShader;

    public CreatureVO CreatureVo { get; set; }
    public bool Selectable { get; set; }

    /// <summary>
    /// Level taken from the balancing data. SetupEvolutionStatus highlights the step slot at this
    /// index.
    /// </summary>
    private int _currentLevel;
    private Collider _collider;
    /// <summary>
    /// Captured once in Awake, so per-creature anchor shifts are undone on each new setup instead
    /// of adding up.
    /// </summary>
    private Vector3 _anchorLocalOrigin;

    /// <summary>
    /// Three colors per piece color, written into ColoredBackgrounds[0] to [2]. The None entry is
    /// used for unselectable cards. A color missing from the table makes SetupBerry throw
    /// KeyNotFoundException.
    /// </summary>
    private static Dictionary<PieceColorEnum, Color[]> _backgroundColors = new Dictionary<PieceColorEnum, Color[]>()
    {
        {PieceColorEnum.Yellow, new Color[] { new Color32(255, 232, 58, 255), new Color32(255, 237, 95, 255), new Color32(240, 201, 10, 255) }},
        {PieceColorEnum.Orange, new Color[] { new Color32(255, 179, 58, 255), new Color32(255, 185, 75, 255), new Color32(249, 141, 3, 255)  }},
        {PieceColorEnum.Red,    new Color[] { new Color32(243, 92, 74, 255),  new Color32(249, 101, 84, 255), new Color32(221, 61, 42, 255)  }},
        {PieceColorEnum.Violet, new Color[] { new Color32(198, 102, 211, 255),  new Color32(202, 115, 214, 255), new Color32(166, 61, 188, 255)  }},
        {PieceColorEnum.Blue,   new Color[] { new Color32(78, 219, 253, 255), new Color32(122, 232, 254, 255), new Color32(45, 166, 240, 255) }},
        {PieceColorEnum.Green,  new Color[] { new Color32(98, 209, 48, 255),  new Color32(124, 225, 77, 255), new Color32(72, 164, 28, 255)  }},
        {PieceColorEnum.None,   new Color[] { new Color32(156, 156, 156, 255), new Color32(172, 172, 172, 255), new Color32(125, 125, 125, 255)  }},
    };

    public void Awake()
    {
        _collider = GetComponent<BoxCollider>();
        _anchorLocalOrigin = CreatureAnchor.transform.localPosition;

        SelectableText.text = Localize.Text("Little_creatureSelection_pickInvalid_mobile");
        SelectableText.Commit();
    }

    /// <summary>
    /// CreatureVo must be set before AttachCreature, which reads its id. Selectable must be set
    /// before SetupBerry and SetupMasking, which branch on it. SetupMasking runs last so the new
    /// model's renderers also get their shaders.
    /// </summary>
    public void SetupWithCreature(CreatureVO creatureVo, bool selectable)
    {
        CreatureVo = creatureVo;
        Selectable = selectable;

        AttachCreature(creatureVo.BalancingCreature.Id);

        SetupName(creatureVo.BalancingCreature.Name);
        SetupBerry(creatureVo.BalancingCreature.Color);
        SetupLevel(creatureVo.BalancingCreature.Level);
        SetupAbilityType(creatureVo.BalancingCreature.PrimaryAbility);
        SetupMasking();
    }

    public void SetupEvolutionStatus(bool canEvolve)
    {
        // An unselectable card never shows the evolve button.
        canEvolve &= Selectable;
        EvolutionButton.gameObject.SetActive(canEvolve);

        // Light up the next step if the button is active
        if (_currentLevel < MaxLevel)
        {
            // Slot _currentLevel is the one after the filled steps, because SetupLevel fills
            // indices 0 to _currentLevel - 1.
            EvolutionStepSprites[_currentLevel].spriteId = EvolutionStepSprites[_currentLevel].GetSpriteIdByName(canEvolve ? "evolve_step_next" : "evolve_step_empty");
        }
    }

    /// <summary>
    /// Turning the collider off stops taps on this card; the view does this for cards outside the
    /// visible window.
    /// </summary>
    public void SetupClickableStatus(bool isActive)
    {
        _collider.enabled = isActive;
    }

    // Creates an instance of the actual creature
    private void AttachCreature(string creatureId)
    {
        // Destroys the previous model so re-setup leaves only one creature under the anchor.
        if (_creature != null)
        {
            Destroy(_creature);
        }

        // Load the creature from the current loaded bundle, this is important to ensure we're
        // looking only at valid creatures from the creature inventory.
        var prefab = AssetBundleModel.GetInstance().TryGetPrefab(creatureId, creatureId);
        _creature = Instantiate(prefab) as GameObject;

        if (_creature != null)
        {
            // These three ids shift the anchor left by 0.065. The anchor is reset to its original
            // position on each re-setup first.
            CreatureAnchor.transform.localPosition = _anchorLocalOrigin;
            if (CreatureVo.BalancingCreature.Id == "300045" || CreatureVo.BalancingCreature.Id == "300046" ||
                CreatureVo.BalancingCreature.Id == "300047")
            {
                Vector3 position = CreatureAnchor.transform.position;
                position.x -= 0.065f;
                CreatureAnchor.transform.position = position;
            }
            // The model is parented to the anchor and zeroed, then scaled from its portrait
            // maximum.
            _creature.transform.parent = CreatureAnchor;
            _creature.transform.localPosition = Vector3.zero;
            CreatureBaseComponent component = _creature.GetComponent<CreatureBaseComponent>();
            _creature.transform.localScale = Vector3.one * component.MaxScalePortrait * 0.9f; //Slighty scaled down to give room for masking bords and bubble
            component.ShouldAdjustZRotation = false;
            component.ShouldScaleOnScreenChange = false;
            UpdateCreatureTransform();
        }
    }

    /// <summary>
    /// Turns the model to face the camera, then places it 0.5 units from the anchor along the line
    /// to the main camera. If the camera is nearer than that, MoveTowards stops at the camera's
    /// position.
    /// </summary>
    public void UpdateCreatureTransform()
    {
        if (_creature != null)
        {
            var scalar = _creature.GetComponent<CreatureBaseComponent>();
            scalar.FaceCamera();

            // Move the character towards the camera to position it properly.
            _creature.transform.position = Vector3.MoveTowards(CreatureAnchor.position, Camera.main.transform.position,
                CREATURE_OFFSET_TOWARDS_CAMERA);
        }
    }

    private void SetupName(string creatureName)
    {
        NameSprite.text = creatureName;
        NameSprite.Commit();
    }

    /// <summary>
    /// The sprite name comes from the lowercased color, so Blue gives "basic_piece_blue".
    /// </summary>
    private void SetupBerry(PieceColorEnum creatureColor)
    {
        BerrySprite.spriteId = BerrySprite.GetSpriteIdByName("basic_piece_" + creatureColor.ToString().ToLower());

        if (Selectable)
        {
            ColoredBackgrounds[0].color = _backgroundColors[creatureColor][0];
            ColoredBackgrounds[1].color = _backgroundColors[creatureColor][1];
            ColoredBackgrounds[2].color = _backgroundColors[creatureColor][2];
            SelectableText.gameObject.SetActive(false);
            BerrySpriteDisabled.gameObject.SetActive(false);
        }
        else
        {
            ColoredBackgrounds[0].color = _backgroundColors[PieceColorEnum.None][0];
            ColoredBackgrounds[1].color = _backgroundColors[PieceColorEnum.None][1];
            ColoredBackgrounds[2].color = _backgroundColors[PieceColorEnum.None][2];
            SelectableText.gameObject.SetActive(true);
            BerrySpriteDisabled.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Level 2 fills slots 0 and 1 and empties slot 2, and SetupEvolutionStatus later marks slot 2
    /// as next or empty. Level 3 fills all three slots.
    /// </summary>
    private void SetupLevel(BalancingCreatureLevelVO creatureLevel)
    {
        _currentLevel = creatureLevel.Level;
        for (int i = 0; i < MaxLevel; i++)
        {
            EvolutionStepSprites[i].spriteId = EvolutionStepSprites[i].GetSpriteIdByName(i < _currentLevel ? "evolve_step_full" : "evolve_step_empty");
        }
    }

    /// <summary>
    /// The icon name joins the lowercased ability type with a suffix: "_multi" for more than one
    /// target, "_single" otherwise.
    /// </summary>
    private void SetupAbilityType(BalancingCreatureAbilityVO creatureAbility)
    {
        bool multiTarget = creatureAbility.TargetCount > 1;
        string spriteName = "icon_";
        spriteName += creatureAbility.AbilityType.ToString().ToLower();
        spriteName += multiTarget ? "_multi" : "_single";

        PowerTypeSprite.spriteId = PowerTypeSprite.GetSpriteIdByName(spriteName);
    }

    /// <summary>
    /// The berry always gets the masking shader. Every material under CreatureAnchor, including the
    /// new model's, gets the creature masking shader when selectable and the greyscale shader when
    /// not.
    /// </summary>
    private void SetupMasking()
    {
        MeshRenderer meshRenderer = BerrySprite.GetComponent<MeshRenderer>();
        meshRenderer.material.shader = MaskingShader;

        Renderer[] renderers = CreatureAnchor.GetComponentsInChildren<Renderer>();
        foreach (Renderer renderer in renderers)
        {
            foreach (Material material in renderer.materials)
            {
                if (Selectable)
                {
                    material.shader = CreatureMaskingShader;
                }
                else
                {
                    material.shader = GreyScaleShader;
                }
            }
        }
    }
}
