using System;
using System.Text;

/// <summary>
/// Reads an object back from packed bytes: the bytes from offset on, for length, are the object's
/// JSON text in UTF-8.
/// </summary>
public static class Serializer {
	public static object BytesToObjectFastNew(byte[] data, Type type, int offset, int length) {
		return LitJson.JsonMapper.ToObject(Encoding.UTF8.GetString(data, offset, length), type);
	}
}
