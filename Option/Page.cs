namespace Renbevia.Option
{
	public enum Page
	{
		/// <summary>
		/// 主页
		/// </summary>
		Home,
		/// <summary>
		/// 逻辑编辑界面
		/// </summary>
		Sequence,
		/// <summary>
		/// 设置页面
		/// </summary>
		Setting,
		/// <summary>
		/// Pages are numbered from zero in this order; adding one in the middle shifts every later
		/// value.
		/// </summary>
		Loss,
		VIEW,
		UI,
		Note,
		Line,
		Page_Setting,
		SettingBackground,
	}
}
