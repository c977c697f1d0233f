using System;
using Domain.Rpg;

namespace Domain.Rpg
{
    /**
  * this class is used before a world has been created to store data about objects that are to become part of the world
  */
    public class StaticWorldObjectStub
    {
        public string PrefabName;
        public String ObjectName;
        public String AssetCategoryName = "";
        public MyPointF Position;
        public MyPointF Rotation;
        public MyPointF Scale;
        public float CullingDistanceMult = 1f;
        public bool CanFade = true;
        public float Radius = 1f;
        /// <summary>
        /// ExtraData, OnPlacedHandler and StartActive are not constructor parameters, so they must
        /// be set after construction.
        /// </summary>
        public Object ExtraData = null;
        public OnWorldStubPlaced OnPlacedHandler;
        public bool StartActive = true;

        /// <summary>
        /// Scale defaults to null and stays null unless one is passed. The constructor also resets
        /// CullingDistanceMult from its argument.
        /// </summary>
        public StaticWorldObjectStub(string prefabName, String objectName, MyPointF position, MyPointF rotation, string assetCategory, float cullingDistanceMult = 1f, MyPointF scale = null)
        {
            PrefabName = prefabName;
            ObjectName = objectName;
            AssetCategoryName = assetCategory;
            Position = position;
            Rotation = rotation;
            Scale = scale;
            CullingDistanceMult = cullingDistanceMult;
        }
    }
}
