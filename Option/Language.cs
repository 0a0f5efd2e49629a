/*
 * Interface display languages; Chinese and chinese_simple share value 2.
 */
namespace Renbevia.Option
{
	/// <summary>
	/// 界面显示
	/// </summary>
	public enum Language
	{
		None,
		English = 1,
		Chinese = 2,
		chinese_simple = Chinese,
		chinese_traditional = 3,
	}
}
