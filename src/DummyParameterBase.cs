using UnityEngine;

/// <summary>
/// パラメータのもう１つのクラス.
/// 裏でプログラム内で使用する値にしか使用しない.
/// 第３引数はTrue時のフォルダを指定するパス.
/// 第３引数のFalse時のフォルダは固定のResoucesフォルダとする.
/// </summary>
public class DummyParameterBase : ScriptableObject
{
	/// <summary>
	/// ローカルでのデバッグ用.
	/// testToolsから、アップデートが走って欲しい時にはFalse、
	/// ローカルのパラメータが見たい時にはTrueを指定する
	/// </summary>
	static bool s_isLocalDebug = false;

	/// <summary>
	/// Assetの場所を取得
	/// </summary>
	/// <returns></returns>
	protected static string GetAssetsPath()
	{
		// This path is relative to a Resources folder and is used with Resources.Load, so it has
		// no extension.
		return "parameter/";
	}

	/// <summary>
	/// ローカルのパラメータを使用
	/// </summary>
	public static bool IsLocalDebug
	{
		get { return s_isLocalDebug; }
		set { s_isLocalDebug = value; }
	}
}
