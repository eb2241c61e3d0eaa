/*
 * Buffers task progress for one run and forwards it to the task service's OnKPIChanged. Meter and
 * score updates may be fractional, so they are accumulated until they pass 1; every other target
 * type is forwarded at once as an integer. Resolve then sends the truncated value held for every
 * key seen.
 */
using UnityEngine;
using System.Collections.Generic;
public class InGameStats : MonoBehaviour {
    private IDictionary<string, float> stats;
    void Awake(){
        // Created in Awake, so UpdateStats must not run before this component has woken.
        stats = new Dictionary<string,float>();
    }

    public void UpdateStats(string targetType, float delta){
        if (!stats.ContainsKey(targetType)){
            // Registers the key so Resolve reports it; for immediately forwarded types the value
            // stays 0.
            stats[targetType] = 0;
        }

        if (TaskService.TARGET_TYPE_GAME_METERS == targetType){
            UpdateType(targetType, 1, delta);
        } else if (targetType == TaskService.TARGET_TYPE_SCORE){
            UpdateType(targetType, 1, delta);
        }else{
            ServiceFactory.SharedFactory.GetTaskService().OnKPIChanged(targetType, (int)delta);
        }
    }

    private void UpdateType(string targetType, int count, float delta){
        stats[targetType] += delta;
        // Uses > count, so exactly 1.0 waits for more; 0.6 then 0.6 gives 1.2, which reports 1 and
        // keeps 0.2.
        if (stats[targetType] > count){
            ServiceFactory.SharedFactory.GetTaskService().OnKPIChanged(targetType, (int)stats[targetType]);
            stats[targetType] = stats[targetType] - (int)stats[targetType];
        }
    }

    public void Resolve(){
        ITaskService service = ServiceFactory.SharedFactory.GetTaskService();
        foreach (var key in stats.Keys){
            // Sends the truncated remainder, which is 0 for any fraction below 1.
            service.OnKPIChanged(key, (int)stats[key]);
        }
    }
}
