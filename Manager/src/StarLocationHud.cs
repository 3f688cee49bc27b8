/*
 * HUD block showing the current location or active project name, plus a project meter and time
 * readout. Start initialises the child text objects and then writes the location or project label
 * once. Each frame, Update reads the active project's stage and updates the meter and time text.
 */
using UnityEngine;
using gtUnity;
using gtUnity.UI;
using gtUnity.GameSystems;
using gtUnity.Manager;

public class StarLocationHud : gtUIObject
{
	public GameObject locationContainer;
	public GameObject projectContainer; 
	public gtUIText locationText;
	public gtUIText projectText;
	public gtUIText timeText;

	public StarProjectMeter projectMeter;

	public new void Start()
	{
		base.Start();
        if (projectText != null)
        {
            // Child texts are started here, ahead of SetLocation, which writes into them.
            projectText.Start();
        }

        if (locationText != null)
        {
            locationText.Start();
        }
			
        if (timeText != null)
        {
            timeText.Start();
        }
        
        SetLocation();
    }

	public void Update()
	{
		int hasProjectHash = gtHelpers.Hash("has_project");

		if(gtUnity.Manager.ProjectManager.Exists() && gtVariableTable.GetValue(hasProjectHash) != 0)
		{
			gtUnity.GameSystems.ProjectInstance project = gtUnity.Manager.ProjectManager.Instance.CurrActiveProject;
			if (project == null) {
				return;
			}
			switch(project.basicData.stage)
			{
				case (int) gtUnity.GameSystems.EProjectStage.Audition:
				case (int) gtUnity.GameSystems.EProjectStage.Working:
				{
					projectMeter.UpdateProjectMeter(project.basicData.performanceRating,(project.basicData.auditionBonusThreshold <= StarPlayerInfo.Instance.m_CurStyle));
					
					// In the Working stage the remaining time is the stage end minus now. In
					// Audition it is the stage end minus the stage start, which is the whole
					// working duration.
					double totalWorkingDuration = project.basicData.stageStartedTime + project.basicData.workingStageDuration;
					int totalTimeRemainingInSeconds = (int)totalWorkingDuration;

					if(project.basicData.stage == (int)gtUnity.GameSystems.EProjectStage.Working)
					{
						totalTimeRemainingInSeconds -= (int)gtHelpers.GetCurrentTimeSeconds();
					} 
					else 
					{
						totalTimeRemainingInSeconds -= (int)project.basicData.stageStartedTime;
					}
					
					string timeString = string.Empty;

					// Hours are shown when at least one full hour remains, minutes when non-zero,
					// and seconds only when there are no hours. Example: 3725 s gives "1h 2m ",
					// and 125 s gives "2m 5s ".
					bool noHours = false;
					if(totalTimeRemainingInSeconds / 3600 > 0)
					{
						timeString = timeString + (totalTimeRemainingInSeconds / 3600) + "h ";
					}
					else
					{
						noHours = true;
					}
					totalTimeRemainingInSeconds = totalTimeRemainingInSeconds % 3600;

					if(totalTimeRemainingInSeconds / 60 > 0)
					{
						timeString = timeString + (totalTimeRemainingInSeconds / 60) + "m ";
					}
					
					totalTimeRemainingInSeconds = totalTimeRemainingInSeconds % 60;
					
					if(totalTimeRemainingInSeconds > 0 && noHours)
					{
						timeString = timeString + totalTimeRemainingInSeconds + "s ";
					}

					timeText.text.text = timeString;
					break;
				}
				case (int) gtUnity.GameSystems.EProjectStage.WaitForWorkingFinished:
				{ 
					projectMeter.UpdateProjectMeter(project.basicData.performanceRating, (project.basicData.auditionBonusThreshold < StarPlayerInfo.Instance.m_CurStyle));
					timeText.text.text = "Complete";
					break;
				}
				default:
				{
					break;
				}
			}

		}
    }

	/// <summary>
	/// With a project, an available location name and a location text, the project name label is
	/// shown. Otherwise the project label is hidden and the location name is written, or an empty
	/// string if there is no location.
	/// </summary>
	private void SetLocation()
	{
		if(gtVariableTable.GetValue(gtHelpers.Hash("has_project")) != 0)
		{
			ProjectInstance project = ProjectManager.Instance.CurrActiveProject;
		
			Location actLoc = gtGameManager.currentLocation; 

			if(project != null && actLoc != null && !string.IsNullOrEmpty(actLoc.LocationName) && locationText != null)
			{
				projectContainer.SetActive(true);
				projectText.text.text	= gtVariableTable.FillInString(project.projectDef.nameDesc);
			}
			else
			{
				projectContainer.SetActive(false);
				locationText.text.text = actLoc != null ? actLoc.LocationName : string.Empty;
			}
		}
		else
		{
			projectContainer.SetActive(false);
			locationText.text.text = gtGameManager.currentLocation.LocationName;
		}	
	}
}
