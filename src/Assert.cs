using System;
using UnityEngine;

/// <summary>
/// Checks for the debug test tools: a failed check logs its message with what was expected and what came, as an
/// error, and throws, so the lines after it (the tool's "test complete") do not run.
/// </summary>
public class Assert
{
	public static void assertNull(string message, object actual) {
		if (actual != null) {
			fail(message + ": expected null, was " + actual);
		}
	}

	public static void assertEquals(string message, int expected, int actual) {
		check(message, expected, actual);
	}

	public static void assertEquals(string message, string expected, string actual) {
		check(message, expected, actual);
	}

	public static void assertEquals(string message, bool expected, bool actual) {
		check(message, expected, actual);
	}

	public static void assertEquals(string message, DateTime expected, DateTime actual) {
		check(message, expected, actual);
	}

	public static void assertTrue(string message, bool condition) {
		if (!condition) {
			fail(message);
		}
	}

	static void check(string message, object expected, object actual) {
		if (!Equals(expected, actual)) {
			fail(message + ": expected " + text(expected) + ", was " + text(actual));
		}
	}

	/// <summary>
	/// A time is shown to the tick, so two times in the same second still show how they differ.
	/// </summary>
	static string text(object value) {
		return value is DateTime ? ((DateTime)value).ToString("o") : value + "";
	}

	static void fail(string text) {
		Debug.LogError(text);
		throw new Exception(text);
	}
}
