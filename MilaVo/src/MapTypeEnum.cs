/// <summary>
/// Four map source choices valued 0 to 3, declared outside any namespace.
/// </summary>
public enum MapTypeEnum
{
    GoogleEarth = 0,
    GoogleMap = 1,
    BMap = 2,
    TMap = 3,
}
