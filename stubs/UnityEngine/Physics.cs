// Sustituto sencillo del motor Unity: no es Unity, solo deja correr los scripts.
// Vectores, rayos y colisiones: cada objeto activo es un cubo de lado 1 en su posicion.
using System;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Vector3(Vector2 v)
        {
            return new Vector3(v.x, v.y, 0);
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    // En este sustituto todo rayo corre en +z desde su origen
    public struct Ray
    {
        public Vector3 origin;

        public Ray(Vector3 origin)
        {
            this.origin = origin;
        }
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public Transform transform;
    }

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
    }

    public static class Mathf
    {
        public const float Infinity = float.PositiveInfinity;
    }

    public static class Physics
    {
        // El objeto activo mas cercano, en una capa de la mascara, cuyo cubo el rayo entra delante de su origen
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = new RaycastHit();
            float masCerca = maxDistance;
            foreach (GameObject objeto in GameObject.escena)
            {
                Vector3 centro = objeto.transform.position;
                float distancia = centro.z - 0.5f - ray.origin.z;
                if (!objeto.activeSelf || (layerMask & (1 << objeto.layer)) == 0
                    || Math.Abs(ray.origin.x - centro.x) > 0.5f || Math.Abs(ray.origin.y - centro.y) > 0.5f
                    || distancia < 0 || distancia > masCerca)
                    continue;
                masCerca = distancia;
                hitInfo.point = new Vector3(ray.origin.x, ray.origin.y, centro.z - 0.5f);
                hitInfo.transform = objeto.transform;
            }
            return hitInfo.transform != null;
        }
    }
}
