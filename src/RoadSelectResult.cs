/*
 * Holds a road name with its integer x and y position, as given to the constructor.
 */
using UnityEngine;

public class RoadSelectResult
{
    public string roadName;
    public int roadPosX;
    public int roadPosY;

    public RoadSelectResult(string _roadName, int _roadPosX, int _roadPosY)
    {
        roadName = _roadName;
        roadPosX = _roadPosX;
        roadPosY = _roadPosY;
    }
}
