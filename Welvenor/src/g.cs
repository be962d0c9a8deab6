/// <summary>
/// Holds two static string-to-int dictionaries, y and z. Neither has an initializer, so each is
/// null until assigned.
/// </summary>
internal class g {
	internal static System.Collections.Generic.Dictionary<string, int> y;
	internal static System.Collections.Generic.Dictionary<string, int> z;
}
