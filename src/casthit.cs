/// <summary>
/// Holds an int index, a float distance and a string name together.
/// </summary>
internal struct casthit
{
    public int index;
	public float distance;
	public string name;
}
