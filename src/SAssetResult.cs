/*
 * Holds one AssetBundle result in a value-type wrapper.
 */
using UnityEngine;

namespace Calratec
{
    public struct SAssetResult
    {
        public AssetBundle AssetBundleObj;
    }
}
