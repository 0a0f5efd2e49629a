using System;

namespace Renbevia.Option
{
	/// <summary>
	/// 和软件功能相关的权限控制
	/// </summary>
	[Flags]
	public enum Privilege
	{
		/// <summary>
		/// Bits combine, so Setting | SeqLoad is 0x05; All sets the low eight bits, covering flags
		/// not yet defined.
		/// </summary>
		None = 0,
		Setting = 0x01,
		/// <summary>
		/// Access to the advanced settings: the Setting bit.
		/// </summary>
		Access = Setting,
		SeqSave = 0x02,
		SeqLoad = 0x04,
		LoopMode = 0x08,
		EngMode = 0x10,
		EditOptionSimplePassword = 0x20,
		All = 0xFF,
	}
}
