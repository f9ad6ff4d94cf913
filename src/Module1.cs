/*
 * Builds a string by XORing each character with an integer key, returning null when called from a
 * different assembly.
 */
using System.Reflection;
using System.Text;

internal class Module1
{
	public static string SERT(string str0, int int0)
	{
		if (Assembly.GetExecutingAssembly().FullName != Assembly.GetCallingAssembly().FullName)
		{
			return null;
		}
		string text = str0;
		StringBuilder val = new StringBuilder();
		for (int i = 0; i < text.Length; i++)
		{
			val.Append((char)(text[i] ^ int0));
		}
		return val.ToString();
	}
}
