/// <summary>
/// A place on the road chain: which road, plus the fraction along it.
/// </summary>
public class RoadFollowerStatus {
	public float index; //- which road we are on
	public float singleProportion; //the precentage on the road
}
