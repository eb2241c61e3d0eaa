using System;

/// <summary>
/// A plain object that LitJsonTest writes to JSON, alone and in an array.
/// </summary>
public class Person
{
	public string Name;
	public int Age;
	public DateTime Birthday;
}
