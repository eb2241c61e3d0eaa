using UnityEngine;

//Each skip is corresponding to a coin generation result
public class CoinSkipGenerationResult {
    public Path path;

    public int index;

    //The duration of the coin generation
    public double duration;

    //The smallest element is picking the earliest element in the set
    public double time;
}
