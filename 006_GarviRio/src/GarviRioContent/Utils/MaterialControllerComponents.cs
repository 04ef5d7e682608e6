using UnityEngine;

namespace GarviRioContent.Utils.MaterialControllerComponents
{
    /// <summary>
    /// Keeps the intersection material on its renderer: the renderer gets the material at Start and
    /// again whenever something else swaps it.
    /// </summary>
    public class HGIntersectionController : MonoBehaviour
    {
        public Material material;
        public Renderer renderer;

        public void Start()
        {
            GrabMaterialValues();
        }

        public void GrabMaterialValues()
        {
            if (!material && renderer)
            {
                material = renderer.sharedMaterial;
            }
        }

        public void Update()
        {
            if (material && renderer && renderer.sharedMaterial != material)
            {
                renderer.sharedMaterial = material;
            }
        }
    }
}
