/*
 * Shows the consumable (perfume) icon for the active project and sets its colour and particles by
 * state. UpdateIcon checks whether the project is eligible, loads the bottle image for the
 * project's consumable type, and picks one of three states from the performance rating and
 * usedConsumable. A click below the rating threshold shows a dialog saying three stars are needed.
 * At or above the threshold with nothing used, it opens the consumable window. Each state method
 * turns the icon on, sets its colour and leaves at most one particle object active.
 */
using UnityEngine;
using UnityEngine.UI;
using gtUnity.GameSystems;
using gtUnity.Manager;
using AppProtos;
using gtUnity;
using gtUnity.Objects;
using UnityEngine.SceneManagement;

public class ConsumableNotifier : MonoBehaviour {
  public Image consumableIcon;
  public StarConsumableManager consumableManager;
  public StarSpriteBundleLoader consumableIconLoader;

  public GameObject usedConsumableParticles;
  public GameObject appearConsumableParticles;

  public Color preThreeStarColor = Color.black;
  public Color unusedColor = Color.grey;
  public Color usedColor = Color.white;

  void Start() {
    UpdateIcon();
  }

  void Update() {
  }

  /// <summary>
  /// Consumables apply only in the working stage (the third part) of an enabled project. For "date" projects they also need date
  /// chains allowed and date_chain_progress at 0.
  /// </summary>
  private static bool consumableCanBeUsedOnProject(ProjectInstance currProj) {
    // Example: a "date" project with allow_date_chain 1 and date_chain_progress 2 returns false. A
    // project with any other platform skips both variable checks, but it must still be enabled and
    // in the Working stage.
    return currProj != null &&
            currProj.projectDef.consumablesEnabled &&
            (currProj.projectDef.platform != "date" ||
              (gtVariableTable.GetValue("allow_date_chain") != 0
                && gtVariableTable.GetValue("date_chain_progress") == 0 ) //   No date challenge is in progress?
              ) &&
            currProj.basicData.stage == (int)EProjectStage.Working;
  }

  public void UpdateIcon() {
    // Without a ProjectManager nothing is touched, and the icon keeps its previous state.
    if (ProjectManager.Exists()) {
      ProjectInstance activeProj = ProjectManager.Instance.CurrActiveProject;
      if (consumableCanBeUsedOnProject(activeProj)) {
        // The same type drives the bottle image here and the card images elsewhere.
        StarConsumableManager.ConsumableType perfumeType = StarConsumableManager.GetConsumableTypeForProject(activeProj);

        string perfumeBottleAsset = StarConsumableManager.GetPerfumeBottleAssetName(perfumeType);
        consumableIconLoader.SetImage("fragrance", perfumeBottleAsset, null, null, false );
        // Set the image based on whether we've earned a 3-star - this determines if we did NOT start it or if we did NOT use it
        if (activeProj.basicData.performanceRating < ProjectManager.kConsumableThreshold) {
          SetPre3StarState();
        } else {
          if (activeProj.usedConsumable == StarConsumableManager.ConsumableType.None) {
            SetPost3StarUnusedState();
          } else {
            SetPost3StarUsedState();
          }
        }
      } else {
        // An ineligible project hides the icon and both particle effects together.
        usedConsumableParticles.SetActive(false);
        appearConsumableParticles.SetActive(false);
        consumableIcon.gameObject.SetActive(false);
      }
    }
  }

  public void OnClick() {
    // Eligibility is not checked again here; only the rating and usedConsumable decide the result.
    ProjectInstance activeProj = ProjectManager.Instance.CurrActiveProject;
    if (activeProj != null) {
      // A rating equal to kConsumableThreshold counts as earned, matching the check in UpdateIcon.
      if (activeProj.basicData.performanceRating < ProjectManager.kConsumableThreshold) {
        gtUnity.Objects.gtStaticComponent<StarDialogManager>.Instance.SetupOkayDialog(
          gtUnity.gtVariableTable.FillInString("%perfume_needthreestar_title%"),
          gtUnity.gtVariableTable.FillInString("%perfume_needthreestar_body%"),
          -1, -1f, null);
        gtUnity.Objects.gtStaticComponent<StarDialogManager>.Instance.Show();
	  } else if (activeProj.usedConsumable == StarConsumableManager.ConsumableType.None ) {
        // A project that has already used a consumable fails both branches, so the click does
        // nothing.
        consumableManager.ShowConsumableWindow(gtUnity.Objects.gtStaticComponent<ProjectManager>.Instance.CurrActiveProject);
      }
    }
  }

  /// <summary>
  /// Dark icon and no particles, because the threshold has not yet been reached.
  /// </summary>
  private void SetPre3StarState() {
    if (consumableIcon != null) {
      Safe.SetActive(consumableIcon.gameObject, true);
      Safe.SetColor(consumableIcon, preThreeStarColor);
    }

    if (usedConsumableParticles != null) {
      usedConsumableParticles.SetActive(false);
    }

    if (appearConsumableParticles != null) {
      appearConsumableParticles.SetActive(false);
    }
  }

  /// <summary>
  /// The appear particles flag that a consumable can now be applied.
  /// </summary>
  private void SetPost3StarUnusedState() {
    if (consumableIcon != null) {
      Safe.SetActive(consumableIcon.gameObject, true);
      Safe.SetColor(consumableIcon, unusedColor);
    }

    if (appearConsumableParticles != null) {
      appearConsumableParticles.SetActive(true);
    }

    if (usedConsumableParticles != null) {
      usedConsumableParticles.SetActive(false);
    }
  }

  /// <summary>
  /// Swaps to the used particles so the appear effect does not linger.
  /// </summary>
  private void SetPost3StarUsedState() {
    if (consumableIcon != null) {
      Safe.SetActive(consumableIcon.gameObject, true);
      Safe.SetColor(consumableIcon, usedColor);
    }
    
    if (appearConsumableParticles != null) {
      appearConsumableParticles.SetActive(false);
    }

    if (usedConsumableParticles != null) {
      usedConsumableParticles.SetActive(true);
    }
  }

}
