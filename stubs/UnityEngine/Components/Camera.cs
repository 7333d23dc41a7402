// Stand-in for Unity's UnityEngine.Camera and CameraClearFlags: nothing is drawn. Camera.main is the first enabled
// camera on an active object tagged "MainCamera". The projections are the plain ones from the camera's transform
// (position and rotation; it looks along its forward axis), the screen size (Screen.width x Screen.height), and
// either fieldOfView (vertical, in degrees) or orthographicSize (half the view height in world units). Screen
// points are in pixels from the bottom left; their z is the distance in front of the camera.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum CameraClearFlags
    {
        Skybox = 1,
        SolidColor = 2
    }

    public class Camera : Behaviour
    {
        private static readonly List<Camera> all = new List<Camera>();

        public float fieldOfView { get; set; } = 60f;

        public float nearClipPlane { get; set; } = 0.3f;

        public float farClipPlane { get; set; } = 1000f;

        public bool orthographic { get; set; }

        public float orthographicSize { get; set; } = 5f;

        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;

        public Camera()
        {
            all.Add(this);
        }

        public static Camera main
        {
            get
            {
                all.RemoveAll(c => c == null);
                foreach (Camera c in all)
                {
                    if (c.m_Live && c.CompareTag("MainCamera"))
                    {
                        return c;
                    }
                }
                return null;
            }
        }

        public int pixelWidth
        {
            get { return Screen.width; }
        }

        public int pixelHeight
        {
            get { return Screen.height; }
        }

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float halfHeight = HalfHeightAt(local.z);
            float halfWidth = halfHeight * Aspect();
            return new Vector3(0.5f + local.x / (2f * halfWidth), 0.5f + local.y / (2f * halfHeight), local.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 viewport = WorldToViewportPoint(position);
            return new Vector3(viewport.x * pixelWidth, viewport.y * pixelHeight, viewport.z);
        }

        public Vector3 ScreenToViewportPoint(Vector3 position)
        {
            return new Vector3(position.x / pixelWidth, position.y / pixelHeight, position.z);
        }

        // The ray starts on the near plane; it runs from the eye through the point (perspective) or straight
        // ahead (orthographic).
        public Ray ScreenPointToRay(Vector3 position)
        {
            Vector3 viewport = ScreenToViewportPoint(position);
            float halfHeight = HalfHeightAt(nearClipPlane);
            float halfWidth = halfHeight * Aspect();
            Vector3 local = new Vector3((viewport.x - 0.5f) * 2f * halfWidth, (viewport.y - 0.5f) * 2f * halfHeight, nearClipPlane);
            Vector3 origin = transform.position + transform.rotation * local;
            Vector3 direction = orthographic ? transform.forward : origin - transform.position;
            return new Ray(origin, direction.normalized);
        }

        private float Aspect()
        {
            return pixelHeight > 0 ? (float)pixelWidth / pixelHeight : 1f;
        }

        // Half the height of the view at that distance in front of the camera.
        private float HalfHeightAt(float depth)
        {
            if (orthographic)
            {
                return orthographicSize;
            }
            return depth * (float)System.Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
        }
    }
}
