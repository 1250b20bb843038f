// Stands in for Unity's engine: Transform (local position and rotation under a parent chain).
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		Vector3 localPos;
		Quaternion localRot = Quaternion.identity;
		Transform parentTransform;
		internal List<Transform> children = new List<Transform> ();

		public Vector3 localPosition { get { return localPos; } set { localPos = value; } }

		public Vector3 position {
			get { return parentTransform == null ? localPos : parentTransform.position + parentTransform.rotation * localPos; }
			set { localPos = parentTransform == null ? value : Quaternion.Inverse (parentTransform.rotation) * (value - parentTransform.position); }
		}

		public Quaternion rotation {
			get { return parentTransform == null ? localRot : parentTransform.rotation * localRot; }
			set { localRot = parentTransform == null ? value : Quaternion.Inverse (parentTransform.rotation) * value; }
		}

		public Transform parent { get { return parentTransform; } set { SetParent (value); } }

		// keeps the world position and rotation, as Unity's parent setter does
		public void SetParent (Transform p)
		{
			if (p == parentTransform)
				return;
			Vector3 pos = position;
			Quaternion rot = rotation;
			GameObject.Rearrange (this, () => {
				if (parentTransform != null)
					parentTransform.children.Remove (this);
				parentTransform = p;
				if (p != null)
					p.children.Add (this);
			});
			position = pos;
			rotation = rot;
		}

		// this transform and everything under it, depth first
		internal IEnumerable<Transform> Tree ()
		{
			yield return this;
			foreach (Transform c in children.ToArray ())
				foreach (Transform t in c.Tree ())
					yield return t;
		}
	}
}
