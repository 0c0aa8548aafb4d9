/*
 * Serializable record that pairs one renderer with material arrays and alpha values for fading.
 */
using UnityEngine;

namespace Invector
{
    [System.Serializable]
    public class FadeMaterials
    {
        public Renderer renderer;
        public Material[] originalMaterials;
        public Material[] fadeMaterials;
        public float[] originalAlpha;
    }
}
