using UnityEngine;

namespace UnityStandardAssets.Water
{ 
	// This script should be attached to each water basic to handle the water surface speed
	// as a material parameter. 
	[ExecuteInEditMode]
	public class WaterBasic : MonoBehaviour
	{
		#region Unity lifecycle

		private void Update()
		{
			var mr = GetComponent<Renderer>();
			if (!mr)
				return;

			var mat = mr.sharedMaterial;
			if (!mat)
				return;

			var v = mat.GetVector("WaveSpeed");
			var scale = mat.GetFloat("_WaveScale");
			// Dividing by 20 slows the scroll; with WaveSpeed.x 10 and scale 0.02, at 100 s the x
			// offset is 10*(5*0.02) = 1.0, wrapped to 0.
			var t = Time.time/20.0f;
			var offsetVector4 = v*(t*scale);
			// Repeat keeps each offset in [0,1) so the value stays small as Time.time grows.
			var offset = new Vector4(Mathf.Repeat(offsetVector4.x, 1),
			                         Mathf.Repeat(offsetVector4.y, 1),
			                         Mathf.Repeat(offsetVector4.z, 1), 
			                         Mathf.Repeat(offsetVector4.w, 1));

			mat.SetVector("_WaveOffset", offset);
		}

		#endregion
	}
}
