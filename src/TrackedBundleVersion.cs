/*
 * Defines a fixed set of version records, each made of a version string and an integer. The
 * constructor adds them to history in declaration order and ends the list with current.
 */
using System.Collections;

public class TrackedBundleVersion
{
    public static readonly string bundleIdentifier = "com.obterix.jinx";
    public static readonly TrackedBundleVersionInfo Version_1_0_0_1 = new TrackedBundleVersionInfo ("1.0.0.1", 0);
    public static readonly TrackedBundleVersionInfo Version_1_0_0_3 = new TrackedBundleVersionInfo ("1.0.0.3", 1);
    public static readonly TrackedBundleVersionInfo Version_1_0_0_5 = new TrackedBundleVersionInfo ("1.0.0.5", 2);
    public static readonly TrackedBundleVersionInfo Version_1_0_0_4 = new TrackedBundleVersionInfo ("1.0.0.4", 3);
    public static readonly TrackedBundleVersionInfo Version_1_0_0_6 = new TrackedBundleVersionInfo ("1.0.0.6", 4);
    public static readonly TrackedBundleVersionInfo Version_1_0_0_7 = new TrackedBundleVersionInfo ("1.0.0.7", 5);
    public static readonly TrackedBundleVersionInfo Version_0_1_0_0 = new TrackedBundleVersionInfo ("0.1.0.0", 6);
    public static readonly TrackedBundleVersionInfo Version_0_2_0_0 = new TrackedBundleVersionInfo ("0.2.0.0", 7);
    public ArrayList history = new ArrayList ();
    /// <summary>
    /// current is a separate instance with the same string and number as Version_0_2_0_0. The
    /// constructor adds current as the last history entry, not that static field.
    /// </summary>
    public TrackedBundleVersionInfo current = new TrackedBundleVersionInfo ("0.2.0.0", 7);
     
    public TrackedBundleVersion ()
    {
        history.Add (Version_1_0_0_1); history.Add (Version_1_0_0_3);
        history.Add (Version_1_0_0_5); history.Add (Version_1_0_0_4);
        history.Add (Version_1_0_0_6); history.Add (Version_1_0_0_7);
        history.Add (Version_0_1_0_0); history.Add (current);
    } 
}
