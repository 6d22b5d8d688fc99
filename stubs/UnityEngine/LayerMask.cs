// Stand-in for the Unity engine's LayerMask: one bit a layer.
namespace UnityEngine
{
	public struct LayerMask
	{
		public int value;

		public static implicit operator int(LayerMask mask)
		{
			return mask.value;
		}

		public static implicit operator LayerMask(int value)
		{
			return new LayerMask { value = value };
		}

		internal bool Has(int layer)
		{
			return (value & (1 << layer)) != 0;
		}
	}
}
