using gtUnity.Manager;
using System.Collections.Generic;
using UnityEngine;
using gtUnity.Objects;

/// <summary>
/// Scene object kept active only for listed project platforms; "none" covers having no project, or
/// a project still in its Working stage.
/// </summary>
public class StarPlatformObject : MonoBehaviour
{
  [SerializeField]
  public List<string> PlatformTypes = new List<string>();

  [SerializeField]
  public bool onlyDuringWorking = false;

	[SerializeField]
	public bool disableOnLowEnd = false;
  
  private void Awake()
  {
    string currentPlatform = string.Empty;

    // CurrActiveProject is read only when has_project is nonzero; with no project currentPlatform
    // stays empty.
    if ( gtUnity.gtVariableTable.GetValue(gtHelpers.Hash("has_project")) != 0 )
    {
      currentPlatform = gtStaticComponent<ProjectManager>.Instance.CurrActiveProject.projectDef.platform;
    }

    // here we should have a list of platform types that this object wants to be active for
    for (int index = 0; index < PlatformTypes.Count; ++index)
    {
      bool platformIsCurrent          =  (PlatformTypes[index] == currentPlatform);
      bool abilityIsNoneWithNoProject = ((PlatformTypes[index] == "none") && (gtUnity.gtVariableTable.GetValue(gtHelpers.Hash("has_project")) == 0) && (gtUnity.gtVariableTable.GetValue(gtHelpers.Hash("debug_has_project")) == 0));
      // Reading the active project here assumes has_project == 1 means one exists; the && stops
      // the stage check otherwise.
      bool abilityIsNoneWhileWorking  = ((PlatformTypes[index] == "none") && (gtUnity.gtVariableTable.GetValue(gtHelpers.Hash("has_project")) == 1) && (gtStaticComponent<ProjectManager>.Instance.CurrActiveProject.basicData.stage == (int)gtUnity.GameSystems.EProjectStage.Working));
      // if the platform type is correct then leave the object active
      if ( platformIsCurrent || abilityIsNoneWithNoProject || abilityIsNoneWhileWorking )
      {
        // With onlyDuringWorking set, a match keeps the object active only while the project is
        // Working, unless a later entry returns first.
        if (this.onlyDuringWorking)
        {
          if (gtUnity.gtVariableTable.GetValue(gtHelpers.Hash("has_project")) != 0 && gtStaticComponent<gtUnity.Manager.ProjectManager>.Instance.CurrActiveProject.basicData.stage == (int)gtUnity.GameSystems.EProjectStage.Working)
          {
            return;
          }
        }
        else
        {
          // First match keeps the object active; with no match the loop falls through to
          // deactivation.
          return;
        }
      }
    }

    // if we didnt find one, deactivate the object
    this.gameObject.SetActive(false);
  }
}
