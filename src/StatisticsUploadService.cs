/*
 * Sends one statistics event, identified by id, with string parameters.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public interface StatisticsUploadService
{
    void OnEvent(string eventId, IList<string> parameter);
}
