namespace KOFEdit2
{
	/// <summary>
	/// An engine handle kept in a tree node's Tag.
	/// </summary>
	public class SPointer
	{
		public int pointer;
	}

	/// <summary>
	/// A preset of a layer's alpha arguments and operation.
	/// </summary>
	public class SStageWizard
	{
		public string name;
		public uint alphaArg1;
		public uint alphaArg2;
		public uint alphaOp;
	}

	/// <summary>
	/// Direct3D's texture argument values (D3DTA_*).
	/// </summary>
	public enum SD3DTA : uint
	{
		D3DTA_DIFFUSE = 0,
		D3DTA_CURRENT = 1,
		D3DTA_TEXTURE = 2,
	}

	/// <summary>
	/// Direct3D's texture stage operations (D3DTOP_*).
	/// </summary>
	public enum SD3DTextureOp : uint
	{
		D3DTOP_DISABLE = 1,
		D3DTOP_SELECTARG1 = 2,
		D3DTOP_SELECTARG2 = 3,
		D3DTOP_MODULATE = 4,
		D3DTOP_ADD = 7,
	}

	public enum SBatchOperation
	{
		CASTON,
		CASTOFF,
		SPECULAROFF,
		MIPMAPON,
		COPYMATERIAL,
	}

	public enum SSaveKOFFlags
	{
		NONE = 0,
	}
}
