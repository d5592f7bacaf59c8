/*
 * Keeps an axis-aligned bounding box of the points fed to it, as one array of per-axis maxima and
 * one of minima. The first Update3DBox call sets both corners to its point, and later calls widen
 * them axis by axis. The getters write through caller pointers and return false while the box is
 * empty. Clear makes the box empty again.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace GLViewerControl
{
    public class Box3D : IDisposable
    {
        /// <summary>
        /// Largest x, y, z seen so far. Before the first point the contents are placeholders that
        /// are never handed out, because every getter returns false until m_bIsInitialized is set.
        /// </summary>
        double[] m_dMax;
        double[] m_dMin;
        bool m_bIsInitialized;

        public Box3D()
        {
            m_bIsInitialized = false;
            m_dMax = new double[] {2.2250738585072014e-308, 2.2250738585072014e-308, 2.2250738585072014e-308};
            m_dMin = new double[] {Double.MaxValue, Double.MaxValue, Double.MaxValue};
        }

        public void Update3DBox(double dX, double dY, double dZ)
        {
            // The first point sets both corners, so the placeholder values never take part in a
            // Max or Min comparison.
            if (m_bIsInitialized == false)
            {
                m_dMax[0] = dX;
                m_dMax[1] = dY;
                m_dMax[2] = dZ;
                m_dMin[0] = dX;
                m_dMin[1] = dY;
                m_dMin[2] = dZ;
                m_bIsInitialized = true;
                return;
            }

            // Each axis widens on its own. After (1,5,0) and then (3,2,0), max is (3,5,0) and min
            // is (1,2,0).
            m_dMax[0] = Math.Max(m_dMax[0], dX);
            m_dMax[1] = Math.Max(m_dMax[1], dY);
            m_dMax[2] = Math.Max(m_dMax[2], dZ);
            m_dMin[0] = Math.Min(m_dMin[0], dX);
            m_dMin[1] = Math.Min(m_dMin[1], dY);
            m_dMin[2] = Math.Min(m_dMin[2], dZ);
            
        }

        /// <summary>
        /// Widens the box to take in another box; an empty box adds nothing.
        /// </summary>
        public void Update3DBox(Box3D box)
        {
            if (box.m_bIsInitialized)
            {
                // Feeding the other box's two corners is enough to cover all of it. If this box is
                // empty, the min corner initializes it and the max corner then widens it.
                Update3DBox(box.m_dMin[0], box.m_dMin[1], box.m_dMin[2]);
                Update3DBox(box.m_dMax[0], box.m_dMax[1], box.m_dMax[2]);
            }
        }

        /// <summary>
        /// U1 marshals the bool as one byte for native callers. x, y and z must point at writable
        /// doubles, and nothing is written when false is returned.
        /// </summary>
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public unsafe bool GetMax(double* x, double* y, double* z)
        {
            //if not initialized, x no meaning
            if (m_bIsInitialized == false)
            {
                return false;
            }

            *x = m_dMax[0];
            *y = m_dMax[1];
            *z = m_dMax[2];
            return true;
        }

        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public unsafe bool GetMin(double* x, double* y, double* z)
        {
            if (m_bIsInitialized == false)
            {
                return false;
            }

            *x = m_dMin[0];
            *y = m_dMin[1];
            *z = m_dMin[2];

            return true;
        }

        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public unsafe bool GetCenter(double* x, double* y, double* z)
        {
            // The center is the midpoint on each axis: min (0,-2,4) and max (10,2,6) give (5,0,5).
            if (m_bIsInitialized == false)
            {
                return false;
            }

            *x = (m_dMax[0] + m_dMin[0]) * 0.5;
            *y = (m_dMax[1] + m_dMin[1]) * 0.5;
            *z = (m_dMax[2] + m_dMin[2]) * 0.5;

            return true;
        }

        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public bool IsInitialized()
        {
            return (m_bIsInitialized);
        }

        public void Clear()
        {
            // Once the flag is reset, the next Update3DBox starts over from its own point instead
            // of widening the old box.
            m_bIsInitialized = false;
            m_dMax[0] = 2.2250738585072014e-308;
            m_dMax[1] = 2.2250738585072014e-308;
            m_dMax[2] = 2.2250738585072014e-308;
            m_dMin[0] = Double.MaxValue;
            m_dMin[1] = Double.MaxValue;
            m_dMin[2] = Double.MaxValue;
        }

        #region IDisposable メンバ

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool bDisposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

    }
}
