/*
 * Represents a three-component vector with sums, differences, scalar multiples, dot and cross
 * products, length and the angle between two vectors. Every operator and method returns a new
 * instance and leaves its operands unchanged. Vectors can be built from components, by copying,
 * from a mesh node's x, y and z, or as the difference between two nodes or two vectors.
 */
using System;

namespace ZALRINIX
{
    public class Vector3D
    {
        private double x;
        private double y;
        private double z;

        public Vector3D()
        {
            x = 0;
            y = 0;
            z = 0;
        }
        public Vector3D(double x, double y, double z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
        public Vector3D(Vector3D v)
        {
            x = v.x;
            y = v.y;
            z = v.z;
        }
        public Vector3D(GenerateMesh.Node node)
        {
            x = node.x;
            y = node.y;
            z = node.z;
        }
        /// <summary>
        /// Gives the vector pointing from node1 to node2, so the order matters: nodes (1,2,3) and
        /// (4,6,3) give (3,4,0).
        /// </summary>
        public Vector3D(GenerateMesh.Node node1, GenerateMesh.Node node2)
        {
            x = node2.x - node1.x;
            y = node2.y - node1.y;
            z = node2.z - node1.z;
        }
        /// <summary>
        /// Same order as the node version: the result is v2 minus v1.
        /// </summary>
        public Vector3D(Vector3D v1, Vector3D v2)
        {
            x = v2.x - v1.x;
            y = v2.y - v1.y;
            z = v2.z - v1.z;
        }

        public static Vector3D operator +(Vector3D v1, Vector3D v2)
        {
            Vector3D ret = new Vector3D();
            ret.x = v1.x + v2.x;
            ret.y = v1.y + v2.y;
            ret.z = v1.z + v2.z;
            return ret;
        }
        public static Vector3D operator -(Vector3D v1, Vector3D v2)
        {
            Vector3D ret = new Vector3D();
            ret.x = v1.x - v2.x;
            ret.y = v1.y - v2.y;
            ret.z = v1.z - v2.z;
            return ret;
        }
        public static Vector3D operator *(double s, Vector3D v1)
        {
            Vector3D ret = new Vector3D();
            ret.x = s * v1.x;
            ret.y = s * v1.y;
            ret.z = s * v1.z;
            return ret;
        }
        public static double operator *(Vector3D v1, Vector3D v2)
        {
            return v1.x * v2.x + v1.y * v2.y + v1.z * v2.z;
        }
        /// <summary>
        /// Length of the vector: (3,4,0) gives 5.
        /// </summary>
        public static double operator !(Vector3D v)
        {
            return Math.Sqrt(v.x * v.x + v.y * v.y + v.z * v.z);
        }
        /// <summary>
        /// Angle in radians from 0 to π. If either vector has zero length, the result is NaN
        /// because the denominator is 0.
        /// </summary>
        public double angle(Vector3D v)
        {
            double formel1 = this * v;
            double formel2 = !this * !v;
            return Math.Acos(formel1 / formel2);
        }
        /// <summary>
        /// Computes this × v1: (1,0,0) crossed with (0,1,0) gives (0,0,1).
        /// </summary>
        public Vector3D cross(Vector3D v1)
        {
            Vector3D ret = new Vector3D();
            ret.x = y * v1.z - z * v1.y;
            ret.y = z * v1.x - x * v1.z;
            ret.z = x * v1.y - y * v1.x;
            return ret;
        }
    }
}
