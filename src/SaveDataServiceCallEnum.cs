/// <summary>
/// Names the two save-data service calls: upload list and download list.
/// </summary>
public enum SaveDataServiceCallEnum
{
    UP_LOAD_LIST,
    DOWN_LOAD_LIST
}
