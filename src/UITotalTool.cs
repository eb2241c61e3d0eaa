/*
 * Shows the owned count of one tool in a UILabel, choosing the tool from the name of the
 * grandparent object.
 */
using UnityEngine;

public class UITotalTool : MonoBehaviour {
    public UITotalTool() {
    }

    void Start () {
        // When the great-grandparent is named Prefanb, the label neither registers for refresh
        // notifications nor fills in a count.
        if (base.transform.parent.parent.parent.name == "Prefanb") {
            return;
        }
        NotificationCenter.DefaultCenter.AddObserver (this, NotificationConstant.UI_REFRESH_TOOL_COUNT, null);
        RefreshToolCount ();
    }

    void Update () {
    
    }

    void RefreshToolCount()
    {
        string toolName = base.transform.parent.parent.gameObject.name;

        // Any name other than t000 to t003 falls back to SHIELD.
        TOOL_TYPE toolType = TOOL_TYPE.SHIELD;
        if (toolName == "t000") {
            toolType = TOOL_TYPE.MYSTERIOUS_BOX;
        }
        else if (toolName == "t001") {
            toolType = TOOL_TYPE.DIE_RUSH;
        }        
        else if (toolName == "t002") {
            toolType = TOOL_TYPE.SCORE_MULTIPLIER_UP;
        } 
        else if (toolName == "t003") {
            toolType = TOOL_TYPE.LIFE_RELAY;
        }

        int toolCount = ServiceFactory.SharedFactory.GetToolService().GetToolCount (toolType);
        // Joining with an empty string turns the count into label text, so a count of 5 shows as
        // 5.
        base.gameObject.GetComponent<UILabel> ().text = string.Empty + toolCount;
    }
}
