/*
 * Plain structs of values and raw pointers, needing an unsafe context; nothing here allocates, so
 * whoever fills them must keep the pointed-to memory alive.
 */
namespace KOFEdit2
{
	public struct COBJECT
	{
		public unsafe sbyte* signature;
		public unsafe sbyte* * externFunctions;
		public unsafe int * renderObjectFunction;
		public unsafe int * tick;
	}

	public struct SEditMark
	{
		public int faceId;
		public float u;
		public float v;
	}

	public struct CA1GLink
	{
		/// <summary>
		/// A byte rather than a bool keeps this struct blittable for unmanaged memory.
		/// </summary>
		public byte active;
		public unsafe sbyte* meshName;
		public int xrefsId;
		public int objectId;
		public unsafe SKOFObject* pointer;
		public unsafe void * ipointer;
	}

	public struct SLayerEditUV
	{
		public unsafe SEditMark* head;
		public unsafe SEditMark* tail;
	}
}
